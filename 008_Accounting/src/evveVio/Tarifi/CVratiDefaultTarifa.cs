/*
 * Reads the tblTarifa row whose Aktivna column is "D" over the shared CSQLConnection.m_conn and
 * returns it as a CTarifa. The connection must already be open, since nothing here opens or closes
 * it. Errors go to a message box instead of being thrown, so callers get null on failure or when
 * no row matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Accounting;

namespace evveVio.Tarifi
{
    /// <summary>
    /// Summary description for CVratiDefaultTarifa.
    /// Class used to find default Tarifa
    /// </summary>
    public class CVratiDefaultTarifa: evveVio.SQLConnection.CSQLConnection
    {
        public CVratiDefaultTarifa()
        {
            
        }

        public Accounting.CTarifa FindAktivnaTarifa()
        {
            Accounting.CTarifa Tarifa = null;
            try
            {
                SqlCommand thisSqlCommand = new SqlCommand();
                thisSqlCommand.Connection =evveVio.SQLConnection.CSQLConnection.m_conn;
                thisSqlCommand.CommandText ="SELECT * FROM tblTarifa WHERE Aktivna=@Aktivna";
                // The flag travels as a one-character NChar parameter instead of being written
                // into the SQL text.
                thisSqlCommand.Parameters.Add("@Aktivna",SqlDbType.NChar,1).Value = "D";

                try
                {
                    SqlDataReader thisReader =thisSqlCommand.ExecuteReader();
                    try
                    {
                        Accounting.CTarifa outTarifa = new Accounting.CTarifa();
                        // Only the first row is read, so if several rows are flagged active the
                        // row order the database returns decides which one wins; Aktivna itself is
                        // not copied.
                        if(thisReader.HasRows)
                        {
                            thisReader.Read();
                            outTarifa.Tarifa = thisReader["Tarifa"].ToString().Trim();
                            outTarifa.TarifaIme = thisReader["TarifaIme"].ToString().Trim();
                            // A NULL Procent makes Convert.ToSingle throw; the inner catch shows
                            // it and Tarifa stays null.
                            outTarifa.Procent =Convert.ToSingle(thisReader["Procent"]);
                            Tarifa =outTarifa;
                        }
                    }
                    catch(Exception Ex)
                    {
						MessageBox.Show(Ex.Message.ToString());
                    }

                    // Reached after the inner catch as well, so the reader is closed even when
                    // reading the row failed.
                    if(!thisReader.IsClosed)
                    {
                        thisReader.Close();
                    }
                }
                catch(Exception k)
                {
					MessageBox.Show(k.Message.ToString());
                }
            }
            catch(Exception j)
            {
				MessageBox.Show(j.Message.ToString());
            }

            return Tarifa;
        }
    }
}
