/*
 * Holds one party record from tblKomintent as plain properties and passes itself to a CDBKomintent
 * when saved. The constructor blanks every field through New and creates that CDBKomintent. So
 * each instance gets its own, including every row CDBCColKomintent loads.
 */
using System;
using System.Windows.Forms;

namespace Accounting
{
    public class CKomintent : IKomintent, IDisposable
		{
			private string m_Oznaka;
			private string m_Firma;
			private string m_Ime;
			private string m_Adresa;
			private string m_Mesto;
			private string m_PostenskiBroj;
			private string m_Drzava;
			private string m_ZiroSmetka;
			private string m_DeponentnaBanka;
			private string m_Telefon;
			private string m_Telefax;
			private string m_Kontakt;
			private bool   m_OdZemjata;
			private string m_Distributer;
			/// <summary>
			/// Created once per instance; Save is its only user here.
			/// </summary>
			private CDBKomintent m_dbm;

		#region Konstruktor
		public CKomintent()
		{
			New();
			m_dbm = new CDBKomintent();
		}
		#endregion

		#region Properties
		public string Oznaka
		{
			get{ return m_Oznaka; }
			set{ m_Oznaka = value; }
		}

		public string Firma
		{
			get{ return m_Firma; }
			set{ m_Firma = value; }
		}

		public string Ime
		{
			get{ return m_Ime; }
			set{ m_Ime = value; }
		}
		public string Adresa
		{
			get{ return m_Adresa; }
			set{ m_Adresa = value; }
		}
		public string Mesto
		{
			get{ return m_Mesto; }
			set{ m_Mesto = value; }
		}

		public string PostenskiBroj
		{
			get{ return m_PostenskiBroj; }
			set{ m_PostenskiBroj = value; }
		}

		public string Drzava
		{
			get{ return m_Drzava; }
			set{ m_Drzava = value; }
		}

		public string ZiroSmetka
		{
			get{ return m_ZiroSmetka; }
			set{ m_ZiroSmetka = value; }
		}
		public string DeponentnaBanka
		{
			get{ return m_DeponentnaBanka; }
			set{ m_DeponentnaBanka = value; }
		}
		public string Telefon
		{
			get{ return m_Telefon; }
			set{ m_Telefon = value; }
		}
		
		public string Telefax
		{
			get{ return m_Telefax; }
			set{ m_Telefax = value; }
		}
		public string Kontakt
		{
			get{ return m_Kontakt; }
			set{ m_Kontakt = value; }
		}
		public bool OdZemjata
		{
			get{ return m_OdZemjata; }
			set{ m_OdZemjata = value; }
		}
		public string Distributer
		{
			get{ return m_Distributer; }
			set{ m_Distributer = value; }
		}
		
		#endregion

		#region IKomintent Members

		#region Methods
		/// <summary>
		/// Resets every text field to "" and OdZemjata to true, and always returns true. The
		/// constructor calls it, so the string properties are never null until a caller assigns
		/// null.
		/// </summary>
		public bool New()
		{
			m_Oznaka = "";
			m_Firma = "";
			m_Ime = "";
			m_Adresa = "";
			m_Mesto = "";
			m_PostenskiBroj = "";
			m_Drzava = "";
			m_ZiroSmetka="";
			m_DeponentnaBanka="";
			m_Telefon="";
			m_Telefax = "";
			m_Kontakt = "";
			m_OdZemjata = true;
			m_Distributer="";

				
			return true;
		}

		/// <summary>
		/// Returns whatever SaveKomintent reports for this instance; no field checks happen here.
		/// </summary>
		public bool Save()
		{
			bool res = m_dbm.SaveKomintent(this);

			return res;
		}

		/// <summary>
		/// Edit and Cancel change nothing and both return true.
		/// </summary>
		public bool Edit()
		{
			return true;
		}

		public bool Cancel()
		{
			return true;
		}
		#endregion

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
