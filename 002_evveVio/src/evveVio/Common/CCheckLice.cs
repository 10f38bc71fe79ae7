/*
 * Looks up a person code in tblLice, ignoring case, and returns the stored LiceIme in the Opis
 * field of a CSuccesfullNajde. When a row is found, Najde is set to true. When the input is blank,
 * the method returns a new result object without querying. Every exception is caught, shown in a
 * message box, and recorded by setting Successful to false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Accounting;

namespace evveVio.Common
{
    public class CCheckLice:SQLConnection.CSQLConnection,IDisposable 
    {
        public CCheckLice()
        {
        }
        #region Metods CCheckLice
        public CSuccesfullNajde FindLice(string sLice) 
        {
            CSuccesfullNajde cfind = new CSuccesfullNajde();
            // sLice must not be null. Trim is used only for this blank check, not for the value
            // that is sent.
            if (sLice.Trim().Length!=0)
            {
                try
                {
                    SqlCommand lcmd = new SqlCommand();
                    lcmd.Connection = m_conn;
                    lcmd.CommandText = "SELECT * FROM tblLice WHERE UPPER(Lice) = @Lice";
                    // Size 2 truncates the sent string, so only the first two characters of the
                    // uppercased input are compared. For example, "abc" is sent as "AB".
                    lcmd.Parameters.Add(new SqlParameter("@Lice", System.Data.SqlDbType.NChar,2));
                    // The input is not trimmed. For example, " a" is sent as " A", and that fails
                    // to match a stored "A".
                    lcmd.Parameters["@Lice"].Value = sLice.ToUpper();
                    try
                    {
                        SqlDataReader reader = lcmd.ExecuteReader();
                        try
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                // LiceIme is returned untrimmed, unlike the fields in the other
                                // lookups.
                                cfind.Opis = reader["LiceIme"].ToString();
                                cfind.Najde =true;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                            cfind.Successful=false;
                        }
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        cfind.Successful=false;
                    }
                }
                catch (Exception _ex)
                {
                    MessageBox.Show(_ex.Message.ToString());
                    cfind.Successful = false;
                }
            }
            return cfind;
        }
        #endregion
        #region IDisposable

        public void Dispose()
        {
        }
        #endregion
    }
}
