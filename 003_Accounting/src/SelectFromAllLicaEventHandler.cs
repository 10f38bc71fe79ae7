/*
 * Handler signature for SelectOneofAllLica, whose arguments carry the chosen person's code.
 */
using System.Windows.Forms;

namespace Accounting
{
    #region Definicija na delegate
    public delegate void SelectFromAllLicaEventHandler(object sender, SelectFromAllLicaEventArgs arg);
    #endregion
}
