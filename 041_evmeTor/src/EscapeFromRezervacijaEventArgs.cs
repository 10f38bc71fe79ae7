/*
 * Event arguments that add no data to the base EventArgs type.
 */
using System;

namespace evmeTor
{
    public class EscapeFromRezervacijaEventArgs : EventArgs
    {
        public EscapeFromRezervacijaEventArgs()
        {
        }
    }
}
