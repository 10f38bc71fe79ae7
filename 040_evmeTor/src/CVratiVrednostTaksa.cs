/*
 * Looks up the price Cena in tblUslugiCenovnik for a given Numeracija code and returns it as a
 * float. It returns 0 when no row matches. Exceptions are displayed in a message box and
 * swallowed, so on failure the caller gets whatever val held, which is 0 unless a row had already
 * been read.
 */
using System;
using evveVio.SQLConnection;

namespace evmeTor
{
    public class CVratiVrednostTaksa : CSQLConnection
    {
        public CVratiVrednostTaksa()
        {
        }
        /// <summary>
        /// Returns the wanted value from database
        /// </summary>
        /// <returns>float</returns>
        public float FindTaksaVrednost(string Numeracija)
        {
            float val = 0;

            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = m_conn;

                cmd.CommandText = "SELECT Cena FROM tblUslugiCenovnik WHERE Numeracija = @Numeracija";

                // The code is sent as an NChar parameter sized to three characters, matched
                // against Numeracija with no string concatenation into the SQL.
                cmd.Parameters.Add("@Numeracija", System.Data.SqlDbType.NChar,3).Value = Numeracija;

                try
                {
                    System.Data.SqlClient.SqlDataReader Reader = cmd.ExecuteReader();

                    try
                    {
                        if (Reader.HasRows)
                        {
                            // If several rows share the code, each one overwrites val and the last
                            // row read decides the price.
                            while (Reader.Read())
                            {
                                // A NULL Cena makes Convert.ToSingle throw; the inner catch shows
                                // it, and val keeps any earlier value.
                                val = System.Convert.ToSingle(Reader["Cena"]);

                            }
                        }

                    }
                    catch (Exception ex2)
                    {
                        System.Windows.Forms.MessageBox.Show(ex2.ToString());
                    }

                    if (!Reader.IsClosed)
                        Reader.Close();

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }

            }
            catch (Exception ex3)
            {
                System.Windows.Forms.MessageBox.Show(ex3.ToString());
            }

            return (val);
        }


    }
}
