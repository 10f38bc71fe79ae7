/*
 * Holds the account records loaded by CDBCColZiroSmetka and finds entries among them by ID or by
 * the Aktivna flag. Initialize must run before any lookup or enumeration, because the list stays
 * null until the loader fills it.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Accounting
{
	public class CColZiroSmetka:IDisposable,IEnumerator,IEnumerable
	{
		#region DataMembers
		private ArrayList         m_ALZiroSmetka;
		private int               m_nZiroSmetka;
		private CDBCColZiroSmetka cdbcolZiroSmetka;
		#endregion

		#region Constructor
		public CColZiroSmetka()
		{
			cdbcolZiroSmetka  = new CDBCColZiroSmetka();
		}
		#endregion

		#region Members
		public void Initialize()
		{
			cdbcolZiroSmetka.RefreshDBColl();
			m_ALZiroSmetka = cdbcolZiroSmetka.GetZiroSmetki;
		}
		// Overload
		public void Initialize(string connectionString)
		{
			cdbcolZiroSmetka.RefreshDBColl(connectionString);
			m_ALZiroSmetka = cdbcolZiroSmetka.GetZiroSmetki;
		}

		/// <summary>
		/// Scans the whole list and returns the last record whose ZiroSmetkaID matches. With no
		/// match it returns a fresh CZiroSmetka with empty fields and Aktivna "N".
		/// </summary>
		public CZiroSmetka FindZiroSmetka(string sZiroSmetka)
		{
			CZiroSmetka locZiroSmetka = new CZiroSmetka();

			foreach(CZiroSmetka zs in m_ALZiroSmetka)
			{
				if (zs.ZiroSmetkaID == sZiroSmetka)
				{
					locZiroSmetka = zs;
				}
			}
			return locZiroSmetka;
		}
		public CZiroSmetka FindAktivnaZiroSmetka(string sAktivnZiroSmetka)
		{
			CZiroSmetka locZiroSmetka = new CZiroSmetka();

			foreach(CZiroSmetka zs in m_ALZiroSmetka)
			{
				if (zs.Aktivna == sAktivnZiroSmetka)
				{
					locZiroSmetka = zs;
				}
			}
			return locZiroSmetka;
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		#region IEnumerator Members

		public void Reset()
		{
			m_nZiroSmetka = -1;
		}

		public object Current
		{
			get
			{
				return m_ALZiroSmetka[m_nZiroSmetka];
			}
		}

		public bool MoveNext()
		{
			bool bOK;
			// With Count 3 and the index Reset to -1, MoveNext moves to 0, 1 and 2 and then
			// returns false.
			if (m_nZiroSmetka < m_ALZiroSmetka.Count -1)
			{
				m_nZiroSmetka ++;
				bOK = true;
			}
			else
			{
				bOK = false;
			}
			return bOK;
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// foreach uses the list's own enumerator, not the Reset, MoveNext and Current defined
		/// above.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_ALZiroSmetka.GetEnumerator();
		}

		#endregion
	}
}
