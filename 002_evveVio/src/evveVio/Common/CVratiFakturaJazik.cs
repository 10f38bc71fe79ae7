/*
 * Loads invoice label text for a language code from one of two tables: tblFakturaJazik feeds
 * CFakturaJazik and tblDomasnaFakturaJazik feeds CDFakturaJazik. Both methods share one shape.
 * They match FakturaJazikOznaka case-insensitively on m_conn inherited from CSQLConnection, copy
 * the first matching row column by column into trimmed strings, and close the reader in a finally
 * block. Errors are shown in a message box and become a null return, while blank input or no
 * matching row yields an unfilled object, so callers must tell these three outcomes apart.
 */
using System;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using evveVio.ObjectDomasnaJazik;
using Accounting.Izvoz;

namespace evveVio.Common
{
	/// <summary>
    /// Summary description for CVratiFakturaJazik.
	/// </summary>
    public class CVratiFakturaJazik : CSQLConnection
	{
        public CVratiFakturaJazik()
		{
		}

        /// <summary>
        /// Returns the CFakturaJazik for JazikOznaka. It is filled from the first matching row,
        /// unfilled when the code is blank or unmatched, and null when the query or any column read
        /// throws.
        /// </summary>
        public CFakturaJazik FindIzvoznaFakturaJazik(string JazikOznaka)
        {
            CFakturaJazik FakturaJaz = new CFakturaJazik();

            // Whitespace-only codes skip the database entirely. JazikOznaka must not be null,
            // because Trim is called on it directly.
            if (JazikOznaka.Trim().Length != 0)
            {
                // Declared outside the try so the finally block can close it even when reading
                // columns fails partway.
                System.Data.SqlClient.SqlDataReader dr = null;
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.CommandText = "SELECT * FROM tblFakturaJazik WHERE UPPER(FakturaJazikOznaka) = @FakturaJazikOznaka";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FakturaJazikOznaka", System.Data.SqlDbType.NChar, 3));
                    // The argument is upper-cased here and the column by UPPER in the SQL, so
                    // 'abc' and 'ABC' find the same row.
                    cmd.Parameters["@FakturaJazikOznaka"].Value = JazikOznaka.ToUpper();
                    dr = cmd.ExecuteReader();

                    if (dr.HasRows)
                    {
                        // Only the first row is read. If several rows share a code the rest are
                        // ignored, and which one comes first depends on the database.
                        dr.Read();
                        FakturaJaz.JazikOznaka = dr["FakturaJazikOznaka"].ToString().Trim();
                        FakturaJaz.FakturaJazik = dr["FakturaJazik"].ToString().Trim();
                        FakturaJaz.Telefon = dr["Telefon"].ToString().Trim();
                        FakturaJaz.Telefax = dr["Telefax"].ToString().Trim();
                        FakturaJaz.FakturaBroj = dr["FakturaBroj"].ToString().Trim();
                        // The FakturaDatum column goes into Datum, and EdinecnaMerka goes into
                        // EdinecanMerka. Every field, Kolicina and Cena included, is kept as
                        // trimmed text and not parsed.
                        FakturaJaz.Datum = dr["FakturaDatum"].ToString().Trim();
                        FakturaJaz.RedenBroj = dr["RedenBroj"].ToString().Trim();
                        FakturaJaz.ProizvodOpis = dr["ProizvodOpis"].ToString().Trim();
                        FakturaJaz.EdinecanMerka = dr["EdinecnaMerka"].ToString().Trim();
                        FakturaJaz.Kolicina = dr["Kolicina"].ToString().Trim();
                        FakturaJaz.Cena = dr["Cena"].ToString().Trim();
                        FakturaJaz.ProizvodRabat = dr["ProizvodRabat"].ToString().Trim();
                        FakturaJaz.ProizvodTotal = dr["ProizvodTotal"].ToString().Trim();
                        FakturaJaz.Total = dr["Total"].ToString().Trim();
                        FakturaJaz.ZiroSmetka = dr["ZiroSmetka"].ToString().Trim();
                        FakturaJaz.Banka = dr["Banka"].ToString().Trim();
                        FakturaJaz.IBAN = dr["IBAN"].ToString().Trim();
                        FakturaJaz.SWIFT = dr["SWIFT"].ToString().Trim();
                        
                        FakturaJaz.Fakturant = dr["Fakturant"].ToString().Trim();

                        FakturaJaz.Direktor = dr["Direktor"].ToString().Trim();
                        FakturaJaz.RabatDokument = dr["RabatDokument"].ToString().Trim();
                        FakturaJaz.VkupenBrutoRabat = dr["VkupenBrutoRabat"].ToString().Trim();
                        FakturaJaz.Paleti = dr["Paleti"].ToString().Trim();
                        FakturaJaz.Paketi = dr["Paketi"].ToString().Trim();
                        FakturaJaz.BrutoKG = dr["BrutoKG"].ToString().Trim();
                        FakturaJaz.NetoKG = dr["NetoKG"].ToString().Trim();

                        // Each column name here must exist in the SELECT * result. A missing
                        // column makes the indexer throw, and the catch below turns that into a
                        // null result.
                        FakturaJaz.FreeVAT = dr["FreeVAT"].ToString().Trim();
                        FakturaJaz.DecimalSimbol = dr["DecimalSimbol"].ToString().Trim();
                        FakturaJaz.GroupSimbol = dr["GroupSimbol"].ToString().Trim();                        
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString());
                    // Setting null here discards any fields already copied before the failure, so
                    // a half-filled object never reaches the caller.
                    FakturaJaz = null;
                }
                finally
                {
                    // dr stays null when the command fails before ExecuteReader returns, hence the
                    // null check before closing.
                    if (dr != null && !dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            return FakturaJaz;
        }

        /// <summary>
        /// Same lookup as FindIzvoznaFakturaJazik, but it reads tblDomasnaFakturaJazik into a
        /// CDFakturaJazik with its own larger set of columns. The same blank, unmatched and null
        /// outcomes apply.
        /// </summary>
        public CDFakturaJazik FindDomasnaFakturaJazik(string JazikOznaka)
        {
            CDFakturaJazik FakturaJaz = new CDFakturaJazik();

            if (JazikOznaka.Trim().Length != 0)
            {
                System.Data.SqlClient.SqlDataReader dr = null;
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.CommandText = "SELECT * FROM tblDomasnaFakturaJazik WHERE UPPER(FakturaJazikOznaka) = @FakturaJazikOznaka";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FakturaJazikOznaka", System.Data.SqlDbType.NChar, 3));
                    // Upper-cased to meet the UPPER(FakturaJazikOznaka) comparison in the SQL
                    // text.
                    cmd.Parameters["@FakturaJazikOznaka"].Value = JazikOznaka.ToUpper();
                    dr = cmd.ExecuteReader();

                    if (dr.HasRows)
                    {
                        // Reads the first matching row only, as the export method does.
                        dr.Read();
                        // Most properties take the column of the same name. The exceptions are
                        // JazikOznaka from FakturaJazikOznaka, Datum and DatumDDO from
                        // FakturaDatum and FakturaDatumDDO, and EdinecanMerka from EdinecnaMerka.
                        FakturaJaz.JazikOznaka = dr["FakturaJazikOznaka"].ToString().Trim();
                        FakturaJaz.FakturaJazik = dr["FakturaJazik"].ToString().Trim();
                        FakturaJaz.FakturaBroj = dr["FakturaBroj"].ToString().Trim();
                        FakturaJaz.Datum = dr["FakturaDatum"].ToString().Trim();
                        FakturaJaz.DatumDDO = dr["FakturaDatumDDO"].ToString().Trim();
                        FakturaJaz.Telefon = dr["Telefon"].ToString().Trim();
                        FakturaJaz.Telefax = dr["Telefax"].ToString().Trim();
                        FakturaJaz.DanocenBroj = dr["DanocenBroj"].ToString().Trim();
                        FakturaJaz.ZiroSmetka = dr["ZiroSmetka"].ToString().Trim();
                        FakturaJaz.RedenBroj = dr["RedenBroj"].ToString().Trim();
                        FakturaJaz.ProizvodOpis = dr["ProizvodOpis"].ToString().Trim();
                        FakturaJaz.EdinecanMerka = dr["EdinecnaMerka"].ToString().Trim();
                        FakturaJaz.Kolicina = dr["Kolicina"].ToString().Trim();
                        // Amounts and rates come back as display strings; nothing in this method
                        // converts them to numbers.
                        FakturaJaz.CenaSoDDV = dr["CenaSoDDV"].ToString().Trim();
                        FakturaJaz.CenaBezDDV = dr["CenaBezDDV"].ToString().Trim();
                        FakturaJaz.Tarifa = dr["Tarifa"].ToString().Trim();
                        FakturaJaz.PresmetanDDV = dr["PresmetanDDV"].ToString().Trim();
                        FakturaJaz.ProizvodRabat = dr["ProizvodRabat"].ToString().Trim();
                        FakturaJaz.ProizvodTotal = dr["ProizvodTotal"].ToString().Trim();
                        FakturaJaz.NetoIznos = dr["NetoIznos"].ToString().Trim();
                        FakturaJaz.Transport = dr["Transport"].ToString().Trim();
                        FakturaJaz.TransportDDV = dr["TransportDDV"].ToString().Trim();
                        FakturaJaz.ManTrosoci = dr["ManTrosoci"].ToString().Trim();
                        FakturaJaz.ManTrosociDDV = dr["ManTrosociDDV"].ToString().Trim();
                        FakturaJaz.PresmetanDDVTotal = dr["PresmetanDDVTotal"].ToString().Trim();
                        FakturaJaz.Total = dr["Total"].ToString().Trim();
                        FakturaJaz.RabatDokument = dr["RabatDokument"].ToString().Trim();
                        FakturaJaz.VkupenBrutoRabat = dr["VkupenBrutoRabat"].ToString().Trim();
                        FakturaJaz.Ispratnica = dr["Ispratnica"].ToString().Trim();
                        FakturaJaz.NacinPlacanje = dr["NacinPlacanje"].ToString().Trim();
                        FakturaJaz.RokPlacanje = dr["RokPlacanje"].ToString().Trim();
                        FakturaJaz.Vednas = dr["Vednas"].ToString().Trim();
                        FakturaJaz.PoDena = dr["PoDena"].ToString().Trim();
                        FakturaJaz.PoDogovor = dr["PoDogovor"].ToString().Trim();
                        FakturaJaz.NenavremenoPl = dr["NenavremenoPl"].ToString().Trim();
                        FakturaJaz.SporSud = dr["SporSud"].ToString().Trim();
                        FakturaJaz.Komentar = dr["Komentar"].ToString().Trim();
                        FakturaJaz.Fakturant = dr["Fakturant"].ToString().Trim();
                        FakturaJaz.Primil = dr["Primil"].ToString().Trim();
                        FakturaJaz.Direktor = dr["Direktor"].ToString().Trim();

                        FakturaJaz.SoBukvi = dr["SoBukvi"].ToString().Trim();
                        FakturaJaz.DecimalSimbol = dr["DecimalSimbol"].ToString().Trim();
                        FakturaJaz.GroupSimbol = dr["GroupSimbol"].ToString().Trim();
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString());
                    // As in the export method, an exception turns the whole result into null even
                    // if some fields were already set.
                    FakturaJaz = null;
                }
                finally
                {
                    // Closes the reader on every path, including after a failed column read, so
                    // m_conn is not left holding an open reader for the next command.
                    if (dr != null && !dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            return FakturaJaz;
        }

        
    }
}
