/*
 * Declares a contract that keeps a SQL Server connection string, exposes the connection and its
 * state, and opens or closes it.
 */
using System.Data;
using System.Data.SqlClient;

namespace ZalmeDor.IServices
{
    public interface ISqlConnectionService
    {
        string ConnectionString
        {
            get;
            set;
        }

        SqlConnection SQLConnection
        {
            get;
        }

        ConnectionState State
        {
            get;
        }

        void Open();

        void Close();
    }
}
