/*
 * Looks up an outgoing invoice by its number, ignoring case and surrounding spaces, and reports
 * the result in a CSuccesfullNajde. When a match is found, Opis holds the DokumentID as text and
 * Najde is set to true. Blank input returns a new result object without querying. Any database or
 * conversion error shows a message and sets Successful to false. Dispose is empty and does not
 * release m_conn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Accounting;

namespace evveVio.Common
{
    public class CCheckIzleznaFaktura:SQLConnection.CSQLConnection,IDisposable 
    {
        public CCheckIzleznaFaktura()
        {
        }
        #region Methods CCheckIzleznaFaktura
        public CSuccesfullNajde FindIzleznaFaktura(string sBroj) 
        {
            CSuccesfullNajde cfind = new CSuccesfullNajde();
            // sBroj must not be null, because Trim is called on it before any check.
            if (sBroj.Trim().Length!=0)
            {
                try
                {
                    SqlCommand lcmd = new SqlCommand();
                    lcmd.Connection = m_conn;
                    // Both sides are normalised: the stored number is trimmed and uppercased in
                    // SQL, and the input is trimmed and uppercased in C#. For example, input "
                    // ab-12 " matches a stored "AB-12". Only the first matching row is read.
                    lcmd.CommandText = "SELECT * FROM tblIzleznaFaktura WHERE UPPER(LTRIM(RTRIM(Broj))) = @Broj ORDER BY Broj";
                    // The input is sent as fixed-length nchar(15). SQL Server ignores trailing
                    // spaces when it compares for equality, so the space padding does not stop a
                    // match.
                    lcmd.Parameters.Add(new SqlParameter("@Broj", System.Data.SqlDbType.NChar, 15));
                    lcmd.Parameters["@Broj"].Value = sBroj.ToUpper().Trim();
                    try
                    {
                        SqlDataReader reader = lcmd.ExecuteReader();
                        try
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                // A NULL DokumentID makes Convert.ToInt32 throw. The catch below
                                // then sets Successful to false.
                                int ID = Convert.ToInt32(reader["DokumentID"]);
                                cfind.Opis = ID.ToString();
                                cfind.Najde = true;
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                            cfind.Successful = false;
                        }
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        cfind.Successful = false;
                    }
                }
                catch (Exception _ex)
                {
                    MessageBox.Show(_ex.Message.ToString());
                    cfind.Successful = false;
                }
            }
            return cfind;
        }

        #endregion

        #region IDisposable
        public void Dispose()
        {
        }
        #endregion
    }
}
