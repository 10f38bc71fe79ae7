/*
 * Keeps an in-memory list of komintent records that a CDBCColKomintent object loads or searches
 * for. Each Initialize and Find call first asks that object to refresh or search, then replaces
 * the list with its GetKomintenti result. FindKomintent scans the current list by Firma. A foreach
 * loop uses the ArrayList's own enumerator, while Reset, MoveNext and Current step a separate
 * index held in m_nKomintent.
 */
using System;
using System.Collections;

namespace Accounting
{
	/// <summary>
	/// This is a colection class of komintenti(Vendors) and inplements IEnumerable interface
	/// </summary>
	public class CColKomintent : IDisposable ,IEnumerator, IEnumerable
	{
		private	ArrayList m_ALKomintent;
		private int m_nKomintent;

		CDBCColKomintent cdbcolkomintent;
		public CColKomintent()
		{
			this.cdbcolkomintent = new CDBCColKomintent();
			this.m_ALKomintent  = new ArrayList();
		}

		public void Initialize()
		{
			cdbcolkomintent.RefreshDBColl();
			this.m_ALKomintent = cdbcolkomintent.GetKomintenti;
		}
		public void Initialize( string connectionString )
		{
			cdbcolkomintent.RefreshDBColl( connectionString );
			this.m_ALKomintent = cdbcolkomintent.GetKomintenti;
		}
		public void FindKomintentPoIme( string poznaci )
		{
			cdbcolkomintent.FindPoIme(poznaci);
			this.m_ALKomintent = cdbcolkomintent.GetKomintenti;
		}
		public bool FindKomintentPoSifa( string poznaci )
		{
			bool vratiboolba = false;
			cdbcolkomintent.FindPoSifra(poznaci);
			this.m_ALKomintent = cdbcolkomintent.GetKomintenti;
			// True only when the search left at least one record in the list.
			if (this.m_ALKomintent.Count != 0)
			{
				vratiboolba = true;
			}
			return vratiboolba;
		}

		public string  FindLastKomintent()
		{
			return cdbcolkomintent.FindLast();
		}

		public CKomintent FindKomintent( string sKomintent)
		{
			CKomintent kom=new CKomintent();
			// The loop never breaks, so when several records share the Firma the last one wins;
			// with no match a new empty CKomintent is returned, not null.
			foreach(CKomintent col in this.m_ALKomintent) {
				if (col.Firma == sKomintent)
				{
					kom=(CKomintent)col;
				}
			}
			return kom;
		}
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		#region IEnumerator Members

		/// <summary>
		/// Call Reset before the first MoveNext so that the first step lands on index 0.
		/// </summary>
		public void Reset()
		{
			m_nKomintent = -1;
		}

		public object Current
		{
			get
			{
				return this.m_ALKomintent[this.m_nKomintent];
			}
		}

		public bool MoveNext()
		{
			bool vratiBool = true;
			// With 3 items the index goes from -1 to 0, 1 and 2, then MoveNext returns false and
			// the index stays at 2.
			if( m_nKomintent < this.m_ALKomintent.Count-1 )
			{
				m_nKomintent ++;
			}
			else
			{
				vratiBool = false;
			}
			return vratiBool;
		}

		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			// foreach therefore never touches Reset, MoveNext, Current or m_nKomintent.
			return m_ALKomintent.GetEnumerator ();
		}

		#endregion
	}
}
