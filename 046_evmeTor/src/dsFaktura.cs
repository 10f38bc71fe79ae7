/*
 * Builds the data set that invoice and report printing reads: nine tables, every column typed
 * string, filled by callers one row at a time. Each Add method looks its table up by the name
 * given in that table's constructor and passes its strings through Rows.Add, so the nth value
 * lands in the nth column. The nested table classes declare their columns in a fixed order and
 * make each table create rows of its own row type. frmPrintingFakturaReport then walks the tables
 * in the order they are added here and skips the empty ones.
 */
namespace evmeTor {
    using System.Data;

    /// <summary>
    /// The rest of the typed data set behind the printed invoice and the report: the data set builds
    /// its tables; the callers fill rows through the Add methods, values in the order of the columns.
    /// </summary>
    public partial class dsFaktura : global::System.Data.DataSet {

        /// <summary>
        /// The order of the adds is the print order, because frmPrintingFakturaReport.AddDataSource
        /// walks Tables front to back. A set whose only rows are in dtblImage and dtblFaktura
        /// prints the image block first, then the invoice header.
        /// </summary>
        public dsFaktura() {
            // This name becomes the print document's name and, when no printer is installed, the
            // prefix of the saved page files, e.g. dsFaktura_1.png.
            this.DataSetName = "dsFaktura";
            this.Tables.Add(new dtblKorisnikDataTable());
            this.Tables.Add(new dtblZiroSmetkiDataTable());
            this.Tables.Add(new dtblImageDataTable());
            this.Tables.Add(new dtblFakturaDataTable());
            this.Tables.Add(new dtblUslugiStavkiDataTable());
            this.Tables.Add(new dtblFakturaMultilanguageDataTable());
            this.Tables.Add(new dtblReportReportDataTable());
            this.Tables.Add(new dtblUslugiStavkiReportDataTable());
            this.Tables.Add(new dtblReportMultilanguageDataTable());
        }

        /// <summary>Adds the company (user) details to dtblKorisnik (KorisnikIme, KorisnikAdresa, KorisnikMesto, KorisnikTelefon, KorisnikTelefax, KorisnikZSmetka, KorisnikDepBanka, DanocenBroj, Email, NadlezenSud).</summary>
        public void AddHotelGeneralii(params string[] values) {
            // Each call adds a new row rather than replacing one, so calling it twice prints two
            // company lines. The string array passes as the object array that Rows.Add takes. More
            // values than the ten columns makes Rows.Add throw; fewer leave the trailing columns
            // at their default, e.g. two values fill only KorisnikIme and KorisnikAdresa.
            this.Tables["dtblKorisnik"].Rows.Add(values);
        }

        /// <summary>Adds up to four bank accounts to dtblZiroSmetki (ZSmetka1, ZSmetka2, ZSmetka3, ZSmetka4).</summary>
        public void AddAllZiroSmetki(params string[] values) {
            // With fewer than four accounts, pass fewer values. The missing ZSmetka columns stay
            // at their default and print as empty text, since Convert.ToString of DBNull gives an
            // empty string.
            this.Tables["dtblZiroSmetki"].Rows.Add(values);
        }

        /// <summary>Adds the logo path and the trial-licence label to dtblImage (ImagePath, NoLicence).</summary>
        public void AddImage(params string[] values) {
            // The table name must match the one given in dtblImageDataTable's constructor. The
            // string indexer of Tables returns null for an unknown name, and the call then fails
            // with a null reference.
            this.Tables["dtblImage"].Rows.Add(values);
        }

        /// <summary>Adds one invoice line to dtblUslugiStavki (UslugaOpis, BrojDenovi, CenaSoDDV, CenaBezDDV, DDVProcent, DDV, VkupnoSoDDV, EdMerka, NetoCena, VkupnoDDV).</summary>
        public void AddUslugiStavki(params string[] values) {
            // Call this once per invoice line. Rows keep the order of the calls, which is also the
            // order in which the lines print.
            this.Tables["dtblUslugiStavki"].Rows.Add(values);
        }

