using System;
using System.Data;
using System.Data.SqlClient;
using Accounting;

namespace evveVio.Common
{
    /// <summary>
    /// Looks up one currency of tblValuta over the inherited connection, for the settings editor.
    /// </summary>
    public class CVratiValuta : SQLConnection.CSQLConnection
    {
        public CVratiValuta()
        {
        }

        /// <summary>
        /// Returns the currency with this code, or null when there is none or the lookup fails.
        /// </summary>
        public CValuti FindValuta(string valuta)
        {
            CValuti oValuta = null;
            SqlCommand cmd = new SqlCommand("SELECT * FROM tblValuta WHERE Valuta = @Valuta", m_conn);
            cmd.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = valuta;
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        oValuta = new CValuti();
                        oValuta.Valuta = reader["Valuta"].ToString().Trim();
                        oValuta.ValutaIme = reader["Ime"].ToString().Trim();
                        oValuta.Drzava = reader["Drzava"].ToString().Trim();
                        oValuta.Kurs = Convert.ToSingle(reader["Kurs"]);
                        oValuta.Aktivna = reader["Aktivna"].ToString().Trim();
                    }
                }
            }
            catch (Exception)
            {
                oValuta = null;
            }
            return oValuta;
        }
    }
}
