using System;
using System.Collections;
using System.Windows.Forms;
using evveVio.SQLConnection;


namespace evmeTor
{
	/// <summary>
	/// Summary description for CCollPrijavaFaktura.
	/// Lisnata kolekcija so sekoj element od Prijava i svojstvoto za navidgacija
	/// </summary>

	public class CCollPrijavaFaktura : IDisposable, 
									  System.Collections.IEnumerator, 
									  System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Holds the invoices loaded by Initialize or FindAllFakturi; it stays empty until one of
		/// them is called.
		/// </summary>
		private ArrayList m_AllPrijaviFakturi = null;
		private int m_nPrijavaFaktura = -1;
		private ArrayList m_AllGostiVoPrijava = null;
		CDBCollPrijavaFaktura cdbcollprijavaFaktura = null;
		

		#region De\Constructor
		public CCollPrijavaFaktura()
		{
			cdbcollprijavaFaktura = new CDBCollPrijavaFaktura();
			m_AllPrijaviFakturi = new ArrayList();
		}
		#endregion
//******************************************************************************
		
		public void Initialize()
		{
			cdbcollprijavaFaktura.RefreshDBColl();
			m_AllPrijaviFakturi = cdbcollprijavaFaktura.GetFaktura;
		}
//******************************************************************************
		
		public ArrayList FindAllFakturi()
		{
			cdbcollprijavaFaktura.RefreshDBColl();
			m_AllPrijaviFakturi = cdbcollprijavaFaktura.GetFaktura;
			return m_AllPrijaviFakturi;
		}

		public ArrayList FindUslugiGostiVoFaktura(int docID)
		{
			cdbcollprijavaFaktura.FindGostiVoFaktura(docID);
			m_AllGostiVoPrijava = cdbcollprijavaFaktura.GetGostiVoFaktura;
			return m_AllGostiVoPrijava;
		}
		
//******************************************************************************
		
		public CPrijavaFaktura FindFaktura(string sFaktura)
		{
			CPrijavaFaktura prijavaFaktura = new CPrijavaFaktura();
			foreach (CPrijavaFaktura xprijava in m_AllPrijaviFakturi)
			{
				if (xprijava.FakturaBroj == sFaktura)
					prijavaFaktura =  xprijava;
				
			}
			return  prijavaFaktura;
		}
//******************************************************************************
		public void Dispose()
		{

		}
		/// <summary>
		/// m_nPrijavaFaktura starts at -1, so the first MoveNext moves to element 0 and Current
		/// is read after MoveNext.
		/// </summary>
		public 
			object Current
		{ // property Current (of IEnumerator)
			get 
			{
				return  m_AllPrijaviFakturi[m_nPrijavaFaktura];
			}
		} 
//******************************************************************************

		public bool MoveNext()
		{
			bool ok = true;

			if( m_nPrijavaFaktura < (m_AllPrijaviFakturi.Count-1) )
			
				m_nPrijavaFaktura++;
			
			else
				
				ok = false;

			return ok;
		} 
//******************************************************************************
		
		public void Reset()
		{ // method Reset (of IEnumerator)
			m_nPrijavaFaktura = -1;
		}

		/// <summary>
		/// foreach uses the ArrayList enumerator, not the MoveNext/Current pair of this class, so
		/// the two walk independently.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{ // method Iterator (of IEnumerable)
			return m_AllPrijaviFakturi.GetEnumerator();
		}
		
	}//end class CCollPrijavaFaktura
}//end namespace evmeTor
