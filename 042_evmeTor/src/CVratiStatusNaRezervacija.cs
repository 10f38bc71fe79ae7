/*
 * Reads the status text of one row in tblRezervacija by RezervacijaID, returning an empty string
 * when no row matches or any step fails; failures are also shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using System.Data.SqlClient;

namespace evmeTor
{
	public class CVratiStatusNaRezervacija : CSQLConnection
	{
		public CVratiStatusNaRezervacija()
		{			
		}

        /// <summary>
        /// Only the first matching row is read and its value trimmed. A database NULL also becomes
        /// an empty string, so an empty result does not distinguish NULL, no row and an error.
        /// </summary>
        public String VratiStatusNaRezervacija(int rezervacijaID)
        {
            String retVal = "";

            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;

                scmd.CommandText = "SELECT Status FROM tblRezervacija WHERE RezervacijaID = @RezervacijaID";
                scmd.Parameters.Add("@RezervacijaID", SqlDbType.Int, 4).Value = rezervacijaID;

                try
                {
                    SqlDataReader reader = scmd.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();

                            retVal = reader["Status"].ToString().Trim();

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    finally
                    {
                        // Closes the reader on every path after ExecuteReader succeeds, leaving
                        // the connection free for later commands.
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
