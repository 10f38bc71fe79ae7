/*
 * Handler signature for pnlValuti.onStatusBarInformacija, which frmValuti uses to update its
 * status text.
 */
namespace Accounting
{
    public delegate void StatusBarInfTarifaEventHandler(object sender, StatusBarInfTarifaEventArgs arg);
}
