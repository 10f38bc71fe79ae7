/*
 * Event data pairing a CPrijavaGosti object with an int index, both set once in the constructor
 * and exposed only through read-only properties.
 */
using System;

namespace evmeTor
{
    public class SendPrijavaGostinEventArgs : EventArgs
    {
        private CPrijavaGosti prijavaGostin;
        private int index;
        #region Public Constructors

        public SendPrijavaGostinEventArgs(CPrijavaGosti PGost, int ind)
        {
            prijavaGostin = PGost;
            index = ind;
        }

        #endregion Public Constructors

        #region Public Properties

        public CPrijavaGosti PrijavaGostin
        {
            get { return prijavaGostin; }
        }
        /// <summary>
        /// Returns the ind value passed to the constructor; no range is checked here.
        /// </summary>
        public int IndexPrijavaGostin
        {
            get { return index; }
        }

        #endregion Public Properties
    }
}
