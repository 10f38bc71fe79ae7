/*
 * Holds one registration-and-invoice record and hands it to a database helper for saving,
 * alongside two event-argument types. CPrijavaFaktura keeps its data in plain get/set properties.
 * Its constructor fills them with defaults through NovaPrijavaFaktura. Save and SaveFakturaGosti
 * each pass the whole object to CDBPrijavaFaktura. SendGostinFakturaEventArgs carries one
 * CPrijavaGostiFaktura and an integer index, while ClosePanelGostinFakturaEventArgs carries no
 * data.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using evmeTor;

namespace evmeTor
{
	public class ClosePanelGostinFakturaEventArgs : System.EventArgs
	{
		public ClosePanelGostinFakturaEventArgs()
		{
		}
	}
	public class SendGostinFakturaEventArgs : System.EventArgs
	{
		#region Properties
		
		private CPrijavaGostiFaktura prijavaGostinFaktura;
		private int index;

		/// <summary>
		/// Stores both arguments as given, with no check, so a null FGost comes back unchanged from
		/// PrijavaGostinFaktura.
		/// </summary>
		public SendGostinFakturaEventArgs(CPrijavaGostiFaktura FGost, int ind)
		{
			this.prijavaGostinFaktura = FGost;
			this.index = ind;
		}

		public CPrijavaGostiFaktura PrijavaGostinFaktura
		{
			get{return prijavaGostinFaktura;}
		}
		public int IndexPrijavaGostin
		{
			get{return index;}
		}
		#endregion 
	}

	public class CPrijavaFaktura : IPrijavaFaktura
	{
		#region Properties
		
		private int m_PrijavaId;
		private string m_PrijavaBroj;
		private int m_SobaBroj;
		private DateTime m_CurrentDate;
		private DateTime m_ArrivalDate;
		private DateTime m_DepartureDate;
		private float m_CenaTotal;
		private string m_Status;
		private DateTime m_ChangeStatusDate;
		private DateTime m_Datum;
		private DateTime m_DatumNaDDO;
		private string m_GostinBroj;
		private string m_FirmaBroj;
		private int m_FakturaID;
		private string m_FakturaBroj;
		private string m_NacinNaPlacanje;
		private int m_BrojDenovi;
		/// <summary>
		/// Untyped list, so any object can be added and readers must cast its items.
		/// </summary>
		private ArrayList m_PrijavaGosti;
		
		private CDBPrijavaFaktura m_db;
		#endregion 

		#region Constructors
		/// <summary>
		/// NovaPrijavaFaktura runs before m_db exists, which works only because it never touches
		/// m_db.
		/// </summary>
		public CPrijavaFaktura()
		{
			this.NovaPrijavaFaktura();
			m_db = new CDBPrijavaFaktura();
		}
		#endregion

		#region Get/Set Methods
		
		public System.DateTime DatumNaDDO
		{
			get{return m_DatumNaDDO;}
			set{m_DatumNaDDO = value;}
		}
		public System.DateTime Datum
		{
			get{return m_Datum;}
			set{m_Datum = value;}
		}
		public string GostinBroj
		{
			get{return m_GostinBroj;}
			set{m_GostinBroj = value;}
		}
		public string FirmaBroj
		{
			get{return m_FirmaBroj;}
			set{m_FirmaBroj = value;}
		}
		public string FakturaBroj
		{
			get{return m_FakturaBroj;}
			set{m_FakturaBroj = value;}
		}
		public int FakturaID
		{
			get{return m_FakturaID;}
			set{m_FakturaID = value;}
		}
		public string NacinNaPlacanje
		{
			get{return m_NacinNaPlacanje;}
			set{m_NacinNaPlacanje = value;}
		}
		public int PrijavaID
		{
			get{return m_PrijavaId;}
			set{m_PrijavaId = value;}
		}
		public string PrijavaBroj
		{
			get{return m_PrijavaBroj;}
			set{m_PrijavaBroj = value;}
		}
		public int SobaBroj
		{
			get{return m_SobaBroj;}
			set{m_SobaBroj = value;}
		}
		public DateTime CurrentDate
		{
			get{return m_CurrentDate;}
			set{m_CurrentDate = value;}
		}
		public DateTime ArrivalDate
		{
			get{return m_ArrivalDate;}
			set{m_ArrivalDate = value;}
		}
		public DateTime DepartureDate
		{
			get{return m_DepartureDate;}
			set{m_DepartureDate = value;}
		}
		public float CenaTotal
		{
			get{return m_CenaTotal;}
			set{m_CenaTotal = value;}
		}
		public string Status
		{
			get{return m_Status;}
			set{m_Status = value;}
		}
		public DateTime ChangeStatusDate
		{
			get{return m_ChangeStatusDate;}
			set{m_ChangeStatusDate = value;}
		}
		public int BrojDenovi
		{
			get{return m_BrojDenovi;}
			set{m_BrojDenovi = value;}
		}
		/// <summary>
		/// The setter keeps the caller's list reference rather than a copy, and it accepts null.
		/// </summary>
		public ArrayList PrijavaGosti
		{
			get{return m_PrijavaGosti;}
			set{m_PrijavaGosti = value;}
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Resets all eighteen data fields but leaves m_db alone. Each date reads DateTime.Now
		/// separately, so the values can differ by a few ticks. BrojDenovi is set to 0 and is not
		/// derived from the arrival and departure dates. The guest list becomes a new empty
		/// ArrayList, so a list a caller took earlier keeps its items.
		/// </summary>
		public void NovaPrijavaFaktura()
		{
			m_PrijavaId = 0;
			this.m_PrijavaBroj = "";
			this.m_SobaBroj = 0;
			this.m_CurrentDate = DateTime.Now;
			this.m_ArrivalDate = DateTime.Now;
			this.m_DepartureDate = DateTime.Now;
			this.m_CenaTotal = (float)0.0;
			this.m_Status = "";
			this.m_ChangeStatusDate = DateTime.Now;
			this.m_PrijavaGosti = new ArrayList();
			this.m_Datum = DateTime.Now;
			this.m_DatumNaDDO = DateTime.Now;
			this.m_GostinBroj = "";
			this.m_FirmaBroj = "";
			this.m_FakturaID = 0;
			this.m_FakturaBroj = "";
			this.m_NacinNaPlacanje = "";
			this.m_BrojDenovi = 0;
		}

		#endregion

		#region Save to database
		
		/// <summary>
		/// Passes this object, so the property values at the time of the call are what gets saved,
		/// and the helper's result is returned unchanged.
		/// </summary>
		public bool Save()
		{
			bool res = m_db.SaveFaktura(this);
			return res;
		}

		/// <summary>
		/// Guest rows are saved by a separate call, and nothing here requires Save to run first.
		/// </summary>
		public bool SaveFakturaGosti()
		{
			bool res = m_db.SaveFakturaGosti(this);
			return res;
		}
	
		#endregion
	}
}
