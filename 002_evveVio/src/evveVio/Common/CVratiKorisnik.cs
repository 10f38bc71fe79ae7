/*
 * Reads the owner record from tblKorisnik into a CKorisnik, with two overloads. The first uses the
 * inherited connection m_conn. The second opens its own connection from a given connection string,
 * then closes and disposes it. The query has no filter, so only the first row returned is used.
 * Both overloads return null when the table is empty or when any step fails, and they show the
 * error in a message box. The overloads differ in two ways. Only the string overload reads
 * KorisnikID, from the "Korisnik" column. Its outer catch shows the full exception text, where the
 * first overload shows only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.Accounting;

namespace evveVio.Common
{
    public class CVratiKorisnik:SQLConnection.CSQLConnection
    {
        public CVratiKorisnik()
        {
        }
        #region Metods CVratiKorisnik
        public CKorisnik FindKorisnik() 
        {
            // Stays null unless a row has been read into the result.
            CKorisnik ckorisnik = null;
            try
            {
                SqlCommand lcmd = new SqlCommand();
                lcmd.Connection = m_conn;
                lcmd.CommandText = "SELECT * FROM tblKorisnik";
                try
                {
                    SqlDataReader reader = lcmd.ExecuteReader();
                    try
                    {
                        // The object is created before the row check, but it is given to ckorisnik
                        // only when a row is read. An empty table therefore returns null, not an
                        // empty object.
                        CKorisnik CKorisnik = new CKorisnik();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            CKorisnik.Ime = reader["Ime"].ToString().Trim();
                            CKorisnik.DanocenBroj = reader["DanocenBroj"].ToString().Trim();
                            CKorisnik.Adresa = reader["Adresa"].ToString().Trim();
                            CKorisnik.Mesto = reader["Mesto"].ToString().Trim();
                            CKorisnik.PostenskiBroj = reader["PostenskiBroj"].ToString().Trim();
                            CKorisnik.Opstina = reader["Opstina"].ToString().Trim();
                            CKorisnik.Telefon = reader["Telefon"].ToString().Trim();
                            CKorisnik.Telefax = reader["Telefax"].ToString().Trim();
                            // The Email column maps to the lowercase email member.
                            CKorisnik.email = reader["Email"].ToString().Trim();
                            CKorisnik.URL = reader["URL"].ToString().Trim();
                            // The NadlezenSud column is stored in OsnovenSud.
                            CKorisnik.OsnovenSud =reader["NadlezenSud"].ToString().Trim();
                            ckorisnik=CKorisnik;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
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
            return ckorisnik;
        }
        /// <summary>
        /// Works without the inherited m_conn, so it can read the owner record from any database
        /// the connection string reaches.
        /// </summary>
        public CKorisnik FindKorisnik(string connString) 
        {
            CKorisnik ckorisnik = null;
                // The connection is created outside the try block, so a malformed connection
                // string throws from the constructor to the caller. It is not shown in a message
                // box.
                System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(connString);
                System.Data.SqlClient.SqlCommand lcmd = sqlConnection1.CreateCommand();
                lcmd.Connection = sqlConnection1;
                lcmd.CommandText = "SELECT * FROM tblKorisnik";
                try
                {
                    // Open is inside the try block, so an unreachable server is reported in a
                    // message box and the method returns null.
                    sqlConnection1.Open();
                    SqlDataReader reader = lcmd.ExecuteReader();
                    try
                    {
                        CKorisnik CKorisnik = new CKorisnik();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            // Only this overload fills KorisnikID. The m_conn overload leaves it
                            // at its default.
                            CKorisnik.KorisnikID = reader["Korisnik"].ToString().Trim();
                            CKorisnik.Ime = reader["Ime"].ToString().Trim();
                            CKorisnik.DanocenBroj = reader["DanocenBroj"].ToString().Trim();
                            CKorisnik.Adresa = reader["Adresa"].ToString().Trim();
                            CKorisnik.Mesto = reader["Mesto"].ToString().Trim();
                            CKorisnik.PostenskiBroj = reader["PostenskiBroj"].ToString().Trim();
                            CKorisnik.Opstina = reader["Opstina"].ToString().Trim();
                            CKorisnik.Telefon = reader["Telefon"].ToString().Trim();
                            CKorisnik.Telefax = reader["Telefax"].ToString().Trim();
                            CKorisnik.email = reader["Email"].ToString().Trim();
                            CKorisnik.URL = reader["URL"].ToString().Trim();
                            CKorisnik.OsnovenSud = reader["NadlezenSud"].ToString().Trim();
                            ckorisnik = CKorisnik;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Shows ex.ToString(), which includes the stack trace, not only the message.
                    MessageBox.Show(ex.ToString());
                }
                // Closes the connection only if it was opened. After a failed Open the state is
                // not Open, so this is skipped.
                if (sqlConnection1.State == System.Data.ConnectionState.Open)
                {
                    sqlConnection1.Close();
                }
                // Disposal also runs after a caught failure, because every exception from Open
                // onward is handled above.
                lcmd.Dispose();
                sqlConnection1.Dispose();
            return ckorisnik;
        }
        #endregion
    }
}
