/*
 * Handler signature for MoveInAll, raised by ctrlAllLicazaRabota on each selection change.
 */
using System.Windows.Forms;

namespace Accounting
{
    #region Definicija na delegate
    public delegate void MoveInAllLicaEventHandler(object sender, MoveInAllLicaEventArgs arg);
    #endregion
}
