/*
 * Carries one text line, which frmZiroSmetki copies unchanged into its status bar label when
 * onStatusBarInf fires.
 */
using System;

namespace Accounting
{
    public class StatusBarInfEventArgs : EventArgs
    {
        private string m_informacija;

        public StatusBarInfEventArgs(string informacija)
        {
            m_informacija = informacija;
        }

        public string Informacija
        {
            get { return m_informacija; }
        }
    }
}
