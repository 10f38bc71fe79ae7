/*
 * Reads account rows from tblZiroSmetka on m_conn inherited from CSQLConnection and maps each into
 * a CZiroSmetka. Every field is trimmed text except ZiroSmetka, and TipSmetka defaults to true
 * when NULL. FindAktivnaZiroSmetka returns the one row flagged active, or null, and
 * FindAllZiroSmetki returns every row as an ArrayList. Errors go to a message box and never
 * propagate.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;

namespace evveVio.Common
{
    /// <summary>
    /// Summary description for CVratiZiroSmetka.
    /// </summary>
    public class CVratiZiroSmetka : CSQLConnection
    {
        public CVratiZiroSmetka()
        {
        }

        /// <summary>
        /// Returns the first row whose Aktivna is 'D', or null when no row matches or any step
        /// throws.
        /// </summary>
        public CZiroSmetka FindAktivnaZiroSmetka()
        {
            CZiroSmetka Zir = null;
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = m_conn;
                // Unlike the other lookups, Aktivna is compared as stored, without UPPER, so
                // whether 'd' also matches depends on the column's collation.
                cmd.CommandText = "SELECT * FROM tblZiroSmetka WHERE Aktivna=@Aktivna";
                cmd.Parameters.Add("@Aktivna", SqlDbType.NChar, 1).Value = "D";

                try
                {
                    // An exception from ExecuteReader goes to the middle catch with no reader to
                    // close. Errors while copying go to the inner catch, and the reader is closed
                    // after it.
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                    try
                    {
                        CZiroSmetka ZP = new CZiroSmetka();
                        if (dr.HasRows)
                        {
                            dr.Read();
                            ZP.ZiroSmetkaID = dr["ZiroSmetkaID"].ToString().Trim();
                            ZP.ZiroSmetka = dr["ZiroSmetka"].ToString();
                            ZP.DeponentnaBanka = dr["DeponentnaBanka"].ToString().Trim();
                            ZP.IBAN = dr["IBAN"].ToString().Trim();
                            ZP.SWIFT = dr["SWIFT"].ToString().Trim();
                            // A NULL TipSmetka renders as empty text, which bypasses
                            // Convert.ToBoolean and yields true.
                            if (dr["TipSmetka"].ToString() != "")
                            {
                                ZP.TipSmetka = Convert.ToBoolean(dr["TipSmetka"]);
                            }
                            else
                            {
                                ZP.TipSmetka = true;
                            }

                            // Assigned only after every field is set, so a failing column read
                            // leaves Zir null.
                            Zir = ZP;
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message.ToString());
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
            return Zir;
        }

        /// <summary>
        /// Collects every row, in ZiroSmetkaID order, as CZiroSmetka items. With no rows the list
        /// comes back empty, never null.
        /// </summary>
        public ArrayList FindAllZiroSmetki()
        {
            ArrayList alZiroSmetka = new ArrayList();

            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblZiroSmetka ORDER BY ZiroSmetkaID";

                try
                {
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                    try
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // A new object per row, so list entries never share state.
                                CZiroSmetka ZP = new CZiroSmetka();
                                ZP.ZiroSmetkaID = dr["ZiroSmetkaID"].ToString().Trim();
                                ZP.ZiroSmetka = dr["ZiroSmetka"].ToString();
                                ZP.DeponentnaBanka = dr["DeponentnaBanka"].ToString().Trim();
                                ZP.IBAN = dr["IBAN"].ToString().Trim();
                                ZP.SWIFT = dr["SWIFT"].ToString().Trim();
                                if (dr["TipSmetka"].ToString() != "")
                                {
                                    ZP.TipSmetka = Convert.ToBoolean(dr["TipSmetka"]);
                                }
                                else
                                {
                                    ZP.TipSmetka = true;
                                }

                                alZiroSmetka.Add(ZP);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Shows exc.ToString(), stack trace included, rather than just the
                        // message. Rows added before the failure stay in the returned list.
                        MessageBox.Show(exc.ToString());
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            return alZiroSmetka;
        }
    }   
}
