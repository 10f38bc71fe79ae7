/*
 * Static query helpers that read figures for a given deklaracija string through the shared static
 * CSQLConnection.m_conn. Most methods run one or two parameterized scalar or table queries.
 * GetFakturaID turns a deklaracija into the DokumentID of its tblVleznaFaktura row, and
 * GetMaterijalCarina, GetMaterijalDanok, GetMaterijali and GetModeli then query by that id.
 * GetModelCarina and GetModelDanok build on the per-material helpers by summing Normativ times
 * per-unit value over every material of a model. Error handling differs by method: some return 0
 * or a failure flag, some rethrow, and the two model totals have no catch at all.
 */
using System;
using System.Data;
using Accounting;

namespace evveVio.Common
{
    public class LonFunctions
    {
        /// <summary>
        /// Looks up the date for a deklaracija and returns it as text in Opis, formatted as a short
        /// date in the current culture.
        /// </summary>
        public static CSuccesfullNajde GetDeklaracijaDatum(string deklaracija)
        {
            CSuccesfullNajde ret = new CSuccesfullNajde();
            ret.Opis = string.Empty;
            string strSqlCommand = "select CarinskaDeklaracijaDatum from tblVleznaFaktura where CarinskaDeklaracijaBroj=@Deklaracija";
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = deklaracija;
                object odatum = sqlCmd.ExecuteScalar();
                // Successful is set to true whenever the query runs, even if no row matched. In
                // that case ExecuteScalar returns null and Opis stays empty.
                ret.Successful = true;
                if (odatum != null)
                {
                    // A row whose date column is NULL yields DBNull, so this cast throws
                    // InvalidCastException and the catch reports failure.
                    ret.Opis = ((DateTime)odatum).ToShortDateString();
                }
            }
            catch (Exception e)
            {
                // Any error, whether from the query or the cast, sets both flags to false and
                // leaves Opis empty.
                ret.Successful = false;
                ret.Najde = false;
            }
            return ret;
        }

