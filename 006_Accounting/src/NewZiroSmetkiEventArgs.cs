/*
 * Empty event data; ctrlAllZiroSmetki raises NewZiroSmetki on Insert with null in its place, so
 * handlers must not read it.
 */
using System;

namespace Accounting
{
    public class NewZiroSmetkiEventArgs : EventArgs
    {
        public NewZiroSmetkiEventArgs()
            : base()
        {

        }
    }
}
