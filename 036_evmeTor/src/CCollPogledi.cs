/*
 * Holds the view records loaded by CDBColllPogledi and lets callers look one up by key or walk
 * them with foreach. Initialize must run first. It refreshes the loader, either over the shared
 * connection or from a given connection string, and keeps the loader's ArrayList. foreach goes
 * through GetEnumerator, which returns the ArrayList's own enumerator, so Current, MoveNext and
 * Reset here only matter to code that calls them directly.
 */
using System;
using System.Collections;

namespace evmeTor
{
	/// <summary>
	/// COLL
	/// </summary>

	#region class CCollPogledi
	public class CCollPogledi : IDisposable, IEnumerator, IEnumerable
	{
		#region variable
		private ArrayList m_ALPogledi;
		private int m_nPogled;
		private CDBColllPogledi cdbcollPogledi;
		#endregion

		#region constructor
		public CCollPogledi()
		{
			cdbcollPogledi = new CDBColllPogledi();
		}
		#endregion

		#region vo aplikacija se povikuva samo edna metoda za da se dobijat site informacii
		public void Initialize()
		{
			cdbcollPogledi.RefreshDBColl();
			m_ALPogledi = cdbcollPogledi.GetPogledi;
		}

		public void Initialize(string connectionString)
		{
			cdbcollPogledi.RefreshDBColl(connectionString);
			m_ALPogledi = cdbcollPogledi.GetPogledi;
		}
	    #endregion

		#region najde Pogled od kolekcijata
		/// <summary>
		/// Scans every entry without stopping early, so with duplicate keys the last match wins.
		/// With no match it returns a new CPogledi whose fields are empty strings, never null.
		/// </summary>
		public CPogledi FindPogled(string sPogled)
		{
			CPogledi Pogled = new CPogledi();
						
			foreach (CPogledi m_Pogled in m_ALPogledi)
			{
				if (m_Pogled.Pogled == sPogled)
				{
					Pogled = m_Pogled;
				}
			}

			return Pogled;
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		#region IEnumerator Members

		public object Current
		{
			get
			{
				return m_ALPogledi[m_nPogled];
			}
		}

		public bool MoveNext()
		{
			bool bRetVal = true;

			if (m_nPogled < m_ALPogledi.Count - 1)
			{
				m_nPogled++;
			}
			else
			{
				bRetVal = false;
			}

			return bRetVal;
		}

		public void Reset()
		{
			m_nPogled = -1;
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_ALPogledi.GetEnumerator();
		}

		#endregion
	}
	#endregion

}
