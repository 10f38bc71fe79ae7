/*
 * Loads every row of tblValuta, sorted by the Valuta column, into a list of CValuti objects that
 * GetValuti hands out. RefreshDBColl runs the query on the inherited connection m_conn.
 * RefresDBColl opens its own connection from the given string, then closes and disposes it
 * afterwards. Both methods build the same objects from the same columns. Errors are shown in a
 * message box and are not thrown, so a caller always gets a list back, though it may be empty or
 * partial.
 */
using System;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
    /// <summary>
    /// Класа за обработка на валути
    /// </summary>
    public class CDBCCollValuti : CSQLConnection, IDisposable
    {
        /// <summary>
        /// Holds the rows from the most recent refresh. It is null until one of the refresh methods
        /// runs. Each refresh replaces it with a new list rather than clearing it, so a list handed
        /// out earlier by GetValuti keeps its old contents.
        /// </summary>
        System.Collections.ArrayList m_al;
        /// <summary>
        /// Goes up once for each row read and is never reset. After two refreshes of a five-row
        /// table it holds 10.
        /// </summary>
        int m_NoOfElements;

        public CDBCCollValuti()
        {
        }

        /// <summary>
        /// Освежува од бази на податоци
        /// </summary>
        public void RefreshDBColl()
        {
            // The list is replaced before the query runs. If the query fails, GetValuti returns an
            // empty list rather than the previous rows.
            m_al = new System.Collections.ArrayList();


            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblValuta ORDER BY Valuta";
                try
                {
                    SqlDataReader sqlreader = cmd.ExecuteReader();
                    try
                    {
                        if (sqlreader.HasRows)
                        {
                            while (sqlreader.Read())
                            {
                                CValuti Val = new CValuti();
                                
                                // DBNull.ToString() gives an empty string, so a NULL text column
                                // becomes "" here. Surrounding spaces are trimmed.
                                Val.Valuta = (string)sqlreader["Valuta"].ToString().Trim();
                                Val.ValutaIme = (string)sqlreader["Ime"].ToString().Trim();
                                Val.Drzava = (string)sqlreader["Drzava"].ToString().Trim();
                                // Kurs is converted directly rather than through text. A NULL Kurs
                                // makes Convert.ToSingle throw, which the inner catch reports.
                                // Reading then stops, and the list keeps the rows read before it.
                                Val.Kurs = Convert.ToSingle(sqlreader["Kurs"]);
                                Val.Aktivna = (string)sqlreader["Aktivna"].ToString().Trim();
                                m_al.Add(Val);
                                m_NoOfElements++;

                            }
                        }
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message.ToString());

                    }
                    finally
                    {
                        // The reader is closed even after a failed row, so the shared m_conn is
                        // free for later commands.
                        if (sqlreader.IsClosed == false)
                            sqlreader.Close();
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                }

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Освежува од бази на податоци со connection string
        /// </summary>
        /// <param name="connString"></param>
        public void RefresDBColl(string connString)
        {
            m_al = new System.Collections.ArrayList();
            // The connection is created before the try. A malformed connection string therefore
            // throws to the caller instead of reaching a message box.
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(connString);
            System.Data.SqlClient.SqlCommand command = connection.CreateCommand();
            command.Connection = connection;
            command.CommandText = "SELECT * FROM tblValuta ORDER BY Valuta";
            try
            {
                connection.Open();
                System.Data.SqlClient.SqlDataReader sqlreader = command.ExecuteReader();
                try
                {
                    if (sqlreader.HasRows)
                    {
                        while (sqlreader.Read())
                        {
                            CValuti Val = new CValuti();

                            Val.Valuta = (string)sqlreader["Valuta"].ToString().Trim();
                            Val.ValutaIme = (string)sqlreader["Ime"].ToString().Trim();
                            Val.Drzava = (string)sqlreader["Drzava"].ToString().Trim();
                            Val.Kurs = Convert.ToSingle(sqlreader["Kurs"]);
                            Val.Aktivna = (string)sqlreader["Aktivna"].ToString().Trim();
                            m_al.Add(Val);
                            m_NoOfElements++;

                        }
                    }

                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString());
                }
                finally
                {
                    if (sqlreader.IsClosed == false)
                        sqlreader.Close();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            // This runs after both catches, so the connection is closed whether reading succeeded
            // or failed.
            if (connection.State == System.Data.ConnectionState.Open)
                connection.Close();

            command.Dispose();
            connection.Dispose();
        }

        /// <summary>
        /// Листа од валути
        /// </summary>
        public System.Collections.ArrayList GetValuti
        {
            get
            {
                // Returns the stored list itself, not a copy. Changes the caller makes to it show
                // up here until the next refresh.
                return m_al;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
