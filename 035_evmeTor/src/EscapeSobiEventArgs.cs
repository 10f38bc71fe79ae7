/*
 * Defines an EventArgs subclass with no data and the delegate that its handlers match.
 */
using System;

namespace evmeTor
{
    public class EscapeSobiEventArgs : EventArgs
    {
        public EscapeSobiEventArgs():base()
        {
        }

    }

    public delegate void EscapeSobiEventHandler(object sender, EscapeSobiEventArgs arg);
}
