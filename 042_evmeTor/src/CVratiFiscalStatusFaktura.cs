/*
 * Reads the fiscal status text of one invoice from tblPrijavaFaktura, returning an empty string
 * when no row matches or any step fails; failures are also shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using System.Data.SqlClient;

namespace evmeTor
{
	public class CVratiFiscalStatusFaktura : CSQLConnection
	{
        public CVratiFiscalStatusFaktura()
		{
		}

        /// <summary>
        /// Only the first matching row is read and its value trimmed. A database NULL also becomes
        /// an empty string, because DBNull.ToString returns one, so callers cannot tell NULL apart
        /// from no row or an error.
        /// </summary>
        public String VratiFiskalenStatusFaktura(int FakturaID)
        {
            String retVal = "";

            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;

                scmd.CommandText = "SELECT FiskalStatus FROM tblPrijavaFaktura WHERE FakturaID = @FakturaID";
                scmd.Parameters.Add("@FakturaID", SqlDbType.Int, 4).Value = FakturaID;

                try
                {
                    SqlDataReader reader = scmd.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();

                            retVal = reader["FiskalStatus"].ToString().Trim();

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    finally
                    {
                        // Closes the reader whether reading succeeded or not, so the connection is
                        // free for later commands.
                        if (!reader.IsClosed)
                            reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

            return retVal;
        }
	}
   
}
