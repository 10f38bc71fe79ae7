/*
 * Updates the status text and its change date for one row in tblRecepcijaPrijava, but only if a
 * row with that PrijavaID exists. A missing row is not reported, and errors are shown in a message
 * box and swallowed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;

namespace evmeTor
{
	public class CStatusNaPrijava : CSQLConnection
	{
		public CStatusNaPrijava()
		{
		}

        public void ChangeStatusPrijava(DateTime date, int PrijavaID, string status)
        {
            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;

                scmd.CommandText = "SELECT * FROM tblRecepcijaPrijava WHERE PrijavaID = @PrijavaID";
                scmd.Parameters.Add("@PrijavaID", SqlDbType.Int, 4).Value = PrijavaID;

                SqlDataReader reader = scmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // The connection cannot run the UPDATE while this reader is still open.
                    reader.Close();

                    scmd.CommandText = "UPDATE tblRecepcijaPrijava SET DateChangeStatus = @DateChangeStatus, Status=@Status WHERE PrijavaID = @PrijavaID";
                    scmd.Parameters.Add("@DateChangeStatus", SqlDbType.DateTime, 8).Value = date;
                    scmd.Parameters.Add("@Status", SqlDbType.NVarChar).Value = status ?? "";
                    scmd.ExecuteNonQuery();
                }
                if (!reader.IsClosed)
                    reader.Close();

                SqlTransaction tran = m_conn.BeginTransaction();
                scmd.Transaction = tran;

                try
                {
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show(ex.Message.ToString());
                }
                finally
                {
                    tran = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        
    }
}
