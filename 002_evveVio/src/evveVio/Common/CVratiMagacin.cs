/*
 * Provides warehouse lookups over the inherited connection m_conn. Two lookups fill a
 * Magacin.CMagacin, one by numeric ID and one by warehouse code. A third method returns the
 * highest MagacinID. Each lookup has three outcomes: when the input is blank or no row matches, a
 * new CMagacin with its default values is returned; when a row matches, the CMagacin is filled
 * from that row; when any step throws, the error is shown and null is returned. Both lookups bind
 * their string input to an Int parameter. The text therefore has to convert to an integer when the
 * command runs, or the lookup returns null. The highest-ID method returns 0 when the table is
 * empty or when the read fails.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

    namespace evveVio.Common
    {
        public class CVratiMagacin:SQLConnection.CSQLConnection   
        {
            public CVratiMagacin()
            {
            }
            #region Methods CVratiMagacin
            public Magacin.CMagacin FindMagacinPoID(string sMagacinID)
            {
                Magacin.CMagacin cNajdiMagacin = new Magacin.CMagacin();
                // sMagacinID must not be null. A blank ID returns an empty CMagacin without
                // querying.
                if (sMagacinID.Trim().Length != 0)
                {
                    try
                    {
                        SqlCommand lcmd = new SqlCommand();
                        lcmd.Connection = m_conn;
                        lcmd.CommandText = "SELECT * FROM tblMagacin WHERE MagacinID = @MagacinID";
                        // The string is stored in an Int parameter and converted when the command
                        // executes. For example, "12" finds ID 12, while "A1" throws and the
                        // lookup returns null.
                        lcmd.Parameters.Add("@MagacinID", SqlDbType.Int, 4).Value = sMagacinID;
                        try
                        {
                            SqlDataReader reader = lcmd.ExecuteReader();
                            try
                            {
                                if (reader.HasRows)
                                {
                                    reader.Read();
                                    // A NULL MagacinID makes Convert.ToInt32 throw, and the result
                                    // becomes null.
                                    cNajdiMagacin.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                    // The Magacin column holds the warehouse code and Ime holds
                                    // its name.
                                    cNajdiMagacin.MagacinSifra = reader["Magacin"].ToString().Trim();
                                    cNajdiMagacin.MagacinIme = reader["Ime"].ToString().Trim();
                                    cNajdiMagacin.MagacinAdresa = reader["Adresa"].ToString().Trim();
                                    cNajdiMagacin.MagacinGrad = reader["Grad"].ToString().Trim();
                                    cNajdiMagacin.MagacinTelefon = reader["Telefon"].ToString().Trim();
                                    // The Telefax column is stored in MagacinFax.
                                    cNajdiMagacin.MagacinFax = reader["Telefax"].ToString().Trim();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message.ToString());
                                // The partly filled object is discarded, so callers never receive
                                // half a record.
                                cNajdiMagacin = null;
                            }
                            if (!reader.IsClosed)
                            {
                                reader.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                            cNajdiMagacin = null;
                        }
                    }
                    catch (Exception _ex)
                    {
                        MessageBox.Show(_ex.Message.ToString());
                        cNajdiMagacin = null;
                    }
                }
                return cNajdiMagacin;
            }

            /// <summary>
            /// Same flow and same three outcomes as the ID lookup, but it matches on the Magacin
            /// code column instead of MagacinID.
            /// </summary>
            public Magacin.CMagacin FindMagacinPoOznaka(string sMagacin)
            {
                Magacin.CMagacin cNajdiMagacin = new Magacin.CMagacin();
                // sMagacin must not be null. Blank text returns an empty CMagacin without
                // querying.
                if (sMagacin.Trim().Length != 0)
                {
                    try
                    {
                        SqlCommand lcmd = new SqlCommand();
                        lcmd.Connection = m_conn;
                        lcmd.CommandText = "SELECT * FROM tblMagacin WHERE Magacin = @Magacin";
                        // The code is bound as Int, so only numeric text converts. For example,
                        // "3" is compared as the integer 3, while non-numeric text throws and the
                        // lookup returns null.
                        lcmd.Parameters.Add("@Magacin", SqlDbType.Int, 4).Value = sMagacin;
                        try
                        {
                            SqlDataReader reader = lcmd.ExecuteReader();
                            try
                            {
                                if (reader.HasRows)
                                {
                                    reader.Read();
                                    cNajdiMagacin.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                    cNajdiMagacin.MagacinSifra = reader["Magacin"].ToString().Trim();
                                    cNajdiMagacin.MagacinIme = reader["Ime"].ToString().Trim();
                                    cNajdiMagacin.MagacinAdresa = reader["Adresa"].ToString().Trim();
                                    cNajdiMagacin.MagacinGrad = reader["Grad"].ToString().Trim();
                                    cNajdiMagacin.MagacinTelefon = reader["Telefon"].ToString().Trim();
                                    cNajdiMagacin.MagacinFax = reader["Telefax"].ToString().Trim();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message.ToString());
                                cNajdiMagacin = null;
                            }
                            if (!reader.IsClosed)
                            {
                                reader.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                            cNajdiMagacin = null;
                        }
                    }
                    catch (Exception _ex)
                    {
                        MessageBox.Show(_ex.Message.ToString());
                        cNajdiMagacin = null;
                    }
                }
                return cNajdiMagacin;
            }
            /// <summary>
            /// Returns the largest MagacinID by reading every ID in ascending order and keeping the
            /// last one. For example, IDs 1, 2 and 5 give 5. The method returns 0 when the table is
            /// empty or when the read fails.
            /// </summary>
            public int VratiLastMagacinID()
            {
                int LastMagacin=0;
                try
                {
                    SqlCommand lcmd = new SqlCommand();
                    lcmd.Connection = m_conn;
                    lcmd.CommandText = "SELECT MagacinID FROM tblMagacin ORDER BY MagacinID";
                    try
                    {
                        SqlDataReader reader = lcmd.ExecuteReader();
                        try
                        {
                            if (reader.HasRows)
                            {
                                // The highest ID is copied into the result only after the loop
                                // finishes, so a read error during the loop still returns 0.
                                int _LastMagacin=0;
                                while (reader.Read())
                                {
                                  _LastMagacin = Convert.ToInt32(reader["MagacinID"]);
                                }
                                LastMagacin = _LastMagacin;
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
                        // Both outer catches show the full exception text, while the inner catch
                        // shows only the message.
                        MessageBox.Show(ex.ToString());
                    }
                }
                catch (Exception _ex)
                {
                    MessageBox.Show(_ex.ToString());
                }
                return LastMagacin;
            }
            #endregion
    }
}
