/*
 * Looks up one row of tblZiroSmetka by its ZiroSmetkaID and copies it into a CZiroSmetka,
 * upper-casing both the column and the argument so the match ignores case. The query runs on
 * m_conn, inherited from CSQLConnection. Any error is shown in a message box instead of being
 * thrown, so callers always get an object back.
 */
using System;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;

namespace evveVio.Common
{
    /// <summary>
    /// Summary description for CCheckZiroSmetka.
    /// </summary>
    public class CCheckZiroSmetka : CSQLConnection, IDisposable
    {

        public CCheckZiroSmetka()
        {
        }

        /// <summary>
        /// Returns a fresh CZiroSmetka whose fields are filled only when a match exists. Blank
        /// input, no match and errors all return it unfilled, never null.
        /// </summary>
        public CZiroSmetka FindZiroSmetka(string sZiroSmetka)
        {
            CZiroSmetka Zir = new CZiroSmetka();

            if (sZiroSmetka.Trim().Length != 0)
            {
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.CommandText = "SELECT * FROM tblZiroSmetka WHERE UPPER(ZiroSmetkaID) = @ZiroSmetkaID";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ZiroSmetkaID", System.Data.SqlDbType.NChar, 2));
                    cmd.Parameters["@ZiroSmetkaID"].Value = sZiroSmetka.ToUpper();

                    // Errors from ExecuteReader land in this middle catch, and errors while
                    // copying columns land in the inner one. After an inner-catch error the reader
                    // is still closed below.
                    try
                    {
                        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                        try
                        {
                            if (dr.HasRows)
                            {
                                dr.Read();
                                Zir.ZiroSmetkaID = dr["ZiroSmetkaID"].ToString().Trim();
                                Zir.ZiroSmetka = dr["ZiroSmetka"].ToString();
                                Zir.DeponentnaBanka = dr["DeponentnaBanka"].ToString().Trim();
                                Zir.IBAN = dr["IBAN"].ToString().Trim();
                                Zir.SWIFT = dr["SWIFT"].ToString().Trim();
                                // A NULL TipSmetka reads back as empty text, so it takes the else
                                // branch and defaults to true instead of reaching
                                // Convert.ToBoolean.
                                if (dr["TipSmetka"].ToString() != "")
                                {
                                    Zir.TipSmetka = Convert.ToBoolean(dr["TipSmetka"]);
                                }
                                else
                                {
                                    Zir.TipSmetka = true;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message.ToString());
                        }
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message.ToString());
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString());
                }
            }
            return Zir;
        }

        public void Dispose()
        {
        }
    }
}
