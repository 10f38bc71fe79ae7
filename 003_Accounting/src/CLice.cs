/*
 * Holds one person record in memory with seven fields, starting from fixed defaults, and hands
 * saving to a CDBLice that each instance creates for itself.
 */
using System;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// Summary description for CLice.
	/// </summary>
	public class CLice : ILice, IDisposable
	{
		private string m_Lice;
		private string m_LiceIme;
		private int m_Operator;
		private int m_SifraFiskalen;
		private int m_OperatorskoMesto;
		private string m_Aktivno;
		private CDBLice m_dbm;
		private string m_Jazik;
		public CLice()
		{
			// New runs before m_dbm is created because it only resets the fields.
			New();
			m_dbm = new CDBLice();
		}
		public string Lice
		{
			get{ return m_Lice;}
			set{m_Lice = value;}
		}
		public string LiceIme
		{
			get{ return m_LiceIme;}
			set{m_LiceIme = value;}
		}
		public int Operator
		{
			get{ return m_Operator;}
			set{m_Operator = value;}
		}
		public int SifraFiskalen
		{
			get{ return m_SifraFiskalen;}
			set{m_SifraFiskalen = value;}
		}
		public int OperatorskoMesto
		{
			get{ return m_OperatorskoMesto;}
			set{m_OperatorskoMesto = value;}
		}
		public string Aktivno
		{
			get{ return m_Aktivno;}
			set{m_Aktivno = value;}
		}
		public string Jazik
		{
			get{ return m_Jazik;}
			set{m_Jazik = value;}
		}
		/// <summary>
		/// Defaults are Operator 1, OperatorskoMesto 1, Jazik "MK", SifraFiskalen 0 and empty
		/// strings for Lice, LiceIme and Aktivno.
		/// </summary>
		public bool New()
		{
			m_Lice = "";
			m_LiceIme = "";
			m_Operator = 1;
			m_SifraFiskalen = 0;
			m_OperatorskoMesto = 1;
			m_Aktivno = "";
			m_Jazik = "MK";
			return true;
		}
		public bool Save()
		{
			bool save;
			// Passes this object to CDBLice.SaveLice and returns its result unchanged.
			save = m_dbm.SaveLice(this);
			return save;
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
}