        /// <summary>Adds the invoice header and totals to dtblFaktura (Datum, DatumNaDDO, FakturaBroj, FakturaNaIme, FakturaNaPrezime, FakturaNaAdresa, FakturaNaMesto, VkupnoDDV, VkupnoBezDDV, CenaTotal, Placanje, PrijavaBroj, ddv5, ddv18, Bukvi, DatumPrijava, DatumOdjava, SobaBroj).</summary>
        public void AddFakturaGeneralii(params string[] values) {
            // Amounts, dates and DDV figures arrive already formatted as text, because every
            // column is a string. Nothing here checks or converts them, so the printed invoice
            // shows exactly the strings passed.
            this.Tables["dtblFaktura"].Rows.Add(values);
        }

        /// <summary>Adds one line of the report to dtblUslugiStavkiReport (UslugaOpis, Kolicina, Od_Datum, Do_Datum, Vkupno_so_DDV).</summary>
        public void AddUslugiStavkiReport(params string[] values) {
            // The five values follow the column list in dtblUslugiStavkiReportDataTable, with
            // Kolicina second and Vkupno_so_DDV last.
            this.Tables["dtblUslugiStavkiReport"].Rows.Add(values);
        }

        /// <summary>Adds the report total and its date range to dtblReportReport (Total, ReportOD, ReportDO).</summary>
        public void AddTotalForReport(params string[] values) {
            // Total, ReportOD and ReportDO take the first three values, in that order.
            this.Tables["dtblReportReport"].Rows.Add(values);
        }

        /// <summary>Adds the report captions to dtblReportMultilanguage (Izvestaj, od, Usluga, Kolicina, OdDatum, DoDatum, UslugaVkupno, Vkupno).</summary>
        public void AddReportMultilanguage(params string[] values) {
            this.Tables["dtblReportMultilanguage"].Rows.Add(values);
        }

        /// <summary>Adds the invoice captions to dtblFakturaMultilanguage.</summary>
        public void AddFakturiMultilanguage(params string[] values) {
            // This table declares no name list of its own as the others do, so the positional
            // values follow the column order that its InitClass builds.
            this.Tables["dtblFakturaMultilanguage"].Rows.Add(values);
        }

        /// <summary>
        /// The delegate type for notifications that carry a dtblFakturaMultilanguageRowChangeEvent:
        /// the row and the change made to it.
        /// </summary>
        public delegate void dtblFakturaMultilanguageRowChangeEventHandler(object sender, dtblFakturaMultilanguageRowChangeEvent e);

        public partial class dtblFakturaMultilanguageDataTable {
            private dtblFakturaMultilanguageRowChangeEventHandler ah, ai, aj, ak;
            private DataColumn columnDatum, columnValuta, columnDo, columnAdresa, columnGrad, columnFakturaBroj, columnUslugaOpis, columnKolicina, columnEM, columnCenaBezDDV, columnCenaSoDDV, columnDDV, columnPresmetanDDV, columnVkupnoSoDDV, columnVkupno, columnPoPrijavaBroj, columnNacinPlacanje, columnNetoCena, columnVkupenIznos, columnMP, columnRecepcioner;

            /// <summary>
            /// Unlike the other tables, this constructor adds no columns itself. The name is set
            /// before InitClass runs, and AddFakturiMultilanguage finds the table by that name.
            /// </summary>
            public dtblFakturaMultilanguageDataTable() {
                this.TableName = "dtblFakturaMultilanguage";
                this.InitClass();
            }

            /// <summary>
            /// Each property returns its stored column field as it is, with no lookup by name.
            /// </summary>
            public DataColumn DatumColumn { get { return this.columnDatum; } }
            public DataColumn ValutaColumn { get { return this.columnValuta; } }
            public DataColumn DoColumn { get { return this.columnDo; } }
            public DataColumn AdresaColumn { get { return this.columnAdresa; } }
            public DataColumn GradColumn { get { return this.columnGrad; } }
            public DataColumn FakturaBrojColumn { get { return this.columnFakturaBroj; } }
            public DataColumn UslugaOpisColumn { get { return this.columnUslugaOpis; } }
            public DataColumn KolicinaColumn { get { return this.columnKolicina; } }
            public DataColumn EMColumn { get { return this.columnEM; } }
            public DataColumn CenaBezDDVColumn { get { return this.columnCenaBezDDV; } }
            public DataColumn CenaSoDDVColumn { get { return this.columnCenaSoDDV; } }
            public DataColumn DDVColumn { get { return this.columnDDV; } }
            public DataColumn PresmetanDDVColumn { get { return this.columnPresmetanDDV; } }
            public DataColumn VkupnoSoDDVColumn { get { return this.columnVkupnoSoDDV; } }
            public DataColumn VkupnoColumn { get { return this.columnVkupno; } }
            public DataColumn PoPrijavaBrojColumn { get { return this.columnPoPrijavaBroj; } }
            public DataColumn NacinPlacanjeColumn { get { return this.columnNacinPlacanje; } }
            public DataColumn NetoCenaColumn { get { return this.columnNetoCena; } }
            public DataColumn VkupenIznosColumn { get { return this.columnVkupenIznos; } }
            public DataColumn MPColumn { get { return this.columnMP; } }
            public DataColumn RecepcionerColumn { get { return this.columnRecepcioner; } }
        }

