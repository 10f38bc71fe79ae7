/*
 * Wraps a list of guest objects loaded through CDBCollGostin. Each Initialize or Find method asks
 * that object to run a query, then replaces the held list with its GetKorisnik result. Findgostin
 * searches the held list in memory. A foreach over this class uses the list's own enumerator, not
 * this class's MoveNext and Current.
 */
using System;
using System.Collections;

namespace evmeTor
{
	public class CCollGostin : IDisposable, IEnumerator, IEnumerable
	{
		private ArrayList m_ALKorisnik;
		private int m_nKorisnik;
		private CDBCollGostin cdbcollgostin;

		public CCollGostin()
		{
			cdbcollgostin = new CDBCollGostin();
			m_ALKorisnik = new ArrayList();
		}

		public void Initialize()
		{
			cdbcollgostin.RefreshDBColl();
			m_ALKorisnik = cdbcollgostin.GetKorisnik;
		}

		public void Initialize(string connectionString)
		{
			cdbcollgostin.RefreshDBColl(connectionString);
			m_ALKorisnik = cdbcollgostin.GetKorisnik;
		}

		public void FindGostinPoZnaciBroj(string znaciBroj)
		{
			cdbcollgostin.FindGostinPoZnaciBroj(znaciBroj);
			m_ALKorisnik = cdbcollgostin.GetKorisnik;
		}

		public void FindGostinPoZnaciIme(string znaciIme)
		{
			cdbcollgostin.FindGostinPoZnaciIme(znaciIme);
			m_ALKorisnik = cdbcollgostin.GetKorisnik;
		}

		public void FindGostinPoZnaciPrezime(string znaciPrezime)
		{
			cdbcollgostin.FindGostinPoZnaciPrezime(znaciPrezime);
			m_ALKorisnik = cdbcollgostin.GetKorisnik;
		}

		/// <summary>
		/// Returns the last guest whose GuestID equals gostinBroj exactly, or a new blank CGostin
		/// when none matches, so the result is never null.
		/// </summary>
		public CGostin Findgostin(string gostinBroj)
		{
			CGostin gostin = new CGostin();

			foreach(CGostin gost in m_ALKorisnik)
			{
				if(gost.GuestID == gostinBroj)
				{
					gostin = gost;
				}
			}
			return gostin;
		}

		public void Dispose()
		{
		}

		#region IEnumerator

		public void Reset()
		{
			// Starts before the first element, so the next MoveNext lands on index 0.
			m_nKorisnik = -1;
		}

		public object Current
		{
			get
			{
				return m_ALKorisnik[m_nKorisnik];
			}
		}

		public bool MoveNext()
		{
			bool retVal = true;
			if(m_nKorisnik < m_ALKorisnik.Count - 1)
			{
				m_nKorisnik++;
			}
			else
			{
				retVal = false;
			}
			return retVal;
		}

		#endregion

		public IEnumerator GetEnumerator()
		{
			return m_ALKorisnik.GetEnumerator();
		}
	}
}
