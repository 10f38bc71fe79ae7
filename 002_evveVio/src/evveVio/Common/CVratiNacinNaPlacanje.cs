/*
 * Reads payment entries from tblPlacanje on m_conn inherited from CSQLConnection. It selects
 * either the row whose Aktivno column upper-cases to 'D' or the row matching a given Placanje
 * code. FindDefaultPlacanje and FindPlacanje answer with a CSuccesfullNajde holding one text value
 * plus found and failed flags. ReturnDefaultPlacanje runs the same query as FindDefaultPlacanje
 * but returns a CPlacanje or null. Every method shows errors in a message box and returns
 * normally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;

namespace evveVio.Common
{
	/// <summary>
	/// Summary description for CVratiNacinNaPlacanje.
	/// </summary>
	public class CVratiNacinNaPlacanje : CSQLConnection
	{
		public CVratiNacinNaPlacanje()
		{
		}
        /// <summary>
        /// Opis receives the Placanje column, not PlacanjeIme, so the result carries the code of
        /// the active entry. Najde is set only when a row is read, and any catch sets Successful to
        /// false.
        /// </summary>
        public CSuccesfullNajde FindDefaultPlacanje()
        {
            CSuccesfullNajde Plac = new CSuccesfullNajde();

            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblPlacanje WHERE UPPER(Aktivno) = @Aktivno";
                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Aktivno", System.Data.SqlDbType.NChar, 1));
                // The fixed value 'D' is compared with UPPER(Aktivno), so a stored 'd' matches as
                // well.
                cmd.Parameters["@Aktivno"].Value = "D";

                try
                {
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                    try
                    {
                        if (dr.HasRows)
                        {
                            // If more than one row is marked active, only the first one returned
                            // is used.
                            dr.Read();
                            Plac.Opis = dr["Placanje"].ToString();
                            Plac.Najde = true;
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message.ToString());
                        Plac.Successful = false;
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    Plac.Successful = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
                Plac.Successful = false;
            }
            return Plac;
        }

        /// <summary>
        /// Looks up a payment by code and puts its PlacanjeIme in Opis, so passing
        /// FindDefaultPlacanje's Opis here yields the name of the active entry. A blank sPlacanje
        /// skips the query and returns the untouched object.
        /// </summary>
        public CSuccesfullNajde FindPlacanje(string sPlacanje)
        {
            CSuccesfullNajde Plac = new CSuccesfullNajde();

            if (sPlacanje.Trim().Length != 0)
            {
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.CommandText = "SELECT * FROM tblPlacanje WHERE UPPER(Placanje) = @Placanje";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Placanje", System.Data.SqlDbType.NChar, 2));
                    // Upper-cased to meet UPPER(Placanje) and sent as NChar of size 2.
                    cmd.Parameters["@Placanje"].Value = sPlacanje.ToUpper();

                    try
                    {
                        System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                        try
                        {
                            if (dr.HasRows)
                            {
                                dr.Read();
                                Plac.Opis = dr["PlacanjeIme"].ToString();
                                Plac.Najde = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message.ToString());
                            Plac.Successful = false;
                        }
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        Plac.Successful = false;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString());
                    Plac.Successful = false;
                }
            }
            return Plac;
        }

        /// <summary>
        /// Returns a CPlacanje holding both Placanje and PlacanjeIme of the active row. It returns
        /// null when no row is active or any step throws.
        /// </summary>
        public CPlacanje ReturnDefaultPlacanje()
        {
            CPlacanje Plac = null;
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblPlacanje WHERE UPPER(Aktivno) = @Aktivno";
                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Aktivno", System.Data.SqlDbType.NChar, 1));
                cmd.Parameters["@Aktivno"].Value = "D";

                try
                {
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                    try
                    {
                        // Built up front but handed to Plac only after both columns are read, so
                        // failures and empty results leave the null return in place.
                        CPlacanje Placanj = new CPlacanje();
                        if (dr.HasRows)
                        {
                            dr.Read();
                            Placanj.Placanje = dr["Placanje"].ToString();
                            Placanj.PlacanjeIme = dr["PlacanjeIme"].ToString();
                            Plac = Placanj;
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message.ToString());
                    }
                    // Closed here whether or not the read succeeded; an exception from
                    // ExecuteReader goes to the middle catch instead.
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
            return Plac;

        }
    }
}
