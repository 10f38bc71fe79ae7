/*
 * Looks up a reservation method code in tblNacinNaRezervacija and reports through CSuccesfullNajde
 * whether it was found, along with its trimmed description. Nothing is thrown: errors appear in a
 * message box and set Successful to false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using System.Data.SqlClient;
using Accounting;

namespace evmeTor
{
	public class CVratiNacinRezervacija : CSQLConnection
	{
		public CVratiNacinRezervacija()
		{			
		}

        /// <summary>
        /// sNacin must be non-null because Trim runs before any try block. A blank or
        /// whitespace-only code skips the query and returns the object as constructed, with neither
        /// Najde nor Opis set here.
        /// </summary>
        public CSuccesfullNajde FindNacin(string sNacin)
        {
            CSuccesfullNajde retVal = new CSuccesfullNajde();

            if (sNacin.Trim().Length != 0)
            {
                try
                {
                    SqlCommand scmd = new SqlCommand();
                    scmd.Connection = m_conn;

                    scmd.CommandText = "SELECT * FROM tblNacinNaRezervacija WHERE Nacin =  @Nacin";
                    scmd.Parameters.Add("@Nacin", SqlDbType.NChar, 5).Value = sNacin;

                    try
                    {
                        SqlDataReader reader = scmd.ExecuteReader();
                        try
                        {
                            if(reader.HasRows)
                            {
                                reader.Read();                                

                                // Only the first matching row is read. Najde is set before Opis,
                                // so if reading Opis fails, Najde stays true while Successful
                                // becomes false.
                                retVal.Najde = true;
                                retVal.Opis = reader["NacinOpis"].ToString().Trim();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                            retVal.Successful = false;
                        }
                        finally
                        {
                            if(!reader.IsClosed)
                                reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        retVal.Successful = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    retVal.Successful = false;
                }
            }
            return retVal;
        }
    }
}
