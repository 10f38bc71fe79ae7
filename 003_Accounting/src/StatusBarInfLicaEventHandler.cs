/*
 * Declares the handler signature for events carrying StatusBarInfLicaEventArgs and a sender.
 */
using System.Windows.Forms;

namespace Accounting
{
    #region Definicija na delegate
    public delegate void StatusBarInfLicaEventHandler(object sender, StatusBarInfLicaEventArgs arg);
    #endregion
}
