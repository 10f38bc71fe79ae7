/*
 * Updates the status text and its change date for one row in tblRezervacija, but only if a row
 * with that RezervacijaID exists. A missing row is not reported, and errors are shown in a message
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
	public class CStatusNaRezervacija : CSQLConnection
	{
		public CStatusNaRezervacija()
		{
		}

        public void ChangeStatusRezervacija(DateTime date, int rezervacijaID, string status)
        {
            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;

                scmd.CommandText = "SELECT * FROM tblRezervacija WHERE RezervacijaID = @RezervacijaID";
                scmd.Parameters.Add("@RezervacijaID", SqlDbType.Int, 4).Value = rezervacijaID;

                SqlDataReader reader = scmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // The connection cannot run the UPDATE while this reader is still open.
                    reader.Close();

                    scmd.CommandText = "UPDATE tblRezervacija SET DateChangeStatus = @DateChangeStatus, Status=@Status WHERE RezervacijaID = @RezervacijaID";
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
