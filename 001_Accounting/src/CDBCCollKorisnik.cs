/*
 * Loads every row of tblKorisnik into a list of CKorisnik objects over the connection inherited
 * from CSQLConnection. RefreshDBColl rebuilds the list from scratch. GetKorisnik hands out that
 * list by reference, and CurrentKorisnik picks its first entry, so both only reflect the latest
 * refresh. Failures are shown in message boxes rather than thrown, and any rows read before the
 * error stay in the list.
 */
namespace Accounting
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Collections;
    using evveVio.SQLConnection;


    internal class CDBCCollKorisnik : CSQLConnection , IDisposable
    {
        private ArrayList m_al;
        private int m_NoOfElements;

        public CDBCCollKorisnik()
        {
            
        }

        public void RefreshDBColl()
        {
            // A new list on each call means a list handed out earlier by GetKorisnik keeps its old
            // contents.
            m_al = new ArrayList();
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
                        if ((myReader.HasRows)) 
                        {
                            while(myReader.Read())
                            {
                                CKorisnik Korisnik = new CKorisnik();
                                // Each column goes through ToString and Trim, so a DBNull value
                                // becomes an empty string. The NadlezenSud column fills
                                // OsnovenSud, and Email fills the lower-case email property.
                                Korisnik.KorisnikID = (myReader["Korisnik"].ToString()).Trim();
                                Korisnik.Ime = (myReader["Ime"].ToString()).Trim();
                                Korisnik.DanocenBroj  = (myReader["DanocenBroj"].ToString()).Trim();
                                Korisnik.Adresa = (myReader["Adresa"].ToString()).Trim();
                                Korisnik.Mesto = (myReader["Mesto"].ToString()).Trim();
                                Korisnik.PostenskiBroj =( myReader["PostenskiBroj"].ToString()).Trim();
                                Korisnik.Opstina= (myReader["Opstina"].ToString()).Trim();
                                Korisnik.Telefon = (myReader["Telefon"].ToString()).Trim();
                                Korisnik.Telefax = (myReader["Telefax"].ToString()).Trim();
                                Korisnik.email = (myReader["Email"].ToString()).Trim();
                                Korisnik.URL = (myReader["URL"].ToString()).Trim();
                                Korisnik.OsnovenSud = (myReader["NadlezenSud"].ToString()).Trim();
                                m_al.Add(Korisnik);
                                m_NoOfElements++;
                            }
                        }

                    }
                    catch ( Exception e )
                    {
                        MessageBox.Show( e.Message.ToString() );
                    }
                    // The reader is closed here so the connection is free for the next command. If
                    // ExecuteReader itself throws, control jumps to the outer handler and there is
                    // no reader to close.
                    if(!myReader.IsClosed)
                    {
                        myReader.Close();
                    }
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.ToString());    
                }
                

            }
            catch(Exception e)
            {
                MessageBox.Show( e.ToString() );
            }
        }
        public ArrayList GetKorisnik
        {
            get
            {
                // Null until RefreshDBColl has run at least once.
                return (m_al);
            }
        }
        public CKorisnik CurrentKorisnik
        {
            get
            {
                // This is the first row in the order the server returned it, since the query has
                // no ORDER BY; an empty or null list makes this throw.
                return ( (CKorisnik)m_al[0] );
            }
        }

        public void Dispose()
        {
        }
    }
}
