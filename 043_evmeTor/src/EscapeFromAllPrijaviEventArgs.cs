/*
 * Empty event data used with EscapeFromAllPrijaviEventHandler; it holds no state.
 */
using System;

namespace evmeTor
{
    public class EscapeFromAllPrijaviEventArgs : EventArgs
    {
        #region Public Constructors

        public EscapeFromAllPrijaviEventArgs()
        {
        }

        #endregion Public Constructors
    }
}
