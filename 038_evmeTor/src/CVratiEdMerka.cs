using System;
using Accounting;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace evveVio.Common
{
    /// <summary>
    /// Looks up a unit of measure in tblEdmerka over the connection inherited from CSQLConnection.
    /// Errors are shown in a message box, never thrown.
    /// </summary>
    public class CVratiEdMerka : SQLConnection.CSQLConnection
    {
        public CVratiEdMerka()
        {
        }

        /// <summary>
        /// Returns the unit with the given code, or null when nothing matches or any step fails.
        /// </summary>
        public CEdmerka FindEdMerka(string edmerka)
        {
            CEdmerka oEdmerka = null;
            try
            {
                SqlCommand oSqlCommand = new SqlCommand();
                oSqlCommand.Connection = m_conn;
                oSqlCommand.CommandText = "SELECT * FROM tblEdmerka WHERE Edmerka=@Edmerka";
                oSqlCommand.Parameters.AddWithValue("@Edmerka", edmerka ?? string.Empty);
                SqlDataReader oSqlDataReader = oSqlCommand.ExecuteReader();
                try
                {
                    if (oSqlDataReader.Read())
                    {
                        oEdmerka = new CEdmerka();
                        oEdmerka.Edmerka = oSqlDataReader["Edmerka"].ToString().Trim();
                        oEdmerka.EdmerkaIme = oSqlDataReader["EdmerkaIme"].ToString().Trim();
                        oEdmerka.EdMerkaAktivna = oSqlDataReader["Aktivna"].ToString().Trim();
                    }
                }
                finally
                {
                    oSqlDataReader.Close();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
            }
            return oEdmerka;
        }
    }
}
