/*
 * Handler signature for ctrlAllValuti.SelectOneofAllValuti, fired when a row is chosen.
 */
namespace Accounting
{
    public delegate void SelectFromAllValutiEventHandler(object sender, SelectFromAllValutiEventArgs arg);
}
