/*
 * Empty event data used with ClosePanelEventHandler; it carries no values.
 */
using System;

namespace evmeTor
{
    public class ClosePanelEventArgs : EventArgs
    {
        public ClosePanelEventArgs() 
        { 
        
        }
    }
}
