/*
 * Reads the first customer row of tblKorisnik and returns it as a CKorisnik, or null when the
 * table is empty or a database step fails. The parameterless overload uses the connection
 * inherited from CSQLConnection. The string overload opens, closes and disposes a connection of
 * its own, so it needs no prior setup of the base class. Both build the result in a temporary
 * object and publish it only after every column has been read, so a failure part-way never returns
 * a half-filled record.
 */
namespace Accounting
{
	using System;
	using System.Data.SqlClient;
	using System.Windows.Forms;
    using evveVio.SQLConnection;


	public class CVratiKorisnik : CSQLConnection
	{
        public CVratiKorisnik()
        {

        }

        public CKorisnik FindKorisnik()
        {
            // Stays null unless the final assignment in the row block is reached; each error path
            // only shows a message.
            CKorisnik Korisnik = null;
            try
            {
                SqlCommand m_cmd = new SqlCommand();
                m_cmd.Connection = m_conn;
                m_cmd.CommandText = "SELECT * FROM tblKorisnik";

                try
                {
                    SqlDataReader myReader = m_cmd.ExecuteReader();
    
                    try
                    {
                        CKorisnik tmpKorisnik = new CKorisnik();
                        // HasRows guarantees that the first Read succeeds, so its result is not
                        // checked. Any further rows are ignored, and without an ORDER BY the
                        // server decides which row comes first.
                        if ((myReader.HasRows)) 
                        {
                            myReader.Read();
                            // Uses the same column mapping as CDBCCollKorisnik: trimmed ToString
                            // values, with NadlezenSud going into OsnovenSud.
                            tmpKorisnik.KorisnikID = (myReader["Korisnik"].ToString()).Trim();
                            tmpKorisnik.Ime = (myReader["Ime"].ToString()).Trim();
                            tmpKorisnik.DanocenBroj  = (myReader["DanocenBroj"].ToString()).Trim();
                            tmpKorisnik.Adresa = (myReader["Adresa"].ToString()).Trim();
                            tmpKorisnik.Mesto = (myReader["Mesto"].ToString()).Trim();
                            tmpKorisnik.PostenskiBroj =( myReader["PostenskiBroj"].ToString()).Trim();
                            tmpKorisnik.Opstina= (myReader["Opstina"].ToString()).Trim();
                            tmpKorisnik.Telefon = (myReader["Telefon"].ToString()).Trim();
                            tmpKorisnik.Telefax = (myReader["Telefax"].ToString()).Trim();
                            tmpKorisnik.email = (myReader["Email"].ToString()).Trim();
                            tmpKorisnik.URL = (myReader["URL"].ToString()).Trim();
                            tmpKorisnik.OsnovenSud = (myReader["NadlezenSud"].ToString()).Trim();
                            Korisnik = tmpKorisnik;
                        }

                    }
                    catch ( Exception ex )
                    {
                        MessageBox.Show( ex.Message.ToString() );
                    }
    
                    // Closing the reader frees the shared connection for the caller's next
                    // command.
                    if (!(myReader.IsClosed))
                    {
                        myReader.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show( ex.Message.ToString() );
                }

                
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.Message.ToString() );
            }
            return (Korisnik);
        }

        public CKorisnik FindKorisnik(string connString)
        {
            CKorisnik Korisnik = null;
            // The connection and command are built outside the try, so a malformed connection
            // string throws to the caller instead of being shown in a message box.
            SqlConnection tmpConn = new SqlConnection(connString);
            SqlCommand m_cmd = tmpConn.CreateCommand();
            m_cmd.Connection = tmpConn ;
            m_cmd.CommandText = "SELECT * FROM tblKorisnik";
            
            try
            {
                // Open sits inside the try, so an unreachable server is reported in a message box
                // and the method returns null.
                tmpConn.Open();
                SqlDataReader myReader = m_cmd.ExecuteReader();

                try
                {
                    CKorisnik tmpKorisnik = new CKorisnik();
                    if ((myReader.HasRows)) 
                    {
                        myReader.Read();
                        tmpKorisnik.KorisnikID = (myReader["Korisnik"].ToString()).Trim();
                        tmpKorisnik.Ime = (myReader["Ime"].ToString()).Trim();
                        tmpKorisnik.DanocenBroj  = (myReader["DanocenBroj"].ToString()).Trim();
                        tmpKorisnik.Adresa = (myReader["Adresa"].ToString()).Trim();
                        tmpKorisnik.Mesto = (myReader["Mesto"].ToString()).Trim();
                        tmpKorisnik.PostenskiBroj =( myReader["PostenskiBroj"].ToString()).Trim();
                        tmpKorisnik.Opstina= (myReader["Opstina"].ToString()).Trim();
                        tmpKorisnik.Telefon = (myReader["Telefon"].ToString()).Trim();
                        tmpKorisnik.Telefax = (myReader["Telefax"].ToString()).Trim();
                        tmpKorisnik.email = (myReader["Email"].ToString()).Trim();
                        tmpKorisnik.URL = (myReader["URL"].ToString()).Trim();
                        tmpKorisnik.OsnovenSud = (myReader["NadlezenSud"].ToString()).Trim();
                        Korisnik = tmpKorisnik;
                    }
                    
                }
                catch ( Exception ex )
                {
                    MessageBox.Show( ex.Message.ToString() );
                }

                if (!(myReader.IsClosed))
                {
                    myReader.Close();
                }
            }
            catch(Exception ex)
            {
                // Unlike the inner handler, this shows the full exception text, stack trace
                // included.
                MessageBox.Show( ex.ToString() );
            }
            // The state check covers the case where Open failed and there is nothing to close; the
            // command and connection are disposed either way.
            if(tmpConn.State == System.Data.ConnectionState.Open)
            {
                tmpConn.Close();
            }
            m_cmd.Dispose();
            tmpConn.Dispose();
            return (Korisnik);
        }

    }
}
