/*
 * Hands out the single SqlConnection that the other services query through. InitializeService
 * constructs a CSQLConnection and then copies that class's static connString and m_conn into this
 * service's fields. The SQLConnection getter opens the connection whenever it is not already open,
 * so callers do not open it themselves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;

using evveVio.SQLConnection;

namespace ZalmeDor.Services.SQLConnectionService
{
	/// <summary>
	/// Summary description for SQLConnectionService.
	/// </summary>
	internal class SQLConnectionService : AbstractService, ISqlConnectionService
	{
		private string m_ConnectionString;
        private SqlConnection m_SqlConnection;
        private CSQLConnection m_oXAccuntingSQL;
		
		public SQLConnectionService()
		{
			// Until InitializeService runs, the connection field is null, and State or isOpen
			// would throw a NullReferenceException.
			m_ConnectionString = string.Empty;
			m_SqlConnection = null;
		}
		
		#region AbstractService overrides
		public override void InitializeService()
        {
            base.InitializeService();
			
			try 
			{
                m_oXAccuntingSQL = new CSQLConnection();
                m_ConnectionString = CSQLConnection.connString;
                m_SqlConnection = CSQLConnection.m_conn;

            }
            catch(SQLException) 
			{
                 // An SQLException during construction is passed on to the caller.
                 throw;
			}
		}
		#endregion
		
		#region ISQLConnectionService Members

		public string ConnectionString {
			get {
                return m_ConnectionString;
            } set {
                // This replaces only the stored text. It does not touch the connection already
                // held.
                m_ConnectionString = value;
			}
		}

        public System.Data.SqlClient.SqlConnection SQLConnection
        {
			get 
			{
                // Opening here means each caller gets a connection in the Open state, including
                // after an earlier Close.
                if (!isOpen && m_SqlConnection != null)
                {  
                    m_SqlConnection.Open();
                }

                return m_SqlConnection;
			}
		}

        public ConnectionState State { 
            get {
                return m_SqlConnection.State;
			}
		}

		public void Open()
		{
			try
			{
                if (m_SqlConnection != null)
                {
                    m_SqlConnection.Open();
                }
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		
		public void Close()
		{
			try
			{
                m_SqlConnection.Close();
			}
			catch(Exception e)
			{
				throw e;
			}
			
		}
		public bool isOpen 
		{
			get { return (m_SqlConnection.State == ConnectionState.Open); }
		}
		#endregion
	}
}
