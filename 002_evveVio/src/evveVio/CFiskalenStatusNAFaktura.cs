/*
 * Sets the fiscal status and the status-change date on one outgoing invoice row, found by
 * DokumentID, over the inherited connection m_conn. A SELECT first checks that the row exists. If
 * it does, the reader is closed and the same command is reused for an UPDATE. A transaction is
 * then begun and committed on the same connection, after the update has already run outside it.
 * Errors are shown in a message box and are not passed on, so the caller cannot tell whether a row
 * was changed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace evveVio
{
    public class CFiskalenStatusNAFaktura : SQLConnection.CSQLConnection
    {
        public CFiskalenStatusNAFaktura()
        {
        }
        public void ChangeFiscalStatusFaktura(DateTime date, int FakturaID, string FiskalStaus)
        {
            
            try
            {

                SqlCommand lcmd = new SqlCommand();
                lcmd.Connection = m_conn;
                lcmd.CommandText = "SELECT * FROM tblIzleznaFaktura WHERE DokumentID = @DokumentID";
                lcmd.Parameters.Add("@DokumentID", SqlDbType.Int, 4).Value = FakturaID;
                SqlDataReader reader = lcmd.ExecuteReader();
                // When no row has this DokumentID, nothing is updated and no error is shown.
                if (reader.HasRows)
                {
                    // The open reader has to be closed before ExecuteNonQuery runs on the same
                    // connection. A SqlConnection normally allows only one open reader at a time.
                    reader.Close();
                    // Reuses the command, so the @DokumentID parameter from the SELECT is still
                    // bound and only the two new parameters are added.
                    lcmd.CommandText = "UPDATE tblIzleznaFaktura SET DateChangeFiskalStatus = @DateChangeFiskalStatus, FiskalStatus = @FiskalStatus WHERE DokumentID = @DokumentID";
                    lcmd.Parameters.Add("@DateChangeFiskalStatus", SqlDbType.DateTime, 8).Value = date;
                    // A null status is written as an empty string, not as NULL.
                    lcmd.Parameters.AddWithValue("@FiskalStatus", FiskalStaus ?? "");
                    lcmd.ExecuteNonQuery();
                }
                else
                {
                    reader.Close();
                }
                SqlTransaction Mysqltrans = m_conn.BeginTransaction();
                lcmd.Transaction = Mysqltrans;
                try
                {
                    Mysqltrans.Commit();
                }
                catch (Exception pEx)
                {
                    Mysqltrans.Rollback();
                    MessageBox.Show(pEx.Message.ToString());
                    
                }
                Mysqltrans = null;
            }
            catch (Exception _ex)
            {
                // Any failure in the query or update ends here, and the method returns normally.
                MessageBox.Show(_ex.Message.ToString());
            }
        }
    }
}
