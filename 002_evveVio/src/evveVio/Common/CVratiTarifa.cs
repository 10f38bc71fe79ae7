/*
 * Reads rows of tblTarifa into CTarifa objects through the inherited m_conn, either by an exact
 * Tarifa code or by taking the row whose Aktivna flag is "D". Both lookups follow the same steps:
 * build a parameterized command, open a reader, copy the first row and close the reader. Unlike
 * the product lookup, both return null for no match as well as for any error. Each error is shown
 * in a message box before null is returned.
 */
using System;
using Accounting;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace evveVio.Common
{
    public class CVratiTarifa:SQLConnection.CSQLConnection
    {
        public CVratiTarifa()
        {
        }

        /// <summary>
        /// Matches Tarifa exactly, with no upper-casing, so the argument's case must match the
        /// stored value.
        /// </summary>
        public CTarifa VratiTarifaPoSifra(string tarifa)
        {
            CTarifa oTarifa = null;
            try
            {
                //Creating Object
                SqlCommand oSqlCommand = new SqlCommand();
                //Connection
                oSqlCommand.Connection = m_conn;
                //SQL Command
                oSqlCommand.CommandText = "SELECT * FROM tblTarifa WHERE Tarifa=@Tarifa";
                //Parameters
                oSqlCommand.Parameters.Add("@Tarifa", SqlDbType.NChar, 5).Value = tarifa;
                try
                {
                    SqlDataReader oSqlDataReader;
                    oSqlDataReader = oSqlCommand.ExecuteReader();
                    try
                    {
                        // The fields go into a separate object that is assigned to oTarifa only
                        // after all of them are read. A failed conversion, such as a DBNull
                        // Procent, therefore returns null rather than a half-filled CTarifa.
                        CTarifa NewTarifa = new CTarifa();
                        if (oSqlDataReader.HasRows == true)
                        {
                            oSqlDataReader.Read();
                            NewTarifa.Tarifa = oSqlDataReader["Tarifa"].ToString().Trim();
                            NewTarifa.TarifaIme = oSqlDataReader["TarifaIme"].ToString().Trim();
                            // Convert.ToSingle turns a numeric Procent into a float. A DBNull here
                            // throws InvalidCastException, which the catch below handles.
                            NewTarifa.Procent = Convert.ToSingle(oSqlDataReader["Procent"]);
                            NewTarifa.Aktivna = oSqlDataReader["Aktivna"].ToString().Trim();
                            oTarifa = NewTarifa;
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message.ToString());
                    }
                    // Closing happens after the inner catch, so the reader is released whether the
                    // copy succeeded or failed. A failure inside ExecuteReader jumps to the outer
                    // catch, and then there is no reader to close.
                    if (oSqlDataReader.IsClosed == false)
                    {
                        oSqlDataReader.Close();
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message.ToString());
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
            }
            return (oTarifa);
        }

        /// <summary>
        /// Returns the row flagged "D", or null when there is none. The query has no ORDER BY, so
        /// if several rows carry "D", the one returned is whichever SQL Server yields first.
        /// </summary>
        public CTarifa FindAktivnaTarifa()
        {
            CTarifa oTarifa = null;
            try
            {
                //Creating Object
                SqlCommand oSqlCommand = new SqlCommand();
                //Connection
                oSqlCommand.Connection = m_conn;
                //SQL Command
                oSqlCommand.CommandText = "SELECT * FROM tblTarifa WHERE Aktivna=@Aktivna";
                //Parameters
                oSqlCommand.Parameters.Add("@Aktivna", SqlDbType.NChar, 1).Value = "D";
                try
                {
                    SqlDataReader oSqlDataReader;
                    oSqlDataReader = oSqlCommand.ExecuteReader();
                    try
                    {
                        // As in VratiTarifaPoSifra, oTarifa is set only after every field
                        // converts, so a DBNull Procent gives null rather than a partial object.
                        CTarifa NewTarifa = new CTarifa();
                        if (oSqlDataReader.HasRows == true)
                        {
                            oSqlDataReader.Read();
                            NewTarifa.Tarifa = oSqlDataReader["Tarifa"].ToString().Trim();
                            NewTarifa.TarifaIme = oSqlDataReader["TarifaIme"].ToString().Trim();
                            NewTarifa.Procent = Convert.ToSingle(oSqlDataReader["Procent"]);
                            oTarifa = NewTarifa;
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message.ToString());
                    }
                    // The reader is released here on both the success path and the error path,
                    // which keeps m_conn free for the next command.
                    if (oSqlDataReader.IsClosed == false)
                    {
                        oSqlDataReader.Close();
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message.ToString());
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
            }
            return (oTarifa);
        }
    }
}
