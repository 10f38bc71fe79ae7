/*
 * Saves one IKorisnik to tblKorisnik as an insert or an update, chosen by whether a row with the
 * same Korisnik key already exists. One SqlCommand carries the existence query and then the write.
 * The @Korisnik parameter added for the query is therefore reused by the later statement, and
 * AddKorisnikParameters supplies only the other eleven. The write runs in a transaction on the
 * inherited connection, while the existence check runs before it, outside that transaction.
 */
namespace Accounting
{
	using System;
	using System.Data.SqlClient;
    using System.Windows.Forms;	
    using evveVio.SQLConnection;

	public class CDBKorisnik : CSQLConnection, IDisposable
	{
        public CDBKorisnik()
        {

        }

        /// <summary>
        /// Returns false when the existence check, the command setup or the write throws. A failed
        /// insert or update is rolled back and shown.
        /// </summary>
        public bool SaveKorisnik(IKorisnik Korisnik)
        {
            bool bRet = true;
            try
            {
                SqlCommand m_cmd = new SqlCommand();
                m_cmd.Connection = m_conn;

                // Only the key column is selected, because the reader is used only to test whether
                // a row exists.
                m_cmd.CommandText = "SELECT Korisnik FROM tblKorisnik WHERE Korisnik = @Korisnik";
                m_cmd.Parameters.AddWithValue("@Korisnik", ParamValue(Korisnik.KorisnikID));
                SqlDataReader Reader =  m_cmd.ExecuteReader();
    
                // Both branches close the reader before changing the command text, because by
                // default a SqlConnection cannot run the write while this reader stays open.
                if (Reader.HasRows)
                {
                    Reader.Close();
                    // Setting Korisnik to @Korisnik writes back the same value the WHERE clause
                    // matched, so the key never changes through this path.
                    m_cmd.CommandText = "UPDATE tblKorisnik SET Korisnik = @Korisnik ,Ime = @Ime, DanocenBroj = @DanocenBroj , Adresa = @Adresa" +
                                ",Mesto = @Mesto" +
                                ",  PostenskiBroj = @PostenskiBroj" + 
                                ", Opstina = @Opstina, Telefon = @Telefon" + 
                                ", Telefax = @Telefax, Email = @Email" +
                                ", URL = @URL, NadlezenSud = @NadlezenSud " +
                                " WHERE Korisnik = @Korisnik";
                    AddKorisnikParameters(m_cmd, Korisnik);

                }
                else
                {
                    Reader.Close();
                    // SQL Server binds these placeholders by name, so the order in which the
                    // parameters were added does not have to match this column list.
                    m_cmd.CommandText = "INSERT INTO tblKorisnik (Korisnik, Ime, DanocenBroj, Adresa, Mesto, PostenskiBroj, Opstina, Telefon, Telefax, Email, URL, NadlezenSud) VALUES ( " +
                                        "@Korisnik, " +
                                        "@Ime, " +
                                        "@DanocenBroj, " +
                                        "@Adresa, " +
                                        "@Mesto, " +
                                        "@PostenskiBroj, " +
                                        "@Opstina, " +
                                        "@Telefon, " +
                                        "@Telefax, " +
                                        "@Email, " +
                                        "@URL, " +
                                        "@NadlezenSud)";
                    AddKorisnikParameters(m_cmd, Korisnik);

                }
                // The transaction starts only after the command is fully built, so it covers just
                // the single insert or update statement.
                SqlTransaction MyTransaction = m_conn.BeginTransaction();
                m_cmd.Transaction = MyTransaction;
                try
                {
                    m_cmd.ExecuteNonQuery();
                    MyTransaction.Commit();
                }
                catch (Exception e)
                {
                    MyTransaction.Rollback();
                    MessageBox.Show( e.Message.ToString());
                    bRet = false;
                }
                MyTransaction = null;
  
            }
            catch(Exception e)
            {
                MessageBox.Show( e.Message.ToString());
                bRet = false;
            }

            return (bRet);
        }

        private static void AddKorisnikParameters(SqlCommand cmd, IKorisnik Korisnik)
        {
            cmd.Parameters.AddWithValue("@Ime", ParamValue(Korisnik.Ime));
            cmd.Parameters.AddWithValue("@DanocenBroj", ParamValue(Korisnik.DanocenBroj));
            cmd.Parameters.AddWithValue("@Adresa", ParamValue(Korisnik.Adresa));
            cmd.Parameters.AddWithValue("@Mesto", ParamValue(Korisnik.Mesto));
            cmd.Parameters.AddWithValue("@PostenskiBroj", ParamValue(Korisnik.PostenskiBroj));
            cmd.Parameters.AddWithValue("@Opstina", ParamValue(Korisnik.Opstina));
            cmd.Parameters.AddWithValue("@Telefon", ParamValue(Korisnik.Telefon));
            cmd.Parameters.AddWithValue("@Telefax", ParamValue(Korisnik.Telefax));
            cmd.Parameters.AddWithValue("@Email", ParamValue(Korisnik.email));
            cmd.Parameters.AddWithValue("@URL", ParamValue(Korisnik.URL));
            cmd.Parameters.AddWithValue("@NadlezenSud", ParamValue(Korisnik.OsnovenSud));
        }

        /// <summary>
        /// Turns a null property into an empty string, so an unset field is stored as blank text
        /// rather than passed as a null parameter value.
        /// </summary>
        private static object ParamValue(string value)
        {
            return (value ?? string.Empty);
        }

        public void Dispose()
        {
        }
    }
}
