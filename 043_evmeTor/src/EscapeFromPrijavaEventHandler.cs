/*
 * Signature for handlers of escaping from a single prijava view.
 */
using System.Windows.Forms;

namespace evmeTor
{
    public delegate void EscapeFromPrijavaEventHandler(object sender, EscapeFromPrijavaEventArgs arg);
}