        /// <summary>
        /// Row and Action are set only here; their private setters keep them fixed after
        /// construction.
        /// </summary>
        public class dtblFakturaMultilanguageRowChangeEvent : global::System.EventArgs {
            public dtblFakturaMultilanguageRowChangeEvent(dtblFakturaMultilanguageRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public dtblFakturaMultilanguageRow Row { get; private set; }
            public DataRowAction Action { get; private set; }
        }

        /// <summary>
        /// These are ten string columns in this order. AddHotelGeneralii's values map onto them by
        /// position, so inserting a column here shifts every later value of every caller.
        /// </summary>
        public class dtblKorisnikDataTable : DataTable {
            public dtblKorisnikDataTable() : base("dtblKorisnik") {
                foreach (string c in new string[] { "KorisnikIme", "KorisnikAdresa", "KorisnikMesto", "KorisnikTelefon", "KorisnikTelefax", "KorisnikZSmetka", "KorisnikDepBanka", "DanocenBroj", "Email", "NadlezenSud" })
                    this.Columns.Add(c, typeof(string));
            }
            /// <summary>
            /// Each call looks the column up by name. A name that no longer matches a column gives
            /// null, because the string indexer of Columns returns null.
            /// </summary>
            public DataColumn KorisnikImeColumn { get { return this.Columns["KorisnikIme"]; } }
            public DataColumn KorisnikAdresaColumn { get { return this.Columns["KorisnikAdresa"]; } }
            public DataColumn KorisnikMestoColumn { get { return this.Columns["KorisnikMesto"]; } }
            public DataColumn KorisnikTelefonColumn { get { return this.Columns["KorisnikTelefon"]; } }
            public DataColumn KorisnikTelefaxColumn { get { return this.Columns["KorisnikTelefax"]; } }
            public DataColumn KorisnikZSmetkaColumn { get { return this.Columns["KorisnikZSmetka"]; } }
            public DataColumn KorisnikDepBankaColumn { get { return this.Columns["KorisnikDepBanka"]; } }
            public DataColumn DanocenBrojColumn { get { return this.Columns["DanocenBroj"]; } }
            public DataColumn EmailColumn { get { return this.Columns["Email"]; } }
            public DataColumn NadlezenSudColumn { get { return this.Columns["NadlezenSud"]; } }
            /// <summary>
            /// DataTable calls this whenever it creates a row, as Rows.Add with values does, so the
            /// rows of this table are dtblKorisnikRow objects. GetRowType below names the same
            /// type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblKorisnikRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(dtblKorisnikRow); }
        }

