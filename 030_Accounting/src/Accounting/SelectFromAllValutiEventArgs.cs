/*
 * Wraps the currency code of the chosen list row, which ctrlAllValuti sends through
 * SelectOneofAllValuti on Enter, double-click or the select button.
 */
namespace Accounting
{
    using System;

    public class SelectFromAllValutiEventArgs : EventArgs
    {
        private string valuti;

        public SelectFromAllValutiEventArgs(string m_valuti)
        {
            this.valuti = m_valuti;
        }

        public string Valuta
        {
            get
            {
                return this.valuti;
            }
        }
    }
}
