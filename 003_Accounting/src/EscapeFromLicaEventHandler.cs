/*
 * Declares the handler signature for events carrying EscapeLicaEventArgs and a sender.
 */
using System.Windows.Forms;

namespace Accounting
{
    #region Definicija na delegate
    public delegate void EscapeLicaEventHandler(object sender, EscapeLicaEventArgs arg);
    #endregion
}
