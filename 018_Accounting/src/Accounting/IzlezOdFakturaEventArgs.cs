using System;

namespace Accounting
{
    #region Event handler declaration
    public delegate void IzlezOdFakturaEventHandler(object source, IzlezOdFakturaEventArgs arg);
    #endregion

    /// <summary>
    /// IzlezDaNe is true when frmIzlez was answered yes and false when answered no.
    /// </summary>
    public class IzlezOdFakturaEventArgs : EventArgs
    {
        private bool m_izlezDaNe;
        public IzlezOdFakturaEventArgs(bool izlezDaNe)
        {
            m_izlezDaNe = izlezDaNe;
        }

        public bool IzlezDaNe
        {
            get
            {
                return m_izlezDaNe;
            }
        }
    }
}
