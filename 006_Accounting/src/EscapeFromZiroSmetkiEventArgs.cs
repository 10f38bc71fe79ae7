/*
 * Empty event data: raising the event is the whole signal of leaving the account list.
 */
using System;

namespace Accounting
{
    public class EscapeFromZiroSmetkiEventArgs:EventArgs
    {
        public EscapeFromZiroSmetkiEventArgs()
            : base()
        {
        }
    }
}
