/*
 * Writes room categories to tblKategorijaNaSobi and reads the whole table back as CKategorija
 * objects. CDBKategorija saves one category as an update or insert inside a transaction. It can
 * also bulk-insert a collection, skipping codes that already exist. CDBCCollKategorija fills an
 * ArrayList ordered by code. Both classes use the inherited m_conn connection, except the
 * RefreshDBColl overload that takes a connection string and manages its own. Errors are shown in
 * message boxes and are not thrown to callers.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace evmeTor
{
    #region DBKategorija
    public class CDBKategorija : CSQLConnection, IDBKategorija, IDisposable
    {
        public CDBKategorija()
        {
        }

        /// <summary>
        /// A null code or description is stored as an empty string. Both parameters are added up
        /// front because the same command object is reused for the later UPDATE or INSERT, and that
        /// statement needs the description too.
        /// </summary>
        public bool SaveKategorija(IKategorija Kategorija)
        {
            bool ret = true;

            #region code
            try
            {
                SqlCommand cSql = new SqlCommand();
                cSql.Connection = m_conn;

                cSql.CommandText = "SELECT * FROM tblKategorijaNaSobi WHERE Kategorija = @Kategorija ";
                cSql.Parameters.AddWithValue("@Kategorija", Kategorija.Kategorija ?? "");
                cSql.Parameters.AddWithValue("@KategorijaOpis", Kategorija.KategorijaOpis ?? "");


                // The existence check runs outside the transaction. The reader has to be closed in
                // both branches before the same connection can run the write.
                SqlDataReader reader = cSql.ExecuteReader();

                if (reader.HasRows)
                {
                    reader.Close();
                    cSql.CommandText = "UPDATE tblKategorijaNaSobi SET KategorijaOpis = @KategorijaOpis"
                    + " WHERE Kategorija = @Kategorija ";
                }
                else
                {
                    reader.Close();
                    cSql.CommandText = "INSERT INTO tblKategorijaNaSobi (Kategorija,KategorijaOpis) VALUES ("
                        + "@Kategorija, @KategorijaOpis) ";
                }

                // The transaction wraps only the single UPDATE or INSERT. Example: saving code A1
                // when a row A1 exists changes only its description; when no such row exists, a
                // new row is inserted.
                SqlTransaction trans = m_conn.BeginTransaction();
                cSql.Transaction = trans;
                try
                {
                    // A failure here is rolled back, shown in a message box and reported back
                    // by setting ret to false.
                    cSql.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception exep)
                {
                    trans.Rollback();
                    System.Windows.Forms.MessageBox.Show(exep.Message.ToString());
                    ret = false;
                }
                trans = null;
            }
            catch (Exception exec)
            {
                System.Windows.Forms.MessageBox.Show(exec.Message.ToString());
                ret = false;
            }
            #endregion code

            return ret;
        }

        /// <summary>
        /// Adds every category in the collection within one transaction. The SQL inserts a row only
        /// when no row with that code exists, so existing codes are left unchanged rather than
        /// updated or rejected. The method returns nothing, so a caller cannot tell whether
        /// anything was written.
        /// </summary>
        public void InsertKategorija(CCollKategorija collKategorija)
        {
            #region code
            try
            {
                SqlTransaction trans = m_conn.BeginTransaction();
                // A failure inside this loop rolls back the transaction and then goes to the
                // outer catch.
                try
                {
                foreach (CKategorija kategorija in collKategorija)
                {
                    // A new command per item keeps each item's parameters separate. Each command
                    // is bound to the shared transaction.
                    SqlCommand cSql = new SqlCommand();
                    cSql.Connection = m_conn;
                    cSql.Transaction = trans;
                    cSql.CommandText = "if "
                        + " (SELECT count (tblKategorijaNaSobi.Kategorija) FROM tblKategorijaNaSobi "
                        + "WHERE tblKategorijaNaSobi.Kategorija=@Kategorija"
                        + ") = 0 INSERT INTO tblKategorijaNaSobi ( Kategorija, KategorijaOpis) "
                        + "VALUES (@Kategorija, @KategorijaOpis) ";
                    cSql.Parameters.AddWithValue("@Kategorija", kategorija.Kategorija ?? "");
                    cSql.Parameters.AddWithValue("@KategorijaOpis", kategorija.KategorijaOpis ?? "");

                    cSql.ExecuteNonQuery();
                }
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }

                // Reached only when every item ran. A commit failure is rolled back and shown
                // here. A loop failure has already been rolled back and is shown by the outer
                // catch with its full exception text.
                try
                {
                    trans.Commit();
                }
                catch (Exception excom)
                {
                    trans.Rollback();
                    System.Windows.Forms.MessageBox.Show(excom.Message.ToString());
                }
                trans = null;
            }
            catch (Exception exsav)
            {
                System.Windows.Forms.MessageBox.Show(exsav.ToString());
            }
            #endregion //code
        }

        public void Dispose()
        {
        }
    }
    #endregion //DBKategorija

    #region CWDBCCollKategorija - filterColl
    /// <summary>
    /// Caches the whole category table in an ArrayList exposed by GetKategorija. That list is null
    /// until a RefreshDBColl overload has run.
    /// </summary>
    public class CDBCCollKategorija : CSQLConnection, IDisposable
    {
        #region Fields
        ArrayList m_al;
        int m_NoOfElements;
        #endregion //Fields
        #region Constructors
        public CDBCCollKategorija()
        {
            #region code
            #endregion //code
        }
        #endregion //Constructors

        #region Methods
        public void RefreshDBColl()
        {
            #region code
            // A fresh list replaces the old one on every call. A failed read therefore leaves an
            // empty or partly filled list, not the previous contents.
            m_al = new ArrayList();

            try
            {
                SqlCommand cSql = new SqlCommand();
                cSql.Connection = m_conn;

                // Ordered by code, so the list and any view built from it are sorted by
                // Kategorija.
                cSql.CommandText = "SELECT * FROM tblKategorijaNaSobi ORDER BY Kategorija";
                try
                {
                    SqlDataReader reader = cSql.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CKategorija teskategorija = new CKategorija();
                                teskategorija.Kategorija = reader["Kategorija"].ToString().Trim();
                                teskategorija.KategorijaOpis = reader["KategorijaOpis"].ToString().Trim();
                                m_al.Add(teskategorija);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exRead)
                    {
                        MessageBox.Show(exRead.Message.ToString());
                    }
                    if (!(reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
                catch (Exception exExecExep)
                {
                    MessageBox.Show(exExecExep.ToString());
                }
            }
            catch (Exception exConnection)
            {
                MessageBox.Show(exConnection.ToString());
            }
            #endregion //code
        }

        /// <summary>
        /// Opens its own connection from connString instead of using m_conn. It closes and disposes
        /// that connection at the end, whether or not the read succeeded. An exception from opening
        /// is caught by the same handler as the query.
        /// </summary>
        public void RefreshDBColl(String connString)
        {
            #region code
            m_al = new ArrayList();

            SqlConnection conn = new SqlConnection(connString);
            SqlCommand cSql = conn.CreateCommand();
            cSql.Connection = conn;

            cSql.CommandText = "SELECT * FROM tblKategorijaNaSobi ORDER BY Kategorija";
            try
            {
                conn.Open();
                SqlDataReader reader = cSql.ExecuteReader();
                try
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            CKategorija cKategorija = new CKategorija();
                            cKategorija.Kategorija = reader["Kategorija"].ToString().Trim();
                            cKategorija.KategorijaOpis = reader["KategorijaOpis"].ToString().Trim();
                            m_al.Add(cKategorija);
                            m_NoOfElements++;
                        }
                    }
                }
                catch (Exception exread)
                {
                    MessageBox.Show(exread.Message.ToString());
                }
                if (!(reader.IsClosed))
                {
                    reader.Close();
                }
            }
            catch (Exception exsql)
            {
                MessageBox.Show(exsql.ToString());
            }

            // The connection is closed only if it was opened; disposal follows in every case.
            if (conn.State == System.Data.ConnectionState.Open)
            {
                conn.Close();
            }

            cSql.Dispose();
            conn.Dispose();
            #endregion //code
        }

        public void Dispose()
        {
        }

        #endregion //Methods

        #region Properties

        /// <summary>
        /// Returns the list built by the last refresh itself, not a copy, so changes made through
        /// it alter the cached list.
        /// </summary>
        public ArrayList GetKategorija
        {
            get
            {
                return this.m_al;
            }
        }
        #endregion //Properties


    }
    #endregion //CWDBCCollKategorija
}
