/*
 * Reads the fiscal status of one outgoing invoice by its DokumentID, over the inherited connection
 * m_conn, and returns it as trimmed text. The result is an empty string when there is no such row,
 * when the column is NULL, or when any step fails. Failures are shown in message boxes and are
 * never thrown to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace evveVio
{
   public class CVratiFiscalStatusFaktura : SQLConnection.CSQLConnection
    {
       public CVratiFiscalStatusFaktura()
        {
        }
        public string VratiFiskalenStatusFaktura(int FakturaID)
        {
            // Stays empty unless a row is read, so "not found" and "failed" both return "".
            string Vratifiscalstatus = "";
            try
            {
                SqlCommand lcmd = new SqlCommand();
                lcmd.Connection = m_conn;
                lcmd.CommandText = "SELECT FiskalStatus FROM tblIzleznaFaktura WHERE DokumentID = @DokumentID";
                lcmd.Parameters.Add("@DokumentID", SqlDbType.Int, 4).Value = FakturaID;
                try
                {
                    SqlDataReader reader = lcmd.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            // DBNull.ToString() gives an empty string, so a NULL status also
                            // returns "". Trim removes padding, so a padded value such as "F   "
                            // comes back as "F".
                            Vratifiscalstatus = reader["FiskalStatus"].ToString().Trim();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    // The reader is closed on the normal path and after a read error.
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            catch (Exception _ex)
            {
                MessageBox.Show(_ex.Message.ToString());
            }
            return Vratifiscalstatus;
        }
    }
}
