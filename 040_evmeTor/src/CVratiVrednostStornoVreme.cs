/*
 * Reads StornoVreme back from tblTaksa over the inherited m_conn connection and returns it as an
 * int. It returns 0 when the table is empty or the column is blank. Every exception is shown in
 * full in a message box and swallowed, so the caller gets whatever val held at that point, which
 * is 0 if nothing was read.
 */
using System;
using evveVio.SQLConnection;

namespace evmeTor
{
    public class CVratiVrednostStornoVreme : CSQLConnection
    {
        public CVratiVrednostStornoVreme()
        {
        }

        public int FindStornoVremeVrednost()
        {
            int val = 0;

            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = m_conn;

                cmd.CommandText = "SELECT * FROM tblTaksa";
                
                try
                {
                    System.Data.SqlClient.SqlDataReader Reader = cmd.ExecuteReader();

                    try
                    {
                        if (Reader.HasRows)
                        {
                            // Each row read overwrites val, so with several rows the last one
                            // wins: rows holding 15 and then 30 return 30.
                            while (Reader.Read())
                            {
                               
                                // A NULL column reads as DBNull, whose ToString is empty, so this
                                // check gives 0 where Convert.ToInt32 would throw.
                                if (Reader["StornoVreme"].ToString() != String.Empty)
                                {
                                    val = System.Convert.ToInt32(Reader["StornoVreme"]);
                                }
                                else
                                {
                                    val = 0;
                                }
                            }
                        }

                    }
                    catch (Exception ex2)
                    {
                        System.Windows.Forms.MessageBox.Show(ex2.ToString());
                    }

                    // The reader is closed even after the inner catch has run; if ExecuteReader
                    // itself throws, no reader exists and the outer catch handles it.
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
