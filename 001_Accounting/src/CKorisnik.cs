/*
 * A customer record that keeps the twelve IKorisnik fields in plain strings and saves itself
 * through its own CDBKorisnik. The constructor fills defaults through New and then creates that
 * helper. The loaders in CDBCCollKorisnik and CVratiKorisnik overwrite every field right after
 * constructing one. Save passes the object itself to CDBKorisnik.SaveKorisnik, which reads the
 * current property values, so any edits must be made before calling it.
 */
namespace Accounting
{
	using System;
	using System.Windows.Forms;

	public class CKorisnik : IKorisnik , IDisposable
	{	
		
		private string m_Ime;
		private string m_KorisnikID;
		private string m_Adresa;
		private string m_Mesto;
		private string m_PostenskiBroj;
		private string m_Opstina;
		private string m_Telefon;
		private string m_Telefax;
		private string m_Email;
		private string m_URL;
		private string m_DanocenBroj;
        /// <summary>
        /// Created for each instance, including every object the loaders build while reading rows.
        /// </summary>
        private CDBKorisnik m_db;
        /// <summary>
        /// The database code reads and writes this value as the NadlezenSud column.
        /// </summary>
        private string m_OsnovenSud;

        public CKorisnik()
        {
            // New runs first, so no property is null right after construction.
            New();
            m_db = new CDBKorisnik();
        }

        #region Properties

        public string KorisnikID
        {
            set
            {
                m_KorisnikID = value;
            }
            get
            {
                return (m_KorisnikID);
            }
        }

        public string Ime
        {
            set
            {
                m_Ime = value;
            }
            get
            {
                return ( m_Ime);
            }
        }

        public string DanocenBroj
        {
            set
            {
                m_DanocenBroj = value;
            }
            get
            {
                return ( m_DanocenBroj);
            }
        }

        public string Adresa
        {
            set
            {
                m_Adresa = value;
            }
            get
            {
                return( m_Adresa);
            }
        }

        public string Mesto
        {
            set
            {
                m_Mesto = value;
            }
            get
            {
                return (m_Mesto);
            }
        }

        public string PostenskiBroj
        {
            set
            {
                m_PostenskiBroj = value;
            }
            get
            {
                return (m_PostenskiBroj);
            }
        }

        public string Opstina
        {
            set
            {
                m_Opstina = value;
            }
            get
            {
                return (m_Opstina);
            }
        }

        public string Telefon
        {
            set
            {
                m_Telefon = value;
            }
            get
            {
                return(m_Telefon);
            }
        }

        public string Telefax
        {
            set
            {
                m_Telefax = value;
            }
            get
            {
                return (m_Telefax);
            }
        }

        /// <summary>
        /// Holds the Email column; unlike the other properties, its name is lower case.
        /// </summary>
        public string email
        {
            set
            {
                m_Email = value;
            }
            get
            {
                return (m_Email);
            }
        }

        public string URL
        {
            set
            {
                m_URL = value;
            }
            get
            {
                return (m_URL);
            }
        }
        public string OsnovenSud
        {
            get
            {
                return m_OsnovenSud;
            }
            set
            {
                m_OsnovenSud = value;
            }
        }
        #endregion

        public bool New()
        {
            // Every new object starts with KorisnikID "KO01" and empty strings elsewhere, so
            // saving one unchanged inserts or updates the row keyed "KO01".
            m_KorisnikID = "KO01";
            m_Ime  = "";
            m_DanocenBroj = "";
            m_Adresa = "";
            m_Mesto = "";
            m_PostenskiBroj = "";
            m_Opstina = "";
            m_Telefon = "";
            m_Telefax = "";
            m_Email = "";
            m_URL = "";
            m_OsnovenSud = "";

            return (true);
        }
        public bool Save()
        {
            // Returns SaveKorisnik's result: false when the existence check or the write threw,
            // true otherwise.
            bool bRet = m_db.SaveKorisnik(this);

            return( bRet);
        }

        public bool Edit()
        {
            return(true);
        }

        public bool Cancel()
        {
            return(true);
        }

        public void Dispose()
        {
        }

	}
}
