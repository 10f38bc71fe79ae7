/*
 * Holds one unit of measure's code, name and active flag as strings and saves it through
 * CDBEdmerka. Two event-argument classes carry a status-bar text and a bare escape signal.
 */
namespace Accounting
{
	using System;
	using System.Windows.Forms;

	public class CEdmerka : IEdmerka, IDisposable
	{
		private string m_Edmerka;
		private string m_EdmerkaIme;
		private string m_EdmerkaAktivna;

		private CDBEdmerka m_dbm;

		/// <summary>
		/// Fields start as empty strings via New, not null.
		/// </summary>
		public CEdmerka()
		{
			this.New();
			m_dbm = new CDBEdmerka();
		}

		public string Edmerka
		{
			get
			{
				return m_Edmerka;
			}
			set
			{
				m_Edmerka = value;
			}
		}
		public string EdmerkaIme
		{
			get
			{
				return m_EdmerkaIme;
			}
			set
			{
				m_EdmerkaIme = value;
			}
		}
		public string EdMerkaAktivna
		{
			get
			{
				return m_EdmerkaAktivna;
			}
			set
			{
				m_EdmerkaAktivna = value;
			}
		}		
		/// <summary>
		/// Clears all three fields to empty strings and always returns true, so the object can be
		/// reused for another entry.
		/// </summary>
		public bool New()
		{
			m_Edmerka = "";
			m_EdmerkaIme = "";
			m_EdmerkaAktivna = "";
			return true;
		}
		//metoda koja poziva metodu iz databasemanagerot za zacuvuvanje na mernata edinica vo bazata
		public bool Save()
		{
			// Passes the whole object, so its current property values are what gets saved.
			bool rc = m_dbm.SaveEdmerka(this);
			return rc;
		}
		/// <summary>
		/// Holds no resources, so this does nothing.
		/// </summary>
		public void Dispose()
		{
		}
	}

	public class StatusBarInfEdMerkaEventArgs:System.EventArgs
	{
		private string m_informacija; 
		/// <summary>
		/// The text is fixed here and only readable afterwards.
		/// </summary>
		public StatusBarInfEdMerkaEventArgs(string informacija)
		{
			m_informacija = informacija;
		}
		public string Informacija
		{
			get
			{
				return m_informacija;
			}
		}
	}

	public class EscapeEdMerkiEventArgs:System.EventArgs
	{
		public EscapeEdMerkiEventArgs():base()
		{
		}
	}

}
