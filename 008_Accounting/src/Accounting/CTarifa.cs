/*
 * CTarifa holds one tariff: its code, name, percentage and active flag, which other code compares
 * against "D" and "N". The constructor blanks the fields through New and creates a CDBTarifa; Save
 * hands the object to it for an update-or-insert and returns its success flag.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


using evveVio.SQLConnection;

namespace Accounting
{
	#region Tarifa
	public class CTarifa : ITarifa, IDisposable
	{
		private string m_Tarifa;
		private string m_TarifaIme;
		private float m_Procent;
		private string m_Aktivna;
		
		CDBTarifa m_dbm;

		public CTarifa()
		{
			New();
			m_dbm = new CDBTarifa();
		}

		public string Tarifa
		{
			get{return m_Tarifa;}
			set{m_Tarifa = value;}
		}
		public string TarifaIme
		{
			get{return m_TarifaIme;}
			set{m_TarifaIme = value;}
		}
		public float Procent
		{
			get{return m_Procent;}
			set{m_Procent = value;}
		}
		public string Aktivna
		{
			get{return m_Aktivna;}
			set{m_Aktivna = value;}
		}

		/// <summary>
		/// Resets the fields to empty strings and zero and always returns true.
		/// </summary>
		public bool New()
		{
			m_Tarifa = "";
			m_TarifaIme = "";
			m_Procent = 0;
			m_Aktivna = "";

			return true;
		}
		
		public bool Save()
		{
			bool isSaved = m_dbm.SaveTarifa(this);
			return isSaved;
			
		}

		public bool Edit()
		{
			return true;
		}
		public bool Cancel()
		{
			return true;
		}
		
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}

	#endregion
}
