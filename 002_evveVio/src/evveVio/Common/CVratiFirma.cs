/*
 * Looks up a row of tblKomintent by its Firma column, compared case-insensitively, in two forms.
 * FindFirma reports only whether a row exists and its Ime, while FindFirmaGeneralii copies the
 * whole row into a CKomintent or returns null. The static FindKomintent wraps the second for
 * callers that have no instance. All queries run on m_conn inherited from CSQLConnection, and each
 * catch shows the error in a message box instead of rethrowing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;

namespace evveVio.Common
{
    /// <summary>
    /// Summary description for CVratiFirma.
    /// </summary>
    public class CVratiFirma : CSQLConnection
    {
        public CVratiFirma()
        {
        }
        /// <summary>
        /// Builds a CSuccesfullNajde. Najde becomes true and Opis takes the Ime column only when a
        /// match is read, and any of the three catches sets Successful to false. A blank sFirma
        /// returns the object untouched.
        /// </summary>
        public CSuccesfullNajde FindFirma(string sFirma)
        {
            CSuccesfullNajde Komin = new CSuccesfullNajde();

            if (sFirma.Trim().Length != 0)
            {
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.CommandText = "SELECT * FROM tblKomintent WHERE UPPER(Firma) = @Firma";
                    // Typed as NChar of size 5; the value is upper-cased to meet UPPER(Firma) in
                    // the SQL.
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Firma", System.Data.SqlDbType.NChar, 5));
                    cmd.Parameters["@Firma"].Value = sFirma.ToUpper();

                    try
                    {
                        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                        // The inner try covers reading the row, and the reader is closed after it
                        // even when that fails. An exception from ExecuteReader skips straight to
                        // the middle catch, with no reader to close.
                        try
                        {
                            if (dr.HasRows)
                            {
                                dr.Read();
                                Komin.Opis = dr["Ime"].ToString();
                                Komin.Najde = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message.ToString());
                            Komin.Successful = false;
                        }
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        Komin.Successful = false;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString());
                    Komin.Successful = false;
                }
            }
            return Komin;

        }

        /// <summary>
        /// Returns a CKomintent filled from the first matching row. It returns null when firmaBroj
        /// is blank, nothing matches or any step throws.
        /// </summary>
        public CKomintent FindFirmaGeneralii(string firmaBroj)
        {
            CKomintent Komin = null;

            if (firmaBroj.Trim().Length != 0)
            {
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.CommandText = "SELECT * FROM tblKomintent WHERE UPPER(Firma) = @Firma";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Firma", System.Data.SqlDbType.NChar, 5));
                    cmd.Parameters["@Firma"].Value = firmaBroj.ToUpper();

                    try
                    {
                        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                        try
                        {
                            if (dr.HasRows)
                            {
                                dr.Read();
                                // The row is copied into a local object and only assigned to Komin
                                // after every column is read, so a failure partway leaves the
                                // result null.
                                CKomintent kom = new CKomintent();
                                
                                kom.Oznaka = dr["Oznaka"].ToString().Trim();
                                kom.Firma = dr["Firma"].ToString().Trim();
                                kom.Ime = dr["Ime"].ToString().Trim();
                                kom.Adresa = dr["Adresa"].ToString().Trim();
                                kom.Mesto = dr["Mesto"].ToString().Trim();
                                kom.PostenskiBroj = dr["PostenskiBroj"].ToString().Trim();
                                kom.Drzava = dr["Drzava"].ToString().Trim();
                                kom.ZiroSmetka = dr["ZiroSmetka"].ToString().Trim();
                                kom.DeponentnaBanka = dr["DeponentnaBanka"].ToString().Trim();
                                kom.Telefon = dr["Telefon"].ToString().Trim();
                                kom.Telefax = dr["Telefax"].ToString().Trim();
                                kom.Kontakt = dr["Kontakt"].ToString().Trim();
                                // Convert.ToBoolean on a NULL OdZemjata throws
                                // InvalidCastException. The catch below reports it and the method
                                // then returns null.
                                kom.OdZemjata = Convert.ToBoolean(dr["OdZemjata"]);
                                kom.Distributer = dr["Distributer"].ToString().Trim();

                                Komin = kom;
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
            }
            return Komin;
        }

        /// <summary>
        /// Creates a new CVratiFirma for each call and passes on FindFirmaGeneralii's result, null
        /// included.
        /// </summary>
        public static CKomintent FindKomintent(string firmaBroj)
        {
            CVratiFirma vKomintent = new CVratiFirma();
            return vKomintent.FindFirmaGeneralii(firmaBroj);
        }
    }
}
