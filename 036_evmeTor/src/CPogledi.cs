/*
 * A view record holding a key and a description. A new instance starts with both set to empty
 * strings and gets its own CDBPogledi. Save hands the instance to SavePogled, which updates the
 * row with this key or inserts it, and returns false on failure.
 */
namespace evmeTor
{
	/// <summary>
	/// Summary description for CPogledi.
	/// </summary>
	#region class CPogledi
	public class CPogledi : IPogledi
	{
		#region variable
		private string m_Pogled;
		private string m_PogledOpis;
		private CDBPogledi m_db;
		#endregion

		#region constructor
		public CPogledi()
		{
			New();
			m_db = new CDBPogledi();
		}
		#endregion

		#region Properties
		
		public string Pogled
		{
			get
			{
				return m_Pogled;
			}
			set
			{
				m_Pogled = value;
			}
		}

		public string PogledOpis
		{
			get
			{
				return m_PogledOpis;
			}
			set
			{
				m_PogledOpis = value;
			}
		}
		#endregion

		#region metode
		public bool New()
		{
			m_Pogled = "";
			m_PogledOpis = "";
			return true;

		}

		public bool Save()
		{
			return m_db.SavePogled(this);
		}

		#endregion

	}
	#endregion
}
