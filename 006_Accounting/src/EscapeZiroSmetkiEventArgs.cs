/*
 * Empty event data: raising the event asks frmZiroSmetki to close itself.
 */
using System;

namespace Accounting
{
    public class EscapeZiroSmetkiEventArgs : EventArgs
    {
        public EscapeZiroSmetkiEventArgs()
            : base()
        {

        }
    }
}
