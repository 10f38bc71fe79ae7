/*
 * Holds one room's fields for display and editing, and saves itself through a CDBSobi created in
 * its constructor. New resets the number, the texts, the bed counts, the floor and both prices.
 * Save hands the whole object to CDBSobi.SaveSoba.
 */
using System;
using System.Data.SqlClient;

namespace evmeTor
{
    public class CSobi : ISoba, IDisposable {

		private int m_BrojSoba;
		private string m_Kategory;
		private string m_Opis;
		private string m_Pogled;
		private int m_Sprat;
		private int m_SingleBed;
		private int m_DoubleBed;
		private float m_FullPrice;
		private float m_PartialPrice;
		private bool m_TV;
		private bool m_MiniBar;

		/// <summary>
		/// Each room object gets its own instance, so loaders that build many CSobi objects create
		/// as many CDBSobi objects.
		/// </summary>
		private CDBSobi m_dbm;
		
		public CSobi(){
			New();
			m_dbm = new CDBSobi();
		}
		
		/// <summary>
		/// TV and MiniBar are not reset here; on a new object they start false. Always returns
		/// true.
		/// </summary>
		public bool New(){
			m_BrojSoba=0;
			m_Kategory="";
			m_Opis="";
			m_Pogled="";
			m_Sprat=0;
			m_SingleBed=0;
			m_DoubleBed=0;
			m_FullPrice=0.0f;
			m_PartialPrice=0.0f;
			return true;
		}

		/// <summary>
		/// Returns SaveSoba's result. SaveSoba chooses between UPDATE and INSERT by BrojSoba, so
		/// changing BrojSoba and then saving writes a different row instead of renaming this one.
		/// </summary>
		public bool Save(){
			bool success = m_dbm.SaveSoba(this);
			return success;
		}
		
		#region IDisposable Members

		public void Dispose() {
		}

		#endregion

		#region IBrojSoba Members

		public int BrojSoba {
			get {
				return m_BrojSoba;
			}
			set {
				m_BrojSoba = value;
			}
		}

		#endregion

		#region IKategory Members

		public string Kategory {
			get {
				return m_Kategory;
			}
			set {
				m_Kategory = value;
			}
		}

		#endregion

		#region IPogled Members

		public string Pogled {
			get {
				return m_Pogled;
			}
			set {
				m_Pogled = value;
			}
		}

		#endregion

		#region IOpis Members

		public string Opis {
			get {
				return m_Opis;
			}
			set {
				m_Opis = value;
			}
		}

		#endregion

		#region ISprat Members

		public int Sprat {
			get {
				return m_Sprat;
			}
			set {
				m_Sprat = value;
			}
		}

		#endregion

		#region ISingleBed Members

		public int SingleBed {
			get {
				return m_SingleBed;
			}
			set {
				m_SingleBed = value;
			}
		}

		#endregion

		#region IDoubleBed Members

		public int DoubleBed {
			get {
				return m_DoubleBed;
			}
			set {
				m_DoubleBed = value;
			}
		}

		#endregion

		#region IFullPrice Members

		public float FullPrice {
			get {
				return m_FullPrice;
			}
			set {
				m_FullPrice = value;
			}
		}

		#endregion

		#region IPartialPrice Members

		public float PartialPrice {
			get {
				return m_PartialPrice;
			}
			set {
				m_PartialPrice = value;
			}
		}

		#endregion

		#region ITV Members

		public bool TV {
			get {
				return m_TV;
			}
			set {
				m_TV = value;
			}
		}

		#endregion

		#region IMiniBar Members

		public bool MiniBar {
			get {
				return m_MiniBar;
			}
			set {
				m_MiniBar = value;
			}
		}

		#endregion
	}
}
