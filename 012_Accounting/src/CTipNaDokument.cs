/*
 * Holds one document-type record in memory. New resets the text fields to empty strings and the
 * numbers to zero, and the constructor calls it before creating the database helper. Save passes
 * the whole object to that helper's SaveTipNaDokument and returns its result unchanged. Edit and
 * Cancel return true without touching any state.
 */
using System;
using evveVio.SQLConnection;

namespace Accounting
{
	public class CTipNaDokument:ITipNaDokument,IDisposable
	{
		#region Member

		private    int    m_DokumentID;
		private    string m_Dokument;
		private    string m_Numeracija;
		private    string m_Ime;
		private    int    m_NalogEkstenzija;
		private    string m_DefaultKomentar;
		private    int    m_RredenBroj;

		private EditStatus m_Status;

		private CDBTipNaDokument m_dbm;

		#endregion Member

		public CTipNaDokument()
		{
			// New runs before m_dbm is assigned, so New must not use m_dbm.
			New();
            m_dbm = new CDBTipNaDokument();
		}

		#region Public Propreties


		public string Dokument
		{
			get {return m_Dokument;}
			set {m_Dokument = value;}
		}

		public string Numeracija
		{
			get {return m_Numeracija;}
			set {m_Numeracija = value;}
		}

		public string Ime
		{
			get {return m_Ime;}
			set {m_Ime = value;}
		}

		public int NalogEkstenzija
		{
			get {return m_NalogEkstenzija;}
			set {m_NalogEkstenzija = value;}
		}

		public string DefaultKomentar
		{
			get {return m_DefaultKomentar;}
			set {m_DefaultKomentar = value;}
		}

		/// <summary>
		/// RedenBroj is stored in m_RredenBroj, which New resets to 0.
		/// </summary>
		public int RedenBroj
		{
			get {return m_RredenBroj;}
			set {m_RredenBroj = value;}
		}

		#endregion Public Propreties

		#region Public Methods

		public bool New()
		{
			m_Dokument = "";
			m_Numeracija = "";
			m_Ime = "";
			m_NalogEkstenzija = 0;
			m_DefaultKomentar = "";
			m_RredenBroj = 0;
			return true;
		}

		public bool Save()
		{
			// The helper receives this instance, so it reads whatever property values are set at
			// the moment Save is called.
			bool res=m_dbm.SaveTipNaDokument(this);
			return res;
		}

		public bool Edit()
		{
			return true;
		}

		public bool Cancel()
		{
			return true;
		}

		#endregion Public Methods

		#region IDisposable Members

		public void Dispose() 
		{
			
		}
		#endregion
	}
}
