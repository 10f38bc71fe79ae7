using System;
using System.Collections;

namespace Accounting
{
    /// <summary>
    /// Класа содржи податоци за валута
    /// </summary>
	public class CColValuti : IDisposable, IEnumerator,IEnumerable
	{
        /// <summary>
        /// Листа од валути
        /// </summary>
        ArrayList m_ALLValuti;
		/// <summary>
		/// Position for the IEnumerator members only; foreach goes through GetEnumerator and never
		/// touches it.
		/// </summary>
		int m_nValuti;
		private CDBCCollValuti cdbcollValuti;
		/// <summary>
		/// Builds the loader only. Initialize must run before FindValuta or enumeration, since the
		/// list stays null until then.
		/// </summary>
		public CColValuti()
		{
		cdbcollValuti = new CDBCCollValuti();
		}
        /// <summary>
        /// Иницијализира од бази на податоци
        /// </summary>
		public void Initialize()
		{
		// Uses the connection held by the loader's base class, which the loader does not open
		// itself.
		cdbcollValuti.RefreshDBColl();
		m_ALLValuti = cdbcollValuti.GetValuti;
		}
        /// <summary>
        /// Иницијализира од бази на податоци со проследен connection string
        /// </summary>
        /// <param name="connectionString"></param>
		public void Initialize(string connectionString)
		{
			// Replaces the whole list with a fresh read, sorted by currency code.
			cdbcollValuti.RefresDBColl(connectionString);
			m_ALLValuti = cdbcollValuti.GetValuti;
		}
        /// <summary>
        /// Наоѓа и враќа валута по име
        /// </summary>
        /// <param name="sValuta"></param>
        /// <returns></returns>
		public CValuti FindValuta(string sValuta)
			{
			// Starts from an empty currency, so a missing code gives empty fields and zero rate,
			// never null.
			CValuti VALUCurrent = new CValuti();
			// Scans the whole list and keeps the last match; the comparison is exact and
			// case-sensitive.
			foreach(CValuti Val in m_ALLValuti)
			{
			if(Val.Valuta == sValuta)
				 VALUCurrent = Val;          
			}
			return VALUCurrent;
		}

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		#region IEnumerator Members

		public void Reset()
		{
			// Call Reset before the first MoveNext, so that the first step lands on index 0.
			m_nValuti = -1;
		}

		public object Current
		{
			get
			{
				return m_ALLValuti[m_nValuti];
			}
		}

		public bool MoveNext()
		{
			bool bMove = true;
			// Advances only while a next element exists, so Current stays within range.
			if(m_nValuti < m_ALLValuti.Count -1)
				m_nValuti ++;  
			else
				bMove = false;
			return bMove;
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_ALLValuti.GetEnumerator();
		}

		#endregion
	}
}
