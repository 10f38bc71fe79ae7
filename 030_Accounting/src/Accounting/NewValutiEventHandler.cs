/*
 * Handler signature for ctrlAllValuti.NewValuta, raised when Insert is pressed.
 */
namespace Accounting
{
    public delegate void NewValutiEventHandler(object sender, NewValutiEventArgs arg);
}
