/*
 * Holds one payment method's code, description and active flag, and saves itself through its own
 * CDBPlacanje instance. New resets the code and description to empty and the flag to "N". Edit and
 * Cancel do nothing and return true.
 */
using System;

namespace Accounting
{
	public class CPlacanje : IPlacanje, IDisposable
	{
		private string m_Placanje;
		private string m_PlacanjeIme;
		private string m_Aktivna;

		private CDBPlacanje m_dbm;

		public CPlacanje()
		{
			this.New();
			m_dbm = new CDBPlacanje();
		}

		public string Placanje
		{
			get {return m_Placanje;}
			set {m_Placanje = value;}
		}
		public string PlacanjeIme
		{
			get {return m_PlacanjeIme;}
			set {m_PlacanjeIme = value;}
		}

		public string Aktivna
		{
			get {return m_Aktivna;}
			set {m_Aktivna = value;}
		}

		public bool New()
		{
			m_Placanje = "";
			m_PlacanjeIme = "";
			m_Aktivna = "N";
			return true;
		}

		/// <summary>
		/// Writes through CDBPlacanje; false when the statement fails inside its transaction.
		/// </summary>
		public bool Save()
		{
			// It also returns false when the lookup that runs before the transaction fails.
			bool retVal = m_dbm.SavePlacanje(this);
			return retVal;
		}

		public bool Edit()
		{
			return true;
		}

		public bool Cancel()
		{
			return true;
		}

		public void Dispose()
		{
			
		}

	}
}
