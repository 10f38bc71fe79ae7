/*
 * Carries one status message; frmValuti copies Informacija straight into its status label when
 * pnlValuti raises onStatusBarInformacija.
 */
namespace Accounting
{
    using System;

    public class StatusBarInfTarifaEventArgs : EventArgs
    {
        private string m_informacija;

        public StatusBarInfTarifaEventArgs(string informacija)
        {
            this.m_informacija = informacija;
        }

        public string Informacija
        {
            get
            {
                return this.m_informacija;
            }
        }
    }
}
