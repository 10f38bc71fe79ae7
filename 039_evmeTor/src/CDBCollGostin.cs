/*
 * Loads guest rows from the tblGostin table into an ArrayList of CGostin objects, either all rows
 * or only those whose GuestID, Ime or Prezime starts with a given prefix. Each loader replaces the
 * list, runs a SELECT, maps every column of each row onto a new CGostin, and shows any exception
 * in a MessageBox instead of throwing. Three loaders and one RefreshDBColl overload run on the
 * inherited m_conn. The other RefreshDBColl overload opens, closes and disposes its own connection
 * from a connection string. Callers run a loader first and then read the result through
 * GetKorisnik.
 */
using System;
using System.Collections;

using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace evmeTor
{
	/// <summary>
	/// Holds the result of the most recent load; it derives from CSQLConnection for m_conn and has
	/// a Dispose that does nothing.
	/// </summary>
	internal class CDBCollGostin : CSQLConnection, IDisposable
    {
        /// <summary>
        /// Result list of CGostin objects; null until a loader runs, then replaced by a new list at
        /// the start of every load, so results never merge across calls.
        /// </summary>
        ArrayList m_al;
        /// <summary>
        /// Incremented once per mapped row by every loader, but never reset because only m_al is
        /// recreated; after two loads of 5 rows each it holds 10.
        /// </summary>
        int m_NoOfElements;
		public CDBCollGostin()
		{
        }
        /// <summary>
        /// Loads every guest through the inherited m_conn; this method neither opens nor closes
        /// that connection, so it must already be usable.
        /// </summary>
        public void RefreshDBColl()
        {
            // The new list is assigned before any query runs, so a failed load leaves an empty
            // list rather than the previous results.
            m_al = new ArrayList();
            // Outer handler catches errors while building the command; the nested handlers below
            // cover execution and row mapping separately.
            try
            {
                SqlCommand cmd = new SqlCommand();
                //connection
                
                cmd.Connection = m_conn;
                
                // SELECT * is read by column name below, so the table must have every column read
                // in the loop or mapping fails for the first row.
                cmd.CommandText = "SELECT * FROM tblGostin";

                try
                {
                    // Any failure here (such as an unusable connection) jumps to the handler at
                    // the end of this try, which shows the full exception text.
                    SqlDataReader r = cmd.ExecuteReader();
                    try
                    {
                        // With no rows, the list stays empty.
                        if (r.HasRows)
                        {
                            while (r.Read())
                            {
                                CGostin g = new CGostin();
                                g.GuestID = r["GuestID"].ToString().Trim();
                                g.Ime = r["Ime"].ToString().Trim();
                                g.Prezime = r["Prezime"].ToString().Trim();
                                g.Adresa = r["Adresa"].ToString().Trim();
                                g.Mesto = r["Mesto"].ToString().Trim();
                                g.PostenskiBroj = r["PostenskiBroj"].ToString().Trim();
                                g.BrLicnaKarta = r["BrojLicnaKarta"].ToString().Trim();
                                g.Telefon = r["Telefon"].ToString().Trim();
                                g.BrPasos = r["BrojPasos"].ToString().Trim();
                                g.email = r["Email"].ToString().Trim();
                                g.CreditCard = r["CreditCard"].ToString().Trim();
                                // A database NULL becomes an empty string through ToString, so
                                // NULL or empty values get the fixed date below instead of a
                                // conversion error.
                                if (r["AvCreditCard"].ToString() != string.Empty)
                                    g.AvalibleCreditCard = Convert.ToDateTime(r["AvCreditCard"]);
                                else
                                    g.AvalibleCreditCard = System.Convert.ToDateTime("01.01.2001");
                                m_al.Add(g);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Shows only the message for errors while reading rows; the rows already
                        // added stay in m_al, so the list can be partial.
                        MessageBox.Show(ex.Message.ToString());
                    }
                    // Reached after a mapping error too, because the catch above swallows it; the
                    // reader is closed before m_conn can be used for another command.
                    if (!r.IsClosed)
                        r.Close();
                }//try
                catch (System.Exception e)
                {
                    // Shows the full exception, including its stack trace.
                    MessageBox.Show(e.ToString());
                }
            }
            catch (System.Exception ex)
            { 
                MessageBox.Show(ex.ToString());
            }
        }//end of refresh
        /// <summary>
        /// Same mapping as the overload above, but on a private connection built from connString,
        /// so it does not depend on m_conn.
        /// </summary>
        public void RefreshDBColl(string connString)
        {
            m_al = new ArrayList();

            SqlConnection conn = new SqlConnection(connString);

            // CreateCommand already binds the command to conn; the next line sets the same
            // connection again.
            SqlCommand cmd = conn.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT * FROM tblGostin";

            // A failure in Open, ExecuteReader or reader cleanup is caught here, so execution
            // always reaches the close and dispose steps below.
            try
            {
                //conection
                conn.Open();
                
                SqlDataReader r = cmd.ExecuteReader();
                try
                {
                    if (r.HasRows)
                    {
                        while (r.Read())
                        {
                            CGostin g = new CGostin();
                            g.GuestID = r["GuestID"].ToString().Trim();
                            g.Ime = r["Ime"].ToString().Trim();
                            g.Prezime = r["Prezime"].ToString().Trim();
                            g.Adresa = r["Adresa"].ToString().Trim();
                            g.Mesto = r["Mesto"].ToString().Trim();
                            g.PostenskiBroj = r["PostenskiBroj"].ToString().Trim();
                            g.BrLicnaKarta = r["BrojLicnaKarta"].ToString().Trim();
                            g.Telefon = r["Telefon"].ToString().Trim();
                            g.BrPasos = r["BrojPasos"].ToString().Trim();
                            g.email = r["Email"].ToString().Trim();
                            g.CreditCard = r["CreditCard"].ToString().Trim();
                            if (r["AvCreditCard"].ToString() != string.Empty)
                                g.AvalibleCreditCard = Convert.ToDateTime(r["AvCreditCard"]);
                            else
                                g.AvalibleCreditCard = System.Convert.ToDateTime("01.01.2001");
                            m_al.Add(g);
                            m_NoOfElements++;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                // Runs even after a row-mapping error, because that error is caught above.
                if (!r.IsClosed)
                    r.Close();
            }//try
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            // The state check skips Close when Open itself threw; when Open succeeded, the
            // connection is closed whether or not the query did.
            if (conn.State == System.Data.ConnectionState.Open)
                conn.Close();

            // Command and connection are released on every path, since no exception leaves the try
            // above.
            cmd.Dispose();
            conn.Dispose();
        }//refresh db
    
        /// <summary>
        /// Loads guests whose GuestID starts with znaciBroj, through m_conn; for example "12"
        /// matches "12" and "123" but not "512".
        /// </summary>
        public void FindGostinPoZnaciBroj(string znaciBroj)
        {
            m_al = new ArrayList();
            try
            {
                SqlCommand cmd = new SqlCommand();
                //connection

                cmd.Connection = m_conn;

                // The prefix is passed as a parameter and the wildcard is appended in SQL, so the
                // input is never pasted into the query text. Any % or _ in the input still acts as
                // a LIKE wildcard.
                cmd.CommandText = "SELECT * FROM tblGostin WHERE GuestID LIKE @znaciBroj + '%' ";
                // A null argument becomes an empty string, so the pattern is just '%' and every
                // row with a non-NULL GuestID is returned.
                cmd.Parameters.AddWithValue("@znaciBroj", (object)znaciBroj ?? string.Empty);

                try
                {
                    // Runs on the shared m_conn, so any other reader still open on it at this
                    // point makes this call fail into the handler below.
                    SqlDataReader r = cmd.ExecuteReader();
                    try
                    {
                        if (r.HasRows)
                        {
                            while (r.Read())
                            {
                                CGostin g = new CGostin();
                                g.GuestID = r["GuestID"].ToString().Trim();
                                g.Ime = r["Ime"].ToString().Trim();
                                g.Prezime = r["Prezime"].ToString().Trim();
                                g.Adresa = r["Adresa"].ToString().Trim();
                                g.Mesto = r["Mesto"].ToString().Trim();
                                g.PostenskiBroj = r["PostenskiBroj"].ToString().Trim();
                                g.BrLicnaKarta = r["BrojLicnaKarta"].ToString().Trim();
                                g.Telefon = r["Telefon"].ToString().Trim();
                                g.BrPasos = r["BrojPasos"].ToString().Trim();
                                g.email = r["Email"].ToString().Trim();
                                g.CreditCard = r["CreditCard"].ToString().Trim();
                                if (r["AvCreditCard"].ToString() != string.Empty)
                                    g.AvalibleCreditCard = Convert.ToDateTime(r["AvCreditCard"]);
                                else
                                    g.AvalibleCreditCard = System.Convert.ToDateTime("01.01.2001");
                                m_al.Add(g);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    // The reader is closed here rather than by a using block, so it is not closed
                    // if the reader cleanup itself throws.
                    if (!r.IsClosed)
                        r.Close();
                }//try
                catch (System.Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }//FindGostinPoZnaciBroj

        /// <summary>
        /// Same flow as FindGostinPoZnaciBroj but matches the start of Ime; "Ana" matches "Ana" and
        /// "Anastasija".
        /// </summary>
        public void FindGostinPoZnaciIme(string znaciIme)
        {
            m_al = new ArrayList();
            try
            {
                SqlCommand cmd = new SqlCommand();
                //connection

                cmd.Connection = m_conn;

                // Whether matching ignores case depends on the column's collation on the server,
                // not on this code.
                cmd.CommandText = "SELECT * FROM tblGostin WHERE Ime LIKE @znaciIme + '%' ";
                // Null turns into an empty prefix and so matches every non-NULL Ime.
                cmd.Parameters.AddWithValue("@znaciIme", (object)znaciIme ?? string.Empty);

                try
                {
                    SqlDataReader r = cmd.ExecuteReader();
                    try
                    {
                        if (r.HasRows)
                        {
                            while (r.Read())
                            {
                                CGostin g = new CGostin();
                                g.GuestID = r["GuestID"].ToString().Trim();
                                g.Ime = r["Ime"].ToString().Trim();
                                g.Prezime = r["Prezime"].ToString().Trim();
                                g.Adresa = r["Adresa"].ToString().Trim();
                                g.Mesto = r["Mesto"].ToString().Trim();
                                g.PostenskiBroj = r["PostenskiBroj"].ToString().Trim();
                                g.BrLicnaKarta = r["BrojLicnaKarta"].ToString().Trim();
                                g.Telefon = r["Telefon"].ToString().Trim();
                                g.BrPasos = r["BrojPasos"].ToString().Trim();
                                g.email = r["Email"].ToString().Trim();
                                g.CreditCard = r["CreditCard"].ToString().Trim();
                                if (r["AvCreditCard"].ToString() != string.Empty)
                                    g.AvalibleCreditCard = Convert.ToDateTime(r["AvCreditCard"]);
                                else
                                    g.AvalibleCreditCard = System.Convert.ToDateTime("01.01.2001");
                                m_al.Add(g);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!r.IsClosed)
                        r.Close();
                }//try
                catch (System.Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }//FindGostinPoZnaciIme

        /// <summary>
        /// Same flow as the two searches above, matching the start of Prezime.
        /// </summary>
        public void FindGostinPoZnaciPrezime(string znaciPrezime)
        {
            m_al = new ArrayList();
            try
            {
                SqlCommand cmd = new SqlCommand();
                //connection

                cmd.Connection = m_conn;

                cmd.CommandText = "SELECT * FROM tblGostin WHERE Prezime LIKE @znaciPrezime + '%' ";
                // As in the other searches, a null prefix selects every row with a non-NULL
                // Prezime.
                cmd.Parameters.AddWithValue("@znaciPrezime", (object)znaciPrezime ?? string.Empty);

                try
                {
                    // Errors from here on are shown, not thrown, so callers cannot tell a failed
                    // search from an empty one except by the message box.
                    SqlDataReader r = cmd.ExecuteReader();
                    try
                    {
                        if (r.HasRows)
                        {
                            while (r.Read())
                            {
                                CGostin g = new CGostin();
                                g.GuestID = r["GuestID"].ToString().Trim();
                                g.Ime = r["Ime"].ToString().Trim();
                                g.Prezime = r["Prezime"].ToString().Trim();
                                g.Adresa = r["Adresa"].ToString().Trim();
                                g.Mesto = r["Mesto"].ToString().Trim();
                                g.PostenskiBroj = r["PostenskiBroj"].ToString().Trim();
                                g.BrLicnaKarta = r["BrojLicnaKarta"].ToString().Trim();
                                g.Telefon = r["Telefon"].ToString().Trim();
                                g.BrPasos = r["BrojPasos"].ToString().Trim();
                                g.email = r["Email"].ToString().Trim();
                                g.CreditCard = r["CreditCard"].ToString().Trim();
                                if (r["AvCreditCard"].ToString() != string.Empty)
                                    g.AvalibleCreditCard = Convert.ToDateTime(r["AvCreditCard"]);
                                else
                                    g.AvalibleCreditCard = System.Convert.ToDateTime("01.01.2001");
                                m_al.Add(g);
                                // Adds to the same running count as every other loader.
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!r.IsClosed)
                        r.Close();
                }//try
                catch (System.Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }//FindGostinPoZnaciPrezime

        /// <summary>
        /// Returns the current list object itself, not a copy. It is null if no loader has run, and
        /// a later load replaces it, so a list read earlier keeps the old results.
        /// </summary>
        public ArrayList GetKorisnik
        {
            get { return m_al; }
        }
        #region IDisposable Members

        /// <summary>
        /// Releases nothing; the RefreshDBColl(string) overload disposes its own connection, and
        /// this class does not dispose m_conn.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
