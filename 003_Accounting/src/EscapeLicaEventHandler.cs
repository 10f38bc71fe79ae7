/*
 * Handler signature for EscapeFromLica, which ctrlAllLicazaRabota raises with null arguments.
 */
using System.Windows.Forms;

namespace Accounting
{
    #region Definicija na delegate
    public delegate void EscapeFromLicaEventHandler(object sender, EscapeFromLicaEventArgs arg);
    #endregion
}
