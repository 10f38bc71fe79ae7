/*
 * Event data holding the prijava number string chosen from a list, fixed at construction and read
 * through Prijava.
 */
using System;

namespace evmeTor
{
    public class SelectFromAllPrijaviEventArgs : EventArgs
    {
        private string prijava;
        #region Public Constructors

        /// <summary>
        /// Stores the value exactly as given; null or empty strings are kept unchanged.
        /// </summary>
        public SelectFromAllPrijaviEventArgs(string m_prijava)
        {
            prijava = m_prijava;
        }

        #endregion Public Constructors

        #region Public Properties

        public string Prijava
        {
            get { return prijava; }
        }

        #endregion Public Properties
    }
}
