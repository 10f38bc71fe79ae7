/*
 * Keeps a list of tariffs filled by CDBCColTarifa and lets callers find one by code or step
 * through it. One of the Initialize overloads must run first, because the list field is only set
 * there.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Accounting
{

	#region CITarifa

	public interface IDBTarifa
	{
		bool SaveTarifa(ITarifa Tarifa);
	}

	#endregion CITarifa

	#region DBCColTarifa   

	public class CColTarifa:IDisposable,IEnumerator,IEnumerable 
	{
		private ArrayList m_ALTarifa;
		private int m_nTarifa;
		private CDBCColTarifa cdbcoltarifa; 

		public CColTarifa()   
		{
			cdbcoltarifa = new CDBCColTarifa();
		}

		public void Initialize()
		{
			cdbcoltarifa.RefreshDBColl();
			this.m_ALTarifa = this.cdbcoltarifa.GetTarifi;
		}
		public void Initialize(string connectionString)       
		{
			cdbcoltarifa.RefresDBColl(connectionString);
			this.m_ALTarifa = this.cdbcoltarifa.GetTarifi;
		}
		/// <summary>
		/// Scans the whole list without stopping, so with duplicate codes the last match wins; with
		/// no match a new CTarifa comes back, never null.
		/// </summary>
		public CTarifa FindTarifa(string sTarifa)
		{
			CTarifa outTarifa = new CTarifa();
			foreach (CTarifa Tarifa in this.m_ALTarifa)
			{
				if (Tarifa.Tarifa==sTarifa)
				{
					outTarifa = Tarifa;
				}
			}
			return outTarifa;
		}
		#region IDisposable Members
		public void Dispose(){}
		#endregion
    
		#region IEnumerator Members   
		public void Reset()
		{
			this.m_nTarifa = -1;
		}
		public object Current
		{
			get
			{
				return this.m_ALTarifa[this.m_nTarifa];
			}
		}
		/// <summary>
		/// Advances only while the index is below Count-1: after Reset with three items, three
		/// calls return true and the fourth returns false.
		/// </summary>
		public Boolean MoveNext()
		{
			Boolean retVal = true;
			if(this.m_nTarifa < (this.m_ALTarifa.Count-1))
			{
				this.m_nTarifa++;
			}
			else
			{
				retVal = false;
			}

			return retVal;		
		}
		#endregion
		/// <summary>
		/// Returns the list's own enumerator, so foreach bypasses m_nTarifa, Reset and MoveNext.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.m_ALTarifa.GetEnumerator();
		}
	}

	#endregion DBCColTarifa  

}
