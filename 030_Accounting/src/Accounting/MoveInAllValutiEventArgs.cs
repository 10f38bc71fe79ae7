/*
 * Carries the five display fields of the currency row selected in ctrlAllValuti, all as strings.
 * ctrlAllValuti builds one on every selection change from the list item's text and subitems, with
 * empty strings when no row is selected. The values are fixed at construction and exposed
 * read-only.
 */
namespace Accounting
{
    using System;

    public class MoveInAllValutiEventArgs : EventArgs
    {
        private string valuta;
        private string valutaIme;
        private string drzava;
        private string kurs;
        private string aktivna;

        /// <summary>
        /// Parameters arrive in column order: code, name, country, the rate already formatted as
        /// text, and the D/N flag or an empty string.
        /// </summary>
        public MoveInAllValutiEventArgs(string m_valuti, string m_valutiIme, string m_drzava, string m_kurs, string m_aktivna)
        {
            this.valuta = m_valuti;
            this.valutaIme = m_valutiIme;
            this.drzava = m_drzava;
            this.kurs = m_kurs;
            this.aktivna = m_aktivna;
        }

        public string Valuta
        {
            get
            {
                return this.valuta;
            }
        }

        public string ValutaIme
        {
            get
            {
                return this.valutaIme;
            }
        }

        public string Drzava
        {
            get
            {
                return this.drzava;
            }
        }

        public string Kurs
        {
            get
            {
                return this.kurs;
            }
        }

        public string Aktivna
        {
            get
            {
                return this.aktivna;
            }
        }
    }
}
