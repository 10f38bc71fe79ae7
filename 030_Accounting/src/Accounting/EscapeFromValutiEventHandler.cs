/*
 * Handler signature for ctrlAllValuti.EscapeFromValuti; frmValuti answers it by closing.
 */
namespace Accounting
{
    public delegate void EscapeFromValutiEventHandler(object sender, EscapeFromValutiEventArgs arg);
}
