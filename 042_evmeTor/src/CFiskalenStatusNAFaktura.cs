/*
 * Updates the fiscal status and its change date for one invoice row in tblPrijavaFaktura, but only
 * if a row with that FakturaID exists. A missing row is not reported, and errors are shown in a
 * message box and swallowed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;

namespace evmeTor
{
	public class CFiskalenStatusNAFaktura : CSQLConnection
	{
		public CFiskalenStatusNAFaktura()
		{
		}

        public void ChangeFiscalStatusFaktura(DateTime date, int FakturaID, string FiskalStaus)
        {
            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;

                scmd.CommandText = "SELECT * FROM tblPrijavaFaktura WHERE FakturaID = @FakturaID";
                scmd.Parameters.Add("@FakturaID", SqlDbType.Int, 4).Value = FakturaID;

                SqlDataReader reader = scmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // The connection cannot run the UPDATE while this reader is still open.
                    reader.Close();

                    scmd.CommandText = "UPDATE tblPrijavaFaktura SET DateChangeFiskalStatus = @DateChangeFiskalStatus, FiskalStatus=@FiskalStatus WHERE FakturaID = @FakturaID";
                    scmd.Parameters.Add("@DateChangeFiskalStatus", SqlDbType.DateTime, 8).Value = date;
                    scmd.Parameters.Add("@FiskalStatus", SqlDbType.NVarChar).Value = FiskalStaus ?? "";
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
