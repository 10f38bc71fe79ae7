using System;
using System.Collections;

namespace evmeTor
{
	/// <summary>
	/// All room categories, loaded by Initialize from tblKategorijaNaSobi.
	/// </summary>
	public class CCollKategorija : IDisposable, IEnumerable
	{
		private ArrayList m_ALKategorii;
		private CDBCCollKategorija cdbcollKategorija;

		public CCollKategorija()
		{
			cdbcollKategorija = new CDBCCollKategorija();
		}

		public void Initialize()
		{
			cdbcollKategorija.RefreshDBColl();
			m_ALKategorii = cdbcollKategorija.GetKategorija;
		}

		public void Initialize(string connectionString)
		{
			cdbcollKategorija.RefreshDBColl(connectionString);
			m_ALKategorii = cdbcollKategorija.GetKategorija;
		}

		/// <summary>
		/// Returns an empty CKategorija when the code is absent.
		/// </summary>
		public CKategorija FindKategorija(string sKategorija)
		{
			CKategorija kategorija = new CKategorija();
			foreach (CKategorija kat in m_ALKategorii)
			{
				if (kat.Kategorija == sKategorija)
				{
					kategorija = kat;
				}
			}
			return kategorija;
		}

		public IEnumerator GetEnumerator()
		{
			return m_ALKategorii.GetEnumerator();
		}

		public void Dispose()
		{
		}
	}
}