        /// <summary>
        /// Returns SUM(Normativ*NabavnaCena) over the view rows for one deklaracija and model. For
        /// rows 2 × 1.5 and 1 × 4, the result is 7.
        /// </summary>
        public static decimal GetModelMaterijalVrednost(string deklarcija, string model)
        {
            decimal retVal = new decimal(0);
            string strSqlCommand = "select SUM (Normativ*NabavnaCena) from ViewReproMaterijalNormativCena " +
                                   "WHERE CarinskaDeklaracijaBroj=@CarinskaDeklaracijaBroj AND Proizvod=@Proizvod ";
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@CarinskaDeklaracijaBroj", System.Data.SqlDbType.NVarChar).Value = deklarcija;
                sqlCmd.Parameters.Add("@Proizvod", System.Data.SqlDbType.NVarChar).Value = model;
                object result = sqlCmd.ExecuteScalar();
                // With no matching rows, SUM gives DBNull, whose ToString is empty. decimal.Parse
                // then throws and the catch turns that into 0, so every failure also reads as 0.
                retVal = decimal.Parse(result.ToString());
            }
            catch (Exception e)
            {
                retVal = new decimal(0);
            }
            return retVal;
        }

        /// <summary>
        /// Maps a deklaracija to the DokumentID of its tblVleznaFaktura row. If several rows match,
        /// ExecuteScalar takes the first one returned.
        /// </summary>
        public static int GetFakturaID(string deklaracija)
        {
            string strSqlCommand = "select DokumentID from tblVleznaFaktura where CarinskaDeklaracijaBroj=@Deklaracija";
            int id = 0;

            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = deklaracija;
                // When no row matches, ExecuteScalar returns null and unboxing null to int throws.
                // The empty catch then leaves id at 0, and callers pass that 0 on as DokumentID
                // without checking it.
                id = (int)sqlCmd.ExecuteScalar();


            }
            catch (Exception e)
            {

            }
            return id;

        }
        /// <summary>
        /// Gives the per-unit Carina of one material line, Carina divided by Kolicina, for the
        /// invoice found by GetFakturaID. For example, Carina 150 over Kolicina 60 gives 2.5.
        /// </summary>
        public static decimal GetMaterijalCarina(string deklarcija, string materijalSifra)
        {
            string strSqlCommand = "select Carina / Kolicina from tblVleznaFakturaStavka where DokumentID = @DokumentID AND ProizvodSifra=@ProizvodSifra ";
            decimal retVal = new decimal(0);
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                // GetFakturaID runs its own query first, so each call makes two round trips on the
                // shared connection.
                sqlCmd.Parameters.Add("@DokumentID", System.Data.SqlDbType.Int).Value = LonFunctions.GetFakturaID(deklarcija);
                sqlCmd.Parameters.Add("@ProizvodSifra", System.Data.SqlDbType.NVarChar).Value = (materijalSifra);
                object result = sqlCmd.ExecuteScalar();
                // The value passes through a culture-aware parse to float and then back to
                // decimal, so it keeps only float precision of about seven significant digits. A
                // missing row (null), a NULL result (empty text) or a SQL divide-by-zero on
                // Kolicina 0 all end in the empty catch and return 0.
                retVal = (decimal)ReadFloat(result.ToString());
            }
            catch (Exception e)
            {
            }
            return retVal;
        }

        /// <summary>
        /// Works like GetMaterijalCarina but divides Danok by Kolicina, and it returns 0 in the
        /// same failure cases.
        /// </summary>
        public static decimal GetMaterijalDanok(string deklarcija, string materijalSifra)
        {
            string strSqlCommand = "select Danok / Kolicina from tblVleznaFakturaStavka where DokumentID = @DokumentID AND ProizvodSifra=@ProizvodSifra ";
            decimal retVal = new decimal(0);
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@DokumentID", System.Data.SqlDbType.Int).Value = LonFunctions.GetFakturaID(deklarcija);
                sqlCmd.Parameters.Add("@ProizvodSifra", System.Data.SqlDbType.NVarChar).Value = (materijalSifra);
                object result = sqlCmd.ExecuteScalar();
                retVal = (decimal)ReadFloat(result.ToString());
            }
            catch (Exception e)
            {
            }
            return retVal;
        }

        /// <summary>
        /// Takes model first and deklaracija second, the reverse of the per-material helpers it
        /// calls. It lists each ReproMaterijal with its Normativ for the model and adds up Normativ
        /// times the per-unit Carina.
        /// </summary>
        public static decimal GetModelCarina(string model, string deklaracija)
        {
            DataTable dt = new DataTable();
            string strSqlCommand = "SELECT ReproMaterijal, Normativ FROM ViewReproMaterijalNormativ " +
                                   "WHERE CarinskaDeklaracijaBroj=@Deklaracija AND Proizvod=@Model ";

            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
            sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = deklaracija;
            sqlCmd.Parameters.Add("@Model", System.Data.SqlDbType.NVarChar).Value = (model);
            System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(sqlCmd);
            // There is no try block in this method, so a failed Fill or an unparsable Normativ
            // propagates to the caller. Only the inner GetMaterijalCarina calls swallow their own
            // errors.
            adapter.Fill(dt);

            decimal carinaTotal = 0;
            foreach (System.Data.DataRow drMaterijal in dt.Rows)
            {
                string materijalSifra = drMaterijal[0].ToString();
                // Normativ is turned into text and parsed back with the current culture's number
                // format, the same format ToString used, so the decimal separators match. A NULL
                // Normativ gives empty text and throws FormatException.
                decimal normativ = decimal.Parse(drMaterijal[1].ToString(), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat);
                // Each row issues two more queries through GetMaterijalCarina. For material A with
                // Normativ 2 and per-unit Carina 2.5, and material B with Normativ 0.5 and 4, the
                // total is 5 + 2 = 7. A material whose lookup fails adds 0.
                decimal floatCarina = normativ * LonFunctions.GetMaterijalCarina(deklaracija, materijalSifra);
                carinaTotal += floatCarina;
            }
            return carinaTotal;
        }

        /// <summary>
        /// Follows the same steps as GetModelCarina but multiplies each Normativ by the per-unit
        /// Danok from GetMaterijalDanok. It also has no catch of its own.
        /// </summary>
        public static decimal GetModelDanok(string model, string deklaracija)
        {
            DataTable dt = new DataTable();
            string strSqlCommand = "SELECT ReproMaterijal, Normativ FROM ViewReproMaterijalNormativ " +
                                   "WHERE CarinskaDeklaracijaBroj=@Deklaracija AND Proizvod=@Model ";

            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
            sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = deklaracija;
            sqlCmd.Parameters.Add("@Model", System.Data.SqlDbType.NVarChar).Value = (model);
            System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(sqlCmd);
            adapter.Fill(dt);

            decimal danokTotal = 0;
            foreach (System.Data.DataRow drMaterijal in dt.Rows)
            {
                string materijalSifra = drMaterijal[0].ToString();
                decimal normativ = decimal.Parse(drMaterijal[1].ToString(), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat);

                decimal floatDanok = normativ * LonFunctions.GetMaterijalDanok(deklaracija, materijalSifra);
                danokTotal += floatDanok;



            }
            return danokTotal;
        }

        /// <summary>
        /// Uses float.Parse with the default Float and AllowThousands styles under the current
        /// culture's number format, which is the format the database value was printed in. An empty
        /// string throws FormatException.
        /// </summary>
        private static float ReadFloat(object oFloat)
        {
            return float.Parse(oFloat.ToString(), System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Returns SredenKurs for the deklaracija, or 0 when no row matches.
        /// </summary>
        public static decimal GetKurs(string deklarcaja)
        {
            decimal retVal = new decimal(0);
            string strSqlCommand = "select SredenKurs from tblVleznaFaktura " +
                                  "WHERE CarinskaDeklaracijaBroj=@Deklaracija ";
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = deklarcaja;
                object result = sqlCmd.ExecuteScalar();
                // Only null is checked, so a NULL SredenKurs yields empty text. decimal.Parse then
                // throws FormatException, which is rethrown to the caller.
                if (result != null)
                {
                    retVal = decimal.Parse(result.ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// The argument order is material, then model, then deklaracija. Returns the Normativ of
        /// that one material in that model, or 0 when no row matches.
        /// </summary>
        public static decimal GetMaterijalNormativ(string materijalSifra, string modelSifra, string carinskaDeklaracija)
        {
            decimal retVal = new decimal(0);
            string strSqlCommand = "SELECT Normativ FROM ViewReproMaterijalNormativ " +
                                   "WHERE CarinskaDeklaracijaBroj=@Deklaracija AND Proizvod=@Model AND ReproMaterijal = @ReproMaterijal ";

            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
            try
            {

                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = carinskaDeklaracija;
                sqlCmd.Parameters.Add("@Model", System.Data.SqlDbType.NVarChar).Value = (modelSifra);
                sqlCmd.Parameters.Add("@ReproMaterijal", System.Data.SqlDbType.NVarChar).Value = (materijalSifra);
                object result = sqlCmd.ExecuteScalar();
                // As in GetKurs, the null check does not catch a NULL Normativ, which surfaces to
                // the caller as a FormatException.
                if (result != null)
                {
                    retVal = decimal.Parse(result.ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Returns every column of ViewVleznaFakturaStavki for the invoice of the deklaracija. An
        /// unknown deklaracija reaches the query as DokumentID 0 through GetFakturaID, so the
        /// result is whatever rows carry that id and no error is raised.
        /// </summary>
        public static DataTable GetMaterijali(string deklarcija)
        {
            DataTable retVal = null;
            string strSqlCommand = "SELECT * FROM ViewVleznaFakturaStavki WHERE DokumentID=@DokumentID";
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@DokumentID", System.Data.SqlDbType.Int).Value = LonFunctions.GetFakturaID(deklarcija);
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(sqlCmd);
                // The table is created only once the command is ready. Errors are rethrown, so
                // callers never receive the initial null.
                retVal = new DataTable();
                adapter.Fill(retVal);
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }

        /// <summary>
        /// Works like GetMaterijali but reads ViewProizvodNormativ, with the same DokumentID 0
        /// behavior for an unknown deklaracija.
        /// </summary>
        public static DataTable GetModeli(string deklarcija)
        {
            DataTable retVal = null;
            string strSqlCommand = "SELECT * FROM ViewProizvodNormativ WHERE DokumentID=@DokumentID";

            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@DokumentID", System.Data.SqlDbType.Int).Value = LonFunctions.GetFakturaID(deklarcija);
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(sqlCmd);
                retVal = new DataTable();
                adapter.Fill(retVal);
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }

        /// <summary>
        /// Sums only the incoming ('+') quantities of a model, meaning the quantity produced. When
        /// no rows exist, SUM gives DBNull and the result is 0.
        /// </summary>
        public static decimal GetProizvedeniModeli(string modelSifra, string deklaracija)
        {
            decimal retVal = new decimal(0);
            string strSqlCommand = "select SUM (Kolicina) from tblProizvodLonVlezIzlez " +
                                   "where CarinskaDeklaracijaID=@Deklaracija AND VlezIzlez=@Vlez AND Proizvod=@Model ";
            try
            {
                // CarinskaDeklaracijaID is compared with the deklaracija string itself, not with
                // the DokumentID from GetFakturaID. The balance queries below do the same.
                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                object vleznoKolicina = null;
                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);
                sqlCmd.Parameters.Add("@Vlez", System.Data.SqlDbType.NVarChar).Value = "+";
                sqlCmd.Parameters.Add("@Model", System.Data.SqlDbType.NVarChar).Value = (modelSifra);
                vleznoKolicina = sqlCmd.ExecuteScalar();
                if (vleznoKolicina != null && !(vleznoKolicina is System.DBNull))
                {
                    retVal = decimal.Parse(vleznoKolicina.ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Takes model first, then deklaracija, and returns all ViewIzvos rows for that pair. No
        /// match gives an empty table, and errors are rethrown.
        /// </summary>
        public static DataTable GetModelIzvos(string modelSifra, string deklaracija)
        {
            string strSqlCommand = "SELECT * FROM ViewIzvos " +
                                   "WHERE Proizvod = @Model AND CarinskaDeklaracijaID=@Deklaracija ";

            DataTable dt = new DataTable();

            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@Model", System.Data.SqlDbType.NVarChar).Value = (modelSifra);
                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(sqlCmd);
                adapter.Fill(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// The two SUMs are subtracted in SQL. A side with no rows counts as 0.
        /// </summary>
        public static decimal GetOstanatMaterijal11(string materijalSifra, string deklaracija)
        {
            decimal retVal = new decimal(0);
            // ISNULL makes each side 0 when it has no rows, so the subtraction never yields NULL.
            // For example, 100 in and 30 out give 70, and out rows with no in rows give a negative
            // balance.
            string strSqlCommand = "select " +
                                   "(select ISNULL(SUM(Kolicina), 0) from tblReproMaterijalLonVlezIzlez " +
                                   "WHERE Proizvod =@Materijal AND VlezIzlez='+' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija  " +
                                   " ) " +
                                   " - " +
                                   "(select ISNULL(SUM(Kolicina), 0) from tblReproMaterijalLonVlezIzlez " +
                                   "WHERE Proizvod =@Materijal AND VlezIzlez='-' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija " +
                                   " ) ";
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@Materijal", System.Data.SqlDbType.NVarChar).Value = (materijalSifra);
                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);
                object result = sqlCmd.ExecuteScalar();
                if (result != null)
                {
                    retVal = decimal.Parse(result.ToString());
                }
            }
            catch (Exception e)
            {
                // Unlike GetOstanatMaterijal, any error here returns 0 instead of being rethrown.
                retVal = new decimal(0);
            }
            return retVal;
        }

        /// <summary>
        /// Computes the same in-minus-out balance as GetOstanatMaterijal11, but with two separate
        /// queries that are subtracted in C#, and it rethrows errors.
        /// </summary>
        public static decimal GetOstanatMaterijal(string materijalSifra, string deklaracija)
        {
            decimal retVal = new decimal(0);
            string strSqlCommand = "select SUM(Kolicina) from tblReproMaterijalLonVlezIzlez " +
                                   "WHERE Proizvod =@Materijal AND VlezIzlez='+' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija ";
            string strSqlCommandUnistuvanje = "select SUM(Kolicina) from tblReproMaterijalLonVlezIzlez " +
                                   "WHERE Proizvod =@Materijal AND VlezIzlez='-' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija ";
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmdVlez = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmdVlez.Parameters.Add("@Materijal", System.Data.SqlDbType.NVarChar).Value = (materijalSifra);
                sqlCmdVlez.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);

                System.Data.SqlClient.SqlCommand sqlCmdIzlez = new System.Data.SqlClient.SqlCommand(strSqlCommandUnistuvanje, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmdIzlez.Parameters.Add("@Materijal", System.Data.SqlDbType.NVarChar).Value = (materijalSifra);
                sqlCmdIzlez.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);

                object result = sqlCmdVlez.ExecuteScalar();
                object resultUnistuvanje = sqlCmdIzlez.ExecuteScalar();

                decimal KolicinaVlez = new decimal(0);
                decimal KolicinaIzlez = new decimal(0);

                // Each SUM is DBNull when its side has no rows, so both null and DBNull are tested
                // and that side stays 0. For example, 100 in and no out rows give 100.
                if (result != null && !(result is System.DBNull))
                {
                    KolicinaVlez = decimal.Parse(result.ToString().Trim());
                }
                if (resultUnistuvanje != null && !(resultUnistuvanje is System.DBNull))
                {
                    KolicinaIzlez = decimal.Parse(resultUnistuvanje.ToString().Trim());
                }
                retVal = KolicinaVlez - KolicinaIzlez;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// This is the same balance as GetOstanatMaterijal11, but it leaves out rows whose
        /// Numeracija is "048". It too counts an empty side as 0.
        /// </summary>
        public static decimal _GetOstanatMaterijalBezUnistuvanje(string materijalSifra, string deklaracija)
        {
            decimal retVal = new decimal(0);
            // In SQL, a NULL Numeracija fails the != test, so rows with no Numeracija are also
            // left out of both sums.
            string strSqlCommand = "select " +
                                   "(select ISNULL(SUM(Kolicina), 0) from tblReproMaterijalLonVlezIzlez " +
                                   "WHERE Proizvod =@Materijal AND VlezIzlez='+' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija  AND Numeracija != @Unistuvanje " +
                                   " ) " +
                                   " - " +
                                   "(select ISNULL(SUM(Kolicina), 0) from tblReproMaterijalLonVlezIzlez " +
                                   "WHERE Proizvod =@Materijal AND VlezIzlez='-' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija AND Numeracija != @Unistuvanje " +
                                   " ) ";
            try
            {

                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@Materijal", System.Data.SqlDbType.NVarChar).Value = (materijalSifra);
                sqlCmd.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);
                sqlCmd.Parameters.Add("@Unistuvanje", System.Data.SqlDbType.NVarChar).Value = ("048");
                object result = sqlCmd.ExecuteScalar();
                if (result != null)
                {
                    retVal = decimal.Parse(result.ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }


        /// <summary>
        /// Gives the balance of a model in tblProizvodLonVlezIzlez: the '+' sum, which equals
        /// GetProizvedeniModeli, minus the '-' sum. With 50 produced and 20 out, the result is 30.
        /// </summary>
        public static decimal GetOstanatModel(string modelSifra, string deklaracija)
        {
            decimal retVal = new decimal(0);
            string strSqlCommand = "select SUM(Kolicina) from tblProizvodLonVlezIzlez " +
                                   "WHERE Proizvod =@Model AND VlezIzlez='+' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija  ";

            string strSqlCommandUnistuvanje = "select SUM(Kolicina) from tblProizvodLonVlezIzlez " +
                                   "WHERE Proizvod =@Model AND VlezIzlez='-' " +
                                   "AND CarinskaDeklaracijaID = @Deklaracija  ";

            try
            {

                System.Data.SqlClient.SqlCommand sqlCmdVlez = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmdVlez.Parameters.Add("@Model", System.Data.SqlDbType.NVarChar).Value = (modelSifra);
                sqlCmdVlez.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);

                System.Data.SqlClient.SqlCommand sqlCmdIzlez = new System.Data.SqlClient.SqlCommand(strSqlCommandUnistuvanje, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmdIzlez.Parameters.Add("@Model", System.Data.SqlDbType.NVarChar).Value = (modelSifra);
                sqlCmdIzlez.Parameters.Add("@Deklaracija", System.Data.SqlDbType.NVarChar).Value = (deklaracija);

                object result = sqlCmdVlez.ExecuteScalar();
                object resultUnistuvanje = sqlCmdIzlez.ExecuteScalar();

                decimal KolicinaVlez = new decimal(0);
                decimal KolicinaIzlez = new decimal(0);

                // Uses the same null and DBNull handling as GetOstanatMaterijal, so a side without
                // rows counts as 0.
                if (result != null && !(result is System.DBNull))
                {
                    KolicinaVlez = decimal.Parse(result.ToString().Trim());
                }
                if (resultUnistuvanje != null && !(resultUnistuvanje is System.DBNull))
                {
                    KolicinaIzlez = decimal.Parse(resultUnistuvanje.ToString().Trim());
                }
                retVal = KolicinaVlez - KolicinaIzlez;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Returns ViewUnistuvanje rows that match the material code and UvoznaDeklaracija. This is
        /// the only helper that trims its input; a null code throws inside the try and is rethrown.
        /// </summary>
        public static DataTable GetUnistuvanje(string materijalSifra, string deklaracija)
        {
            DataTable retVal = null;
            string strSqlCommand = "SELECT * FROM ViewUnistuvanje WHERE ProizvodSifra=@Materijal  AND UvoznaDeklaracija=@Deklarcija ";
            try
            {
                System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strSqlCommand, evveVio.SQLConnection.CSQLConnection.m_conn);
                sqlCmd.Parameters.Add("@Materijal", System.Data.SqlDbType.NVarChar).Value = (materijalSifra.Trim());
                sqlCmd.Parameters.Add("@Deklarcija", System.Data.SqlDbType.NVarChar).Value = deklaracija;
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(sqlCmd);
                retVal = new DataTable();
                adapter.Fill(retVal);
            }
            catch (Exception e)
            {
                
                throw e;
            }
            return retVal;
        }
    }
}
