/*
 * Looks up a room view code in tblPogledNaSoba over the connection shared through CSQLConnection
 * and returns a CSuccesfullNajde result. A matching row sets Najde and Opis. Any exception is
 * shown in a message box and sets Successful to false instead of propagating. Blank or
 * whitespace-only input skips the query and returns the result object untouched.
 */
using System;
using evveVio.SQLConnection;
using System.Data.SqlClient;
using System.Windows.Forms;
using Accounting;
using System.Data;
namespace evmeTor
{
    public class CVratiPogled : CSQLConnection
    {
        public CVratiPogled():base()
        {

        }
        public CSuccesfullNajde FindPogled(string sPogled)
        {
            CSuccesfullNajde m_CSuccesfullNajde = new CSuccesfullNajde();
            // Callers must not pass null: Trim is called here, outside every try block, so a null
            // argument throws to the caller.
            if (sPogled.Trim().Length > 0)
            {
                try
                {
                    SqlCommand m_command = new SqlCommand();
                    m_command.Connection = CSQLConnection.m_conn;
                    m_command.CommandText = "SELECT * FROM tblPogledNaSoba WHERE Pogled =  @Pogled";
                    // The value is bound as a parameter of type NChar, size 5, rather than
                    // concatenated into the SQL text.
                    m_command.Parameters.Add("@Pogled", System.Data.SqlDbType.NChar, 5).Value = sPogled;

                    try
                    {
                        SqlDataReader m_reader = m_command.ExecuteReader();
                        try
                        {
                            // Only the first row is read, and its PogledOpis column is trimmed
                            // into Opis.
                            if (m_reader.HasRows)
                            {
                                m_reader.Read();
                                m_CSuccesfullNajde.Najde = true;
                                m_CSuccesfullNajde.Opis = m_reader["PogledOpis"].ToString().Trim();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                            m_CSuccesfullNajde.Successful = false;
                        }
                        // The reader is closed after either outcome of the inner block, because an
                        // open reader keeps the shared connection busy for later commands.
                        if (!m_reader.IsClosed)
                        {
                            m_reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        m_CSuccesfullNajde.Successful = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    m_CSuccesfullNajde.Successful = false;
                }
            }
            return m_CSuccesfullNajde;
        }

    }
}
