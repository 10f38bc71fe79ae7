/*
 * Holds the payment-method rows loaded by a CDBCColPlacanje and looks one up by code. Initialize
 * must run first, since the list field stays null until then. The overload with a connection
 * string reads through its own connection. foreach uses the ArrayList's own enumerator, while the
 * IEnumerator members move a separate cursor, m_nPlacanje.
 */
using System;
using System.Data.SqlClient;
using System.Collections;

namespace Accounting
{
	public class CColPlacanje : IDisposable, IEnumerator, IEnumerable
	{
		private ArrayList m_ALPlacanje;
		private int m_nPlacanje;
		private CDBCColPlacanje cdbcolPlacanje;


		public CColPlacanje()
		{

			cdbcolPlacanje = new CDBCColPlacanje();
		}
		public void Initialize()
		{
			cdbcolPlacanje.RefreshDBColl();
			this.m_ALPlacanje = (ArrayList)cdbcolPlacanje.GetPlacanja;
		}

		public void Initialize(string connectionString)
		{
			cdbcolPlacanje.RefreshDBColl(connectionString);
			this.m_ALPlacanje = (ArrayList)cdbcolPlacanje.GetPlacanja;
		}

		/// <summary>
		/// Scans the whole list and keeps the last item whose code equals sPlacanje exactly. With
		/// no match it returns a fresh CPlacanje with an empty code and Aktivna "N", never null.
		/// </summary>
		public CPlacanje FindPlacanje(string sPlacanje)
		{	
			
			CPlacanje fPlacanje = new CPlacanje();

			foreach (CPlacanje Placanje in this.m_ALPlacanje)
			{
				string sPl = Placanje.Placanje;
				if(sPl == sPlacanje)
				{
					fPlacanje = Placanje;
				}
			}
			return fPlacanje;
		}
		#region IDisposable
		public void Dispose()
		{
		}
		#endregion

		#region IEnumerator
		public void Reset()
		{
			m_nPlacanje = -1;		// postavi pred prviot element
		}

		public object Current
		{
			get
			{
				return m_ALPlacanje[m_nPlacanje];
			}
		}

		/// <summary>
		/// With three items, the cursor goes -1 to 0, 1 and 2, and the fourth call returns false
		/// with the cursor left at 2.
		/// </summary>
		public bool MoveNext() // vrakja false dokolku e dostigan krajot na kolekcijata
		{
			bool brRet = true;
			if(m_nPlacanje < m_ALPlacanje.Count-1)
			{
				m_nPlacanje += 1;
			}else
			{
				brRet = false;
			} 

			return brRet;
		}
		#endregion

		#region IEnumerable
		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_ALPlacanje.GetEnumerator();
		}
		#endregion

	}
}
