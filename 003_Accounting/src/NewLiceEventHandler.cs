/*
 * Handler signature for NewLice, raised by ctrlAllLicazaRabota on Insert with null arguments.
 */
using System.Windows.Forms;

namespace Accounting
{
    #region Definicija na delegate
    public delegate void NewLiceEventHandler(object sender, NewLiceEventArgs arg);
    #endregion
}
