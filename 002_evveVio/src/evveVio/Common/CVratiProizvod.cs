/*
 * Looks up one product row by its code and copies the first matching row into a CProizvod. The
 * match ignores case because both the stored ProizvodSifra and the argument are upper-cased. The
 * query runs on m_conn, inherited from CSQLConnection, which must already be open for
 * ExecuteReader to work. The result has three meanings: a filled object when a row is found, an
 * empty new CProizvod when the code is blank or no row matches, and null after any error, which is
 * also shown to the user in a message box.
 */
using System;
using Accounting;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;


namespace evveVio.Common
{
    public class CVratiProizvod : evveVio.SQLConnection.CSQLConnection
    {
        public CVratiProizvod()
        {
        }

        public CProizvod FindProizvod(string sProizvod)
        {
            CProizvod NewProizvod = new CProizvod();
            // A blank or whitespace-only code skips the query and returns the empty object. A null
            // code throws here, outside every try block, so the exception reaches the caller.
            if (sProizvod.Trim().Length != 0)
            {
                try
                {
                    //Creating Object
                    SqlCommand oSqlCommand = new SqlCommand();
                    //Connection
                    oSqlCommand.Connection = m_conn;
                    //SQL Command
                    oSqlCommand.CommandText = "SELECT * FROM tblProizvod WHERE UPPER(ProizvodSifra) = @ProizvodSifra";
                    //Parameters
                    oSqlCommand.Parameters.Add(new SqlParameter("@ProizvodSifra", SqlDbType.NChar, 13));
                    // Both sides are upper-cased, so "ab12" and "AB12" find the same row.
                    oSqlCommand.Parameters["@ProizvodSifra"].Value = sProizvod.ToUpper();
                    try
                    {
                        SqlDataReader oSqlDataReader;
                        oSqlDataReader = oSqlCommand.ExecuteReader();
                        try
                        {
                            // HasRows followed by a single Read means only the first matching row
                            // is used, and any further rows are ignored.
                            if (oSqlDataReader.HasRows == true)
                            {
                                oSqlDataReader.Read();
                                NewProizvod.ProizvodSifra = oSqlDataReader["ProizvodSifra"].ToString().Trim();
                                NewProizvod.ProizvodBarkod = oSqlDataReader["ProizvodBarkod"].ToString().Trim();
                                NewProizvod.ProizvodIme = oSqlDataReader["ProizvodIme"].ToString().Trim();
                                NewProizvod.Edmerka.Edmerka = oSqlDataReader["Edmerka"].ToString().Trim();
                                NewProizvod.Tarifa.Tarifa = oSqlDataReader["Tarifa"].ToString().Trim();
                                // These two conversions always run, so a DBNull in PlatenDanok or
                                // ProdaznaCena throws InvalidCastException and the method returns
                                // null.
                                NewProizvod.PlatenDanok = Convert.ToBoolean(oSqlDataReader["PlatenDanok"]);
                                NewProizvod.ProdaznaCena = Convert.ToSingle(oSqlDataReader["ProdaznaCena"]);
                                // DBNull.ToString() gives an empty string, so a NULL in these
                                // optional columns leaves the CProizvod defaults in place instead
                                // of throwing.
                                if(oSqlDataReader["InkrementSoBarkod"].ToString() != "")
                                {
                                    NewProizvod.AvtomatskaKolicina = Convert.ToBoolean(oSqlDataReader["InkrementSoBarkod"]);
                                }
                                if(oSqlDataReader["DomasenProizvod"].ToString() != "")
                                {
                                    NewProizvod.DomasenProizvod = Convert.ToBoolean(oSqlDataReader["DomasenProizvod"]);
                                }
                                
                            }
                        }
                        catch (Exception x)
                        {
                            MessageBox.Show(x.Message.ToString());
                            NewProizvod = null;
                        }
                        // The reader is closed after the inner catch, so it is released both on
                        // success and after a read error. Unless the connection allows multiple
                        // result sets, a reader left open makes later commands on the same
                        // connection fail.
                        if (oSqlDataReader.IsClosed == false)
                        {
                            oSqlDataReader.Close();
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message.ToString());
                        NewProizvod = null;
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message.ToString());
                    NewProizvod = null;
                }
            }
            return (NewProizvod);
        }
    }
}
