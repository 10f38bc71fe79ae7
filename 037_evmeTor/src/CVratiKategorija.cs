/*
 * Looks up one room category by its code in tblKategorijaNaSobi and returns it as a CKategorija.
 * It returns null when no row matches or when any step fails. It runs on the inherited m_conn
 * connection, which this code does not open. Each failure is shown in a message box instead of
 * being thrown, so callers see only the null.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evmeTor
{
    public class CVratiKategorija : CSQLConnection
    {
        #region Constructors
        public CVratiKategorija()
        {
            #region code

            #endregion //code
        }
        #endregion //Constructors
        #region Methodss
        public CKategorija FindKategorija(String kategorija)
        {
            CKategorija retKat = null;

            #region code
            try
            {
                SqlCommand cSql = new SqlCommand();
                cSql.Connection = m_conn;

                cSql.CommandText = "SELECT * FROM tblKategorijaNaSobi WHERE Kategorija=@Kategorija";

                // The parameter is declared as NChar with size 5, matching a fixed-length Unicode
                // code of up to five characters.
                cSql.Parameters.Add("@Kategorija", System.Data.SqlDbType.NChar, 5).Value = kategorija;

                try
                {
                    SqlDataReader reader = cSql.ExecuteReader();
                    try
                    {
                        CKategorija m_kat = new CKategorija();

                        if (reader.HasRows)
                        {
                            // Only the first matching row is read. Both values are trimmed, so
                            // padding from fixed-length columns does not reach the object.
                            reader.Read();
                            m_kat.Kategorija = (reader["Kategorija"]).ToString().Trim();
                            m_kat.KategorijaOpis = (reader["KategorijaOpis"]).ToString().Trim();

                            retKat = m_kat;
                        }
                    }
                    catch (Exception exep)
                    {
                        System.Windows.Forms.MessageBox.Show(exep.Message.ToString());
                    }
                    // Also reached after a read error, so the reader is closed before the
                    // connection is used again.
                    if (!(reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
                catch (Exception exexute)
                {
                    System.Windows.Forms.MessageBox.Show(exexute.Message.ToString());
                }
            }
            catch (Exception exksql)
            {
                System.Windows.Forms.MessageBox.Show(exksql.Message.ToString());
            }
            #endregion //code

            return retKat;
        }
        #endregion //Methods
    }
}
