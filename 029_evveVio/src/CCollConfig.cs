/*
 * Loads configuration objects through CDBCollConfig from a connection string, finds one by ImeID,
 * and enumerates them. Initialize or InitializeDefault must run before any lookup or enumeration,
 * because only they fill the list.
 */
namespace evveVio
{
	using System;
	using System.Windows.Forms;
	using System.Collections;

	using evveVio.Base;
	/// <summary>
	/// Collection of configuration objects.
	/// </summary>
	public class CCollConfig : IDisposable, System.Collections.IEnumerator, System.Collections.IEnumerable
	{
		private System.Collections.ArrayList m_ALConfig;
		int m_nConfig;
		CDBCollConfig cdbcollConfig;

		public CCollConfig()
		{
			cdbcollConfig = new CDBCollConfig() ;
			
		}
		public void Initialize(string connectionString)
		{
			cdbcollConfig.RefresDBColl(connectionString);
			m_ALConfig = cdbcollConfig.GetConfig;
		}
		public void InitializeDefault(string connectionString)
		{
			cdbcollConfig.RefresDBDefaultColl(connectionString);
			m_ALConfig = cdbcollConfig.GetConfig;
		}
	
		/// <summary>
		/// Scans the whole list, so with duplicate ImeIDs the last match is returned; with no
		/// match, a new empty CConfigObject comes back instead of null.
		/// </summary>
		public CConfigObject FindConfigObject(string sImeID)
		{
			CConfigObject outCO= new CConfigObject();
			foreach(CConfigObject pCO in m_ALConfig)
			{
				if(pCO.ImeID == sImeID)
				{
					outCO = pCO;
				}
			}
			
			return outCO;
		}	

		public void Dispose()
		{
			
		}
		#region Implementation of IEnumerator interface
		public void Reset() 
		{
			m_nConfig = -1;
		}
		public object Current
		{
			get 
			{ 
				return m_ALConfig[m_nConfig];
			}
		}
		/// <summary>
		/// The index starts at 0, so Reset is needed first or the first MoveNext lands on index 1.
		/// </summary>
		public bool MoveNext()
		{
			bool bRet = true;
			
			if (m_nConfig < m_ALConfig.Count-1)
			{
				m_nConfig++;
			}
			else
				bRet = false;

			return bRet;
		}
		#endregion
		#region Implementation of IEnumerable interface

		/// <summary>
		/// foreach uses the list's own enumerator, not this class's index.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() 
		{
			return ((System.Collections.IEnumerator) this.m_ALConfig.GetEnumerator());
		}
		
		#endregion
	}
}
