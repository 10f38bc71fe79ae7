/*
 * Empty event data used with EscapeFromPrijavaEventHandler; carries no values.
 */
using System;

namespace evmeTor
{
    public class EscapeFromPrijavaEventArgs : EventArgs
    {
        public EscapeFromPrijavaEventArgs() 
        {
 
        }
    }
}
