/*
 * Defines the reservation record as an interface and a class that keeps each value in a private
 * field and saves itself through CDBRezervacija. The constructor resets every field with New
 * before it creates the database helper. New does not use the helper, so that order is harmless,
 * and calling New later clears the data but keeps the same helper. Save and SaveUslugiStavki pass
 * the whole object to the helper and return its result.
 */
using System;
using System.Collections;

namespace evmeTor
{
    /// <summary>
    /// Contract for a reservation: its stored values, plus New to reset them and two save
    /// operations that report success as a bool.
    /// </summary>
    public interface IRezervacija
    {
        int RezervacijaID
        {
            get;
            set;
        }

        string RezervacijaBroj
        {
            get;
            set;
        }

        string GostinBroj
        {
            get;
            set;
        }

        string RezerviralLice
        {
            get;
            set;
        }

        string RezerviralFirma
        {
            get;
            set;
        }

        string Placanje
        {
            get;
            set;
        }

        DateTime CurrentDate
        {
            get;
            set;
        }

        int SobaBroj
        {
            get;
            set;
        }

        int BrojNaGosti
        {
            get;
            set;
        }

        DateTime ArrivalDate
        {
            get;
            set;
        }

        DateTime DepartureDate
        {
            get;
            set;
        }

        string NacinNaRezervacija
        {
            get;
            set;
        }

        /// <summary>
        /// CenaTotal is a double here, while line items use float amounts.
        /// </summary>
        double CenaTotal
        {
            get;
            set;
        }

        /// <summary>
        /// An untyped list of the reservation's service line items.
        /// </summary>
        ArrayList UslugiStavka
        {
            get;
            set;
        }

        string Status
        {
            get;
            set;
        }

        DateTime ChangeStatusDate
        {
            get;
            set;
        }

        string Komentar
        {
            get;
            set;
        }

        void New();
        bool Save();
        bool SaveUslugiStavki();

    }

	public class CRezervacija : IRezervacija
	{
        private int         m_RezervacijaID;
        private string      m_RezervacijaBroj;
        /// <summary>
        /// Backs the GostinBroj property despite the different name.
        /// </summary>
        private string      m_GostinID;
        private string      m_RezerviralLice;
        private string      m_RezerviralFirma;
        private string      m_Placanje;
        private DateTime    m_CurrentDate;
        private int         m_SobaBroj;
        private int         m_BrojNaGosti;
        private DateTime    m_ArrivalDate;
        private DateTime    m_DepartureDate;
        private string      m_NacinNaRezervacija;
        private double      m_CenaTotal;
        /// <summary>
        /// Holds an empty list after New, so it is not null unless a caller sets it to null.
        /// </summary>
        private ArrayList   m_UslugiStavka;
        private DateTime    m_ChangeStatusDate;
        private string      m_Status;
        private string      m_Komentar;

        /// <summary>
        /// Persistence helper created once per object and used by both save methods.
        /// </summary>
        private CDBRezervacija m_db;
        
		public CRezervacija()
		{
            New();
            m_db = new CDBRezervacija();
		}

        public int RezervacijaID
        {
            get {return m_RezervacijaID;}
            set {m_RezervacijaID = value;}
        }
        
        public string RezervacijaBroj
        {
            get {return m_RezervacijaBroj;}
            set {m_RezervacijaBroj = value;}
        }

        public string GostinBroj
        {
            get {return m_GostinID;}
            set {m_GostinID = value;}
        }
        
        public string RezerviralLice
        {
            get {return m_RezerviralLice;}
            set {m_RezerviralLice = value;}
        }
        
        public string RezerviralFirma
        {
            get {return m_RezerviralFirma;}
            set {m_RezerviralFirma = value;}
        }
        
        public string Placanje
        {
            get {return m_Placanje;}
            set {m_Placanje = value;}
        }
        
        public DateTime CurrentDate
        {
            get {return m_CurrentDate;}
            set {m_CurrentDate = value;}
        }
        
        public int SobaBroj
        {
            get {return m_SobaBroj;}
            set {m_SobaBroj = value;}
        }
        
        public int BrojNaGosti
        {
            get {return m_BrojNaGosti;}
            set {m_BrojNaGosti = value;}
        }
        
        public DateTime ArrivalDate
        {
            get{return m_ArrivalDate;}
            set{m_ArrivalDate = value;}
        }
        
        public DateTime DepartureDate
        {
            get {return m_DepartureDate;}
            set {m_DepartureDate = value;}
        }
        
        public string NacinNaRezervacija
        {
            get {return m_NacinNaRezervacija;}
            set {m_NacinNaRezervacija = value;}
        }        
        
        public double CenaTotal
        {
            get {return m_CenaTotal;}
            set {m_CenaTotal = value;}
        }        

        public string Status
        {
            get {return m_Status;}
            set {m_Status = value;}
        }

        public DateTime ChangeStatusDate
        {
            get {return m_ChangeStatusDate;}
            set {m_ChangeStatusDate = value;}
        }

        public string Komentar
        {
            get { return m_Komentar; }
            set { m_Komentar = value; }
        }  
      
        public ArrayList UslugiStavka
        {
            get {return m_UslugiStavka;}
            set {m_UslugiStavka = value;}
        }

        /// <summary>
        /// Strings become empty, numbers zero and the item list new, while CurrentDate, ArrivalDate
        /// and ChangeStatusDate take the current local time. DepartureDate is parsed from a fixed
        /// string, so the result depends on the current culture's date format.
        /// </summary>
        public void New()
        {
            m_RezervacijaID = 0;
            m_RezervacijaBroj = "";
            m_GostinID = "";
            m_RezerviralLice = "";
            m_RezerviralFirma = "";
            m_Placanje = "";
            m_CurrentDate = System.DateTime.Now;
            m_SobaBroj = 0;
            m_BrojNaGosti = 0;
            m_ArrivalDate = System.DateTime.Now;
            m_DepartureDate = Convert.ToDateTime("01.01.2001");
            m_NacinNaRezervacija = "";
            m_CenaTotal = 0;
            m_UslugiStavka = new ArrayList();
            m_Status = "";
            m_ChangeStatusDate = System.DateTime.Now;
            m_Komentar = string.Empty;
            
        }

        /// <summary>
        /// Returns whatever SaveRezervacija reports; this class adds no checks of its own before
        /// saving.
        /// </summary>
        public bool Save()
        {
            bool retVal = m_db.SaveRezervacija(this);
            
            return retVal;
        }

        /// <summary>
        /// Returns whatever SaveRezervacijaUslugiStavki reports for the same object, with no checks
        /// of its own.
        /// </summary>
        public bool SaveUslugiStavki()
        {
            bool retVal = m_db.SaveRezervacijaUslugiStavki(this);

            return retVal;
        }
    }
}
