/*
 * Defines a guest record as an interface and a class that holds eleven text fields plus a card
 * date. The constructor resets every field through New and creates its own CDBGostin. Save hands
 * the object itself to that CDBGostin, which inserts or updates the tblGostin row keyed by
 * GuestID.
 */
using System;


namespace evmeTor
{
	public interface IGostin
	{
		string GuestID
		{get; set;}
		string Ime
		{get; set;}
		string Prezime
		{get; set;}
		string Adresa
		{get; set;}
		string Mesto
		{get; set;}
		string PostenskiBroj
		{get; set;}
		string BrLicnaKarta
		{get; set;}
		string BrPasos
		{get; set;}
		string Telefon
		{get; set;}
		string email 
		{get; set;}
		string CreditCard
		{get; set;}
		DateTime AvalibleCreditCard
		{get; set;}

		/// <summary>
		/// Save returns false when storing fails; in CGostin the other three always return true.
		/// </summary>
		bool New();
		bool Save();
		bool Edit();
		bool Cancel();
	}

	public class CGostin: IGostin ,IDisposable
	{
		private string m_GuestID;
		private string m_Ime;
		private string m_Prezime;
		private string m_Adresa;
		private string m_Mesto;
		private string m_PostenskiBroj;
		private string m_BrLicnaKarta;
		private string m_Telefon;
		private string m_BrPasos;
		private string m_Email;
		private string m_CreditCard;
		/// <summary>
		/// New sets this to the current time, and it is written to the AvCreditCard column as a
		/// DateTime.
		/// </summary>
		private DateTime m_AvCredCard;
		private CDBGostin m_db;


		public CGostin()
		{
			// New runs before m_db exists, which works because it only assigns fields.
			this.New();

			m_db = new CDBGostin();
		}

		public string GuestID
		{
			get
			{
				return m_GuestID;
			}
			set
			{
				m_GuestID = value;
			}
		}

		public string Ime
		{
			get
			{
				return m_Ime;
			}
			set
			{
				m_Ime = value;
			}
		}

		public string Adresa
		{
			get
			{
				return m_Adresa;
			}
			set
			{
				m_Adresa = value;
			}
		}

		public string Mesto
		{
			get
			{
				return m_Mesto;
			}
			set
			{
				m_Mesto = value;
			}
		}

		public string PostenskiBroj
		{
			get
			{
				return m_PostenskiBroj;
			}
			set
			{
				m_PostenskiBroj = value;
			}
		}

		public string Telefon
		{
			get
			{
				return m_Telefon;
			}
			set
			{
				m_Telefon = value;
			}
		}

		public string email
		{
			get
			{
				return m_Email;
			}
			set
			{
				m_Email = value;
			}
		}

		
		public string Prezime
		{
			get
			{
				return m_Prezime;
			}
			set
			{
				m_Prezime = value;
			}
		}

		public string BrLicnaKarta
		{
			get
			{
				return m_BrLicnaKarta;
			}
			set
			{
				m_BrLicnaKarta = value;
			}
		}

		public string BrPasos
		{
			get
			{
				return m_BrPasos;
			}
			set
			{
				m_BrPasos = value;
			}
		}

		public string CreditCard
		{
			get
			{
				return m_CreditCard;
			}
			set
			{
				m_CreditCard = value;
			}
		}

		public DateTime AvalibleCreditCard
		{
			get
			{
				return m_AvCredCard;
			}
			set
			{
				m_AvCredCard = value;
			}
		}

		#region "The main functional that we work with"

		/// <summary>
		/// Sets every string to empty rather than null and the card date to the current local time,
		/// so a fresh guest's fields can be read without null checks.
		/// </summary>
		public bool New()
		{
			m_GuestID = "";
			m_Ime = "";
			m_Prezime = "";
			m_Adresa = "";
			m_Mesto = "";
			m_PostenskiBroj = "";
			m_Telefon = "";
			m_Email = "";
			m_BrPasos = "";
			m_BrLicnaKarta = "";
			m_CreditCard = "";
			m_AvCredCard = DateTime.Now;
			return true;
		}

		/// <summary>
		/// Returns false when SaveKorisnik fails, after that method has already shown the error in
		/// a message box.
		/// </summary>
		public bool Save()
		{
			bool bRetVal = m_db.SaveKorisnik(this);
			return bRetVal;
		}

		public bool Edit()
		{
			return true;
		}

		public bool Cancel()
		{
			return true;
		}


		#endregion
	
		public void Dispose()
		{
		}

	}


}
