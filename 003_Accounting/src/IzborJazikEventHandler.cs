/*
 * Declares the handler signature for events carrying IzborJazikEventArgs and a sender.
 */
using System.Windows.Forms;

namespace Accounting
{
    #region Definicija na delegate
    public delegate void IzborJazikEventHandler(object sender, IzborJazikEventArgs arg);
    #endregion
}
