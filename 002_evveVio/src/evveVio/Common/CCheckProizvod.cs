/*
 * Finds a product by its code, ignoring case, and returns a CProizvod. There are three outcomes.
 * When the input is blank or no row matches, a new CProizvod with its default values is returned.
 * When a row matches, the CProizvod is filled from that row. When any step throws, the error is
 * shown and null is returned, so callers must check for null before they use the result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Accounting;

namespace evveVio.Common
{
    public class CCheckProizvod:SQLConnection.CSQLConnection,IDisposable 
    {
        public CCheckProizvod()
        {
        }
        #region Metods CCheckProizvod
        public CProizvod FindProizvod(string sProizvod) 
        {
            CProizvod cnajde = new CProizvod();
            if (sProizvod.Trim().Length!=0)
            {
                try
                {
                    SqlCommand lcmd = new SqlCommand();
                    lcmd.Connection = m_conn;
                    lcmd.CommandText = "SELECT * FROM tblProizvod WHERE UPPER(ProizvodSifra) = @ProizvodSifra";
                    // The code is sent as nchar(13), so input longer than 13 characters is
                    // truncated before it is compared.
                    lcmd.Parameters.Add(new SqlParameter("@ProizvodSifra", System.Data.SqlDbType.NChar,13));
                    lcmd.Parameters["@ProizvodSifra"].Value = sProizvod.ToUpper();
                    try
                    {
                        SqlDataReader reader = lcmd.ExecuteReader();
                        try
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                cnajde.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                cnajde.ProizvodBarkod = reader["ProizvodBarkod"].ToString().Trim();
                                cnajde.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                                // The unit and tariff codes are written into the nested Edmerka
                                // and Tarifa objects of the result.
                                cnajde.Edmerka.Edmerka = reader["Edmerka"].ToString().Trim();
                                cnajde.Tarifa.Tarifa = reader["Tarifa"].ToString().Trim();
                                // A NULL PlatenDanok makes Convert.ToBoolean throw, so the whole
                                // lookup returns null.
                                cnajde.PlatenDanok =  Convert.ToBoolean(reader["PlatenDanok"]);
                                // DBNull.ToString() is empty, so a NULL InkrementSoBarkod skips
                                // this line. AvtomatskaKolicina then keeps its default value
                                // instead of throwing.
                                if (reader["InkrementSoBarkod"].ToString() != "")
                                {
                                    cnajde.AvtomatskaKolicina =  Convert.ToBoolean(reader["InkrementSoBarkod"]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                             // The half-filled object is dropped, so a read error is never
                             // returned as a partial product.
                             cnajde=null;
                        }
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        cnajde=null;
                    }
                }
                catch (Exception _ex)
                {
                    MessageBox.Show(_ex.Message.ToString());
                    cnajde = null;
                }
            }
            return cnajde;
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
        }
        #endregion
    }
}
