/*
 * Handler signature for pnlValuti.onEscapeValuta; frmValuti's handler closes the form.
 */
namespace Accounting
{
    public delegate void EscapeValutiEventHandler(object sender, EscapeValutiEventArgs arg);
}