        /// <summary>
        /// Four account slots, filled left to right by AddAllZiroSmetki.
        /// </summary>
        public class dtblZiroSmetkiDataTable : DataTable {
            public dtblZiroSmetkiDataTable() : base("dtblZiroSmetki") {
                foreach (string c in new string[] { "ZSmetka1", "ZSmetka2", "ZSmetka3", "ZSmetka4" })
                    this.Columns.Add(c, typeof(string));
            }
            public DataColumn ZSmetka1Column { get { return this.Columns["ZSmetka1"]; } }
            public DataColumn ZSmetka2Column { get { return this.Columns["ZSmetka2"]; } }
            public DataColumn ZSmetka3Column { get { return this.Columns["ZSmetka3"]; } }
            public DataColumn ZSmetka4Column { get { return this.Columns["ZSmetka4"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblZiroSmetkiRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(dtblZiroSmetkiRow); }
        }

        /// <summary>
        /// The table is two columns wide, with one row per AddImage call; passing a third value to
        /// AddImage makes Rows.Add throw.
        /// </summary>
        public class dtblImageDataTable : DataTable {
            public dtblImageDataTable() : base("dtblImage") {
                foreach (string c in new string[] { "ImagePath", "NoLicence" })
                    this.Columns.Add(c, typeof(string));
            }
            public DataColumn ImagePathColumn { get { return this.Columns["ImagePath"]; } }
            public DataColumn NoLicenceColumn { get { return this.Columns["NoLicence"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblImageRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(dtblImageRow); }
        }

        /// <summary>
        /// There are eighteen string columns, and AddFakturaGeneralii must pass its values in this
        /// order. For example, its third value goes to FakturaBroj and its eighteenth to SobaBroj.
        /// </summary>
        public class dtblFakturaDataTable : DataTable {
            public dtblFakturaDataTable() : base("dtblFaktura") {
                foreach (string c in new string[] { "Datum", "DatumNaDDO", "FakturaBroj", "FakturaNaIme", "FakturaNaPrezime", "FakturaNaAdresa", "FakturaNaMesto", "VkupnoDDV", "VkupnoBezDDV", "CenaTotal", "Placanje", "PrijavaBroj", "ddv5", "ddv18", "Bukvi", "DatumPrijava", "DatumOdjava", "SobaBroj" })
                    this.Columns.Add(c, typeof(string));
            }
            public DataColumn DatumColumn { get { return this.Columns["Datum"]; } }
            public DataColumn DatumNaDDOColumn { get { return this.Columns["DatumNaDDO"]; } }
            public DataColumn FakturaBrojColumn { get { return this.Columns["FakturaBroj"]; } }
            public DataColumn FakturaNaImeColumn { get { return this.Columns["FakturaNaIme"]; } }
            public DataColumn FakturaNaPrezimeColumn { get { return this.Columns["FakturaNaPrezime"]; } }
            public DataColumn FakturaNaAdresaColumn { get { return this.Columns["FakturaNaAdresa"]; } }
            public DataColumn FakturaNaMestoColumn { get { return this.Columns["FakturaNaMesto"]; } }
            public DataColumn VkupnoDDVColumn { get { return this.Columns["VkupnoDDV"]; } }
            public DataColumn VkupnoBezDDVColumn { get { return this.Columns["VkupnoBezDDV"]; } }
            public DataColumn CenaTotalColumn { get { return this.Columns["CenaTotal"]; } }
            public DataColumn PlacanjeColumn { get { return this.Columns["Placanje"]; } }
            public DataColumn PrijavaBrojColumn { get { return this.Columns["PrijavaBroj"]; } }
            public DataColumn ddv5Column { get { return this.Columns["ddv5"]; } }
            public DataColumn ddv18Column { get { return this.Columns["ddv18"]; } }
            public DataColumn BukviColumn { get { return this.Columns["Bukvi"]; } }
            public DataColumn DatumPrijavaColumn { get { return this.Columns["DatumPrijava"]; } }
            public DataColumn DatumOdjavaColumn { get { return this.Columns["DatumOdjava"]; } }
            public DataColumn SobaBrojColumn { get { return this.Columns["SobaBroj"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblFakturaRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(dtblFakturaRow); }
        }

        /// <summary>
        /// Each invoice line has ten columns. A row given only ("Room", "3") fills UslugaOpis and
        /// BrojDenovi and prints as those two values followed by eight empty fields joined with " |
        /// ".
        /// </summary>
        public class dtblUslugiStavkiDataTable : DataTable {
            public dtblUslugiStavkiDataTable() : base("dtblUslugiStavki") {
                foreach (string c in new string[] { "UslugaOpis", "BrojDenovi", "CenaSoDDV", "CenaBezDDV", "DDVProcent", "DDV", "VkupnoSoDDV", "EdMerka", "NetoCena", "VkupnoDDV" })
                    this.Columns.Add(c, typeof(string));
            }
            public DataColumn UslugaOpisColumn { get { return this.Columns["UslugaOpis"]; } }
            public DataColumn BrojDenoviColumn { get { return this.Columns["BrojDenovi"]; } }
            public DataColumn CenaSoDDVColumn { get { return this.Columns["CenaSoDDV"]; } }
            public DataColumn CenaBezDDVColumn { get { return this.Columns["CenaBezDDV"]; } }
            public DataColumn DDVProcentColumn { get { return this.Columns["DDVProcent"]; } }
            public DataColumn DDVColumn { get { return this.Columns["DDV"]; } }
            public DataColumn VkupnoSoDDVColumn { get { return this.Columns["VkupnoSoDDV"]; } }
            public DataColumn EdMerkaColumn { get { return this.Columns["EdMerka"]; } }
            public DataColumn NetoCenaColumn { get { return this.Columns["NetoCena"]; } }
            public DataColumn VkupnoDDVColumn { get { return this.Columns["VkupnoDDV"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblUslugiStavkiRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(dtblUslugiStavkiRow); }
        }

        /// <summary>
        /// Three columns, one row per AddTotalForReport call.
        /// </summary>
        public class dtblReportReportDataTable : DataTable {
            public dtblReportReportDataTable() : base("dtblReportReport") {
                foreach (string c in new string[] { "Total", "ReportOD", "ReportDO" })
                    this.Columns.Add(c, typeof(string));
            }
            public DataColumn TotalColumn { get { return this.Columns["Total"]; } }
            public DataColumn ReportODColumn { get { return this.Columns["ReportOD"]; } }
            public DataColumn ReportDOColumn { get { return this.Columns["ReportDO"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblReportReportRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(dtblReportReportRow); }
        }

        /// <summary>
        /// Od_Datum and Do_Datum keep their underscores. These names are also the header printed
        /// above the rows, because the printing window prints the column names as each table's
        /// first line.
        /// </summary>
        public class dtblUslugiStavkiReportDataTable : DataTable {
            public dtblUslugiStavkiReportDataTable() : base("dtblUslugiStavkiReport") {
                foreach (string c in new string[] { "UslugaOpis", "Kolicina", "Od_Datum", "Do_Datum", "Vkupno_so_DDV" })
                    this.Columns.Add(c, typeof(string));
            }
            public DataColumn UslugaOpisColumn { get { return this.Columns["UslugaOpis"]; } }
            public DataColumn KolicinaColumn { get { return this.Columns["Kolicina"]; } }
            public DataColumn Od_DatumColumn { get { return this.Columns["Od_Datum"]; } }
            public DataColumn Do_DatumColumn { get { return this.Columns["Do_Datum"]; } }
            public DataColumn Vkupno_so_DDVColumn { get { return this.Columns["Vkupno_so_DDV"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblUslugiStavkiReportRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(dtblUslugiStavkiReportRow); }
        }

        /// <summary>
        /// Caption table of the report: each row holds eight caption texts, matched to these column
        /// names only by position.
        /// </summary>
        public class dtblReportMultilanguageDataTable : DataTable {
            public dtblReportMultilanguageDataTable() : base("dtblReportMultilanguage") {
                foreach (string c in new string[] { "Izvestaj", "od", "Usluga", "Kolicina", "OdDatum", "DoDatum", "UslugaVkupno", "Vkupno" })
                    this.Columns.Add(c, typeof(string));
            }
            public DataColumn IzvestajColumn { get { return this.Columns["Izvestaj"]; } }
            public DataColumn odColumn { get { return this.Columns["od"]; } }
            public DataColumn UslugaColumn { get { return this.Columns["Usluga"]; } }
            public DataColumn KolicinaColumn { get { return this.Columns["Kolicina"]; } }
            public DataColumn OdDatumColumn { get { return this.Columns["OdDatum"]; } }
            public DataColumn DoDatumColumn { get { return this.Columns["DoDatum"]; } }
            public DataColumn UslugaVkupnoColumn { get { return this.Columns["UslugaVkupno"]; } }
            public DataColumn VkupnoColumn { get { return this.Columns["Vkupno"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtblReportMultilanguageRow(builder); }
            /// <summary>
            /// Pairs with NewRowFromBuilder above; both name dtblReportMultilanguageRow.
            /// </summary>
            protected override global::System.Type GetRowType() { return typeof(dtblReportMultilanguageRow); }
        }
    }
}
