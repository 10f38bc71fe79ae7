/*
 * Holds one room category as a code and a description, and saves it through its own CDBKategorija
 * instance. That instance decides between an update and an insert. New runs in the constructor and
 * sets both fields to empty strings, so a fresh object never holds null there. Edit and Cancel do
 * nothing and always return true.
 */
using System;
using System.Windows.Forms;

namespace evmeTor
{
    public class CKategorija : IKategorija, IDisposable
    {
        #region Fields
        private string m_Kategorija;
        private string m_KategorijaOpis;
        /// <summary>
        /// Created once per object in the constructor. Save passes this object to it.
        /// </summary>
        private CDBKategorija m_dbm;
        #endregion //Fields

        #region Constructors
        public CKategorija()
        {
            #region code
            New();

            m_dbm = new CDBKategorija();
            #endregion //code
        }
        #endregion //Constructors

        #region Properties
        public string Kategorija
        {
            get
            {
                return m_Kategorija;
            }
            set
            {
                m_Kategorija = value;
            }
        }

        public string KategorijaOpis
        {
            get
            {
                return m_KategorijaOpis;
            }
            set
            {
                m_KategorijaOpis = value;
            }
        }
        #endregion //Properties
        #region Methodss
        public bool New()
        {
            #region code
            m_Kategorija = "";
            m_KategorijaOpis = "";
            #endregion //code
            return true;
        }

        /// <summary>
        /// The result is false when the lookup, the command setup or the write fails; a failed write
        /// is rolled back.
        /// </summary>
        public bool Save()
        {
            // SaveKategorija looks the code up. If a row exists it rewrites that row's
            // description; otherwise it inserts a new row.
            bool brez = m_dbm.SaveKategorija(this);
            return brez;
        }

        public bool Edit()
        {
            #region code
            #endregion //code
            return true;
        }

        public bool Cancel()
        {
            #region code
            #endregion //code
            return true;
        }

        public void Dispose()
        {
        }
        #endregion //Methods

    }
}
