/*
 * Holds one account record's fields and saves itself through its own CDBZiroSmetka, which performs
 * the update-or-insert.
 */
using System;
using System.Data.SqlClient;

namespace Accounting
{
	public class CZiroSmetka:IZiroSmetka,IDisposable
	{
		string m_ZiroSmetka;
		string m_DeponentnaBanka;
		string m_ZiroSmetkaID;
		string m_IBAN;
		string m_SWIFT;
		string m_Aktivna;
		bool m_TipSmetka;

		CDBZiroSmetka m_dbm;



		#region Getteri i Setteri
		public string ZiroSmetkaID
		{
			get{return m_ZiroSmetkaID;}
			set{m_ZiroSmetkaID = value;}
		}
		public string ZiroSmetka
		{
			get{return m_ZiroSmetka;}
			set{m_ZiroSmetka = value;}
		}
		public string DeponentnaBanka
		{
			get{return m_DeponentnaBanka;}
			set{m_DeponentnaBanka = value;}
		}
		public string Aktivna
		{
			get{return m_Aktivna;}
			set{m_Aktivna = value;}
		}
		public string IBAN
		{
			get{return m_IBAN;}
			set{m_IBAN = value;}
		}

		public string SWIFT
		{
			get{return m_SWIFT;}
			set{m_SWIFT = value;}
		}
		public bool TipSmetka
		{
			get{return m_TipSmetka;}
			set{m_TipSmetka = value;}
		}
		#endregion
		public CZiroSmetka()
		{
			// New runs before any caller can set fields. A fresh record therefore has empty text,
			// Aktivna "N" and TipSmetka true, which is the same empty record that lookups in
			// CColZiroSmetka return when nothing matches.
			New();
			m_dbm = new CDBZiroSmetka();
		}
		public bool New()
		{
			m_ZiroSmetkaID ="";
			m_ZiroSmetka = "";
			m_IBAN ="";
			m_SWIFT = "";
			m_DeponentnaBanka = "";
			m_Aktivna = "N";
			m_TipSmetka = true;
			return true;
		}
		/// <summary>
		/// Returns false when the save throws or a write inside the transaction fails.
		/// </summary>
		public bool Save()
		{
			bool bOK;
			// Passes this object, so the current property values are what get written.
			bOK = m_dbm.SaveZiroSmetka(this);
			return bOK;
		}

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
