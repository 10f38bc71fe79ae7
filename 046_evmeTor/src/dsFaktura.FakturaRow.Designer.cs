namespace evmeTor {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsFaktura : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtblFakturaRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Bukvi {
                get {
                        try {
                            return ((string)(this[this.tabledtblFaktura.BukviColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'Bukvi\' in table \'dtblFaktura\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblFaktura.BukviColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatumPrijava {
                get {
                        try {
                            return ((string)(this[this.tabledtblFaktura.DatumPrijavaColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'DatumPrijava\' in table \'dtblFaktura\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblFaktura.DatumPrijavaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatumOdjava {
                get {
                        try {
                            return ((string)(this[this.tabledtblFaktura.DatumOdjavaColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'DatumOdjava\' in table \'dtblFaktura\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblFaktura.DatumOdjavaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SobaBroj {
                get {
                        try {
                            return ((string)(this[this.tabledtblFaktura.SobaBrojColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'SobaBroj\' in table \'dtblFaktura\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblFaktura.SobaBrojColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDatumNull() {
                return this.IsNull(this.tabledtblFaktura.DatumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDatumNull() {
                this[this.tabledtblFaktura.DatumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDatumNaDDONull() {
                return this.IsNull(this.tabledtblFaktura.DatumNaDDOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDatumNaDDONull() {
                this[this.tabledtblFaktura.DatumNaDDOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFakturaBrojNull() {
                return this.IsNull(this.tabledtblFaktura.FakturaBrojColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFakturaBrojNull() {
                this[this.tabledtblFaktura.FakturaBrojColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFakturaNaImeNull() {
                return this.IsNull(this.tabledtblFaktura.FakturaNaImeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFakturaNaImeNull() {
                this[this.tabledtblFaktura.FakturaNaImeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFakturaNaPrezimeNull() {
                return this.IsNull(this.tabledtblFaktura.FakturaNaPrezimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFakturaNaPrezimeNull() {
                this[this.tabledtblFaktura.FakturaNaPrezimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFakturaNaAdresaNull() {
                return this.IsNull(this.tabledtblFaktura.FakturaNaAdresaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFakturaNaAdresaNull() {
                this[this.tabledtblFaktura.FakturaNaAdresaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFakturaNaMestoNull() {
                return this.IsNull(this.tabledtblFaktura.FakturaNaMestoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFakturaNaMestoNull() {
                this[this.tabledtblFaktura.FakturaNaMestoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupnoDDVNull() {
                return this.IsNull(this.tabledtblFaktura.VkupnoDDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupnoDDVNull() {
                this[this.tabledtblFaktura.VkupnoDDVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupnoBezDDVNull() {
                return this.IsNull(this.tabledtblFaktura.VkupnoBezDDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupnoBezDDVNull() {
                this[this.tabledtblFaktura.VkupnoBezDDVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCenaTotalNull() {
                return this.IsNull(this.tabledtblFaktura.CenaTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCenaTotalNull() {
                this[this.tabledtblFaktura.CenaTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlacanjeNull() {
                return this.IsNull(this.tabledtblFaktura.PlacanjeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlacanjeNull() {
                this[this.tabledtblFaktura.PlacanjeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrijavaBrojNull() {
                return this.IsNull(this.tabledtblFaktura.PrijavaBrojColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrijavaBrojNull() {
                this[this.tabledtblFaktura.PrijavaBrojColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isddv5Null() {
                return this.IsNull(this.tabledtblFaktura.ddv5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setddv5Null() {
                this[this.tabledtblFaktura.ddv5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isddv18Null() {
                return this.IsNull(this.tabledtblFaktura.ddv18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setddv18Null() {
                this[this.tabledtblFaktura.ddv18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBukviNull() {
                return this.IsNull(this.tabledtblFaktura.BukviColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBukviNull() {
                this[this.tabledtblFaktura.BukviColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDatumPrijavaNull() {
                return this.IsNull(this.tabledtblFaktura.DatumPrijavaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDatumPrijavaNull() {
                this[this.tabledtblFaktura.DatumPrijavaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDatumOdjavaNull() {
                return this.IsNull(this.tabledtblFaktura.DatumOdjavaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDatumOdjavaNull() {
                this[this.tabledtblFaktura.DatumOdjavaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSobaBrojNull() {
                return this.IsNull(this.tabledtblFaktura.SobaBrojColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSobaBrojNull() {
                this[this.tabledtblFaktura.SobaBrojColumn] = global::System.Convert.DBNull;
            }
        }

        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtblImageRow : global::System.Data.DataRow {
            
            private dtblImageDataTable tabledtblImage;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtblImageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblImage = ((dtblImageDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ImagePath {
                get {
                        try {
                            return ((string)(this[this.tabledtblImage.ImagePathColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'ImagePath\' in table \'dtblImage\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblImage.ImagePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NoLicence {
                get {
                        try {
                            return ((string)(this[this.tabledtblImage.NoLicenceColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'NoLicence\' in table \'dtblImage\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblImage.NoLicenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImagePathNull() {
                return this.IsNull(this.tabledtblImage.ImagePathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImagePathNull() {
                this[this.tabledtblImage.ImagePathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoLicenceNull() {
                return this.IsNull(this.tabledtblImage.NoLicenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoLicenceNull() {
                this[this.tabledtblImage.NoLicenceColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtblUslugiStavkiRow : global::System.Data.DataRow {
            
            private dtblUslugiStavkiDataTable tabledtblUslugiStavki;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtblUslugiStavkiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblUslugiStavki = ((dtblUslugiStavkiDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UslugaOpis {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.UslugaOpisColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'UslugaOpis\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.UslugaOpisColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrojDenovi {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.BrojDenoviColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'BrojDenovi\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.BrojDenoviColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CenaSoDDV {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.CenaSoDDVColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'CenaSoDDV\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.CenaSoDDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CenaBezDDV {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.CenaBezDDVColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'CenaBezDDV\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.CenaBezDDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDVProcent {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.DDVProcentColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'DDVProcent\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.DDVProcentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDV {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.DDVColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'DDV\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.DDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VkupnoSoDDV {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.VkupnoSoDDVColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'VkupnoSoDDV\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.VkupnoSoDDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EdMerka {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.EdMerkaColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'EdMerka\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.EdMerkaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NetoCena {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.NetoCenaColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'NetoCena\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.NetoCenaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VkupnoDDV {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavki.VkupnoDDVColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'VkupnoDDV\' in table \'dtblUslugiStavki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavki.VkupnoDDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslugaOpisNull() {
                return this.IsNull(this.tabledtblUslugiStavki.UslugaOpisColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslugaOpisNull() {
                this[this.tabledtblUslugiStavki.UslugaOpisColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBrojDenoviNull() {
                return this.IsNull(this.tabledtblUslugiStavki.BrojDenoviColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBrojDenoviNull() {
                this[this.tabledtblUslugiStavki.BrojDenoviColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCenaSoDDVNull() {
                return this.IsNull(this.tabledtblUslugiStavki.CenaSoDDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCenaSoDDVNull() {
                this[this.tabledtblUslugiStavki.CenaSoDDVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCenaBezDDVNull() {
                return this.IsNull(this.tabledtblUslugiStavki.CenaBezDDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCenaBezDDVNull() {
                this[this.tabledtblUslugiStavki.CenaBezDDVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDVProcentNull() {
                return this.IsNull(this.tabledtblUslugiStavki.DDVProcentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDVProcentNull() {
                this[this.tabledtblUslugiStavki.DDVProcentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDVNull() {
                return this.IsNull(this.tabledtblUslugiStavki.DDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDVNull() {
                this[this.tabledtblUslugiStavki.DDVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupnoSoDDVNull() {
                return this.IsNull(this.tabledtblUslugiStavki.VkupnoSoDDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupnoSoDDVNull() {
                this[this.tabledtblUslugiStavki.VkupnoSoDDVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEdMerkaNull() {
                return this.IsNull(this.tabledtblUslugiStavki.EdMerkaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEdMerkaNull() {
                this[this.tabledtblUslugiStavki.EdMerkaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNetoCenaNull() {
                return this.IsNull(this.tabledtblUslugiStavki.NetoCenaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNetoCenaNull() {
                this[this.tabledtblUslugiStavki.NetoCenaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupnoDDVNull() {
                return this.IsNull(this.tabledtblUslugiStavki.VkupnoDDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupnoDDVNull() {
                this[this.tabledtblUslugiStavki.VkupnoDDVColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtblUslugiStavkiReportRow : global::System.Data.DataRow {
            
            private dtblUslugiStavkiReportDataTable tabledtblUslugiStavkiReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtblUslugiStavkiReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblUslugiStavkiReport = ((dtblUslugiStavkiReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UslugaOpis {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavkiReport.UslugaOpisColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'UslugaOpis\' in table \'dtblUslugiStavkiReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavkiReport.UslugaOpisColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Kolicina {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavkiReport.KolicinaColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'Kolicina\' in table \'dtblUslugiStavkiReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavkiReport.KolicinaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Od_Datum {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavkiReport.Od_DatumColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'Od Datum\' in table \'dtblUslugiStavkiReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavkiReport.Od_DatumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Do_Datum {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavkiReport.Do_DatumColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'Do Datum\' in table \'dtblUslugiStavkiReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavkiReport.Do_DatumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Vkupno_so_DDV {
                get {
                        try {
                            return ((string)(this[this.tabledtblUslugiStavkiReport.Vkupno_so_DDVColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'Vkupno so DDV\' in table \'dtblUslugiStavkiReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblUslugiStavkiReport.Vkupno_so_DDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslugaOpisNull() {
                return this.IsNull(this.tabledtblUslugiStavkiReport.UslugaOpisColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslugaOpisNull() {
                this[this.tabledtblUslugiStavkiReport.UslugaOpisColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKolicinaNull() {
                return this.IsNull(this.tabledtblUslugiStavkiReport.KolicinaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKolicinaNull() {
                this[this.tabledtblUslugiStavkiReport.KolicinaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOd_DatumNull() {
                return this.IsNull(this.tabledtblUslugiStavkiReport.Od_DatumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOd_DatumNull() {
                this[this.tabledtblUslugiStavkiReport.Od_DatumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDo_DatumNull() {
                return this.IsNull(this.tabledtblUslugiStavkiReport.Do_DatumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDo_DatumNull() {
                this[this.tabledtblUslugiStavkiReport.Do_DatumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupno_so_DDVNull() {
                return this.IsNull(this.tabledtblUslugiStavkiReport.Vkupno_so_DDVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupno_so_DDVNull() {
                this[this.tabledtblUslugiStavkiReport.Vkupno_so_DDVColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtblReportReportRow : global::System.Data.DataRow {
            
            private dtblReportReportDataTable tabledtblReportReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtblReportReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblReportReport = ((dtblReportReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Total {
                get {
                        try {
                            return ((string)(this[this.tabledtblReportReport.TotalColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'Total\' in table \'dtblReportReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblReportReport.TotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReportOD {
                get {
                        try {
                            return ((string)(this[this.tabledtblReportReport.ReportODColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'ReportOD\' in table \'dtblReportReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblReportReport.ReportODColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReportDO {
                get {
                        try {
                            return ((string)(this[this.tabledtblReportReport.ReportDOColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'ReportDO\' in table \'dtblReportReport\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblReportReport.ReportDOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalNull() {
                return this.IsNull(this.tabledtblReportReport.TotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalNull() {
                this[this.tabledtblReportReport.TotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportODNull() {
                return this.IsNull(this.tabledtblReportReport.ReportODColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportODNull() {
                this[this.tabledtblReportReport.ReportODColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportDONull() {
                return this.IsNull(this.tabledtblReportReport.ReportDOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportDONull() {
                this[this.tabledtblReportReport.ReportDOColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtblZiroSmetkiRow : global::System.Data.DataRow {
            
            private dtblZiroSmetkiDataTable tabledtblZiroSmetki;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtblZiroSmetkiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblZiroSmetki = ((dtblZiroSmetkiDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZSmetka1 {
                get {
                        try {
                            return ((string)(this[this.tabledtblZiroSmetki.ZSmetka1Column]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'ZSmetka1\' in table \'dtblZiroSmetki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblZiroSmetki.ZSmetka1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZSmetka2 {
                get {
                        try {
                            return ((string)(this[this.tabledtblZiroSmetki.ZSmetka2Column]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'ZSmetka2\' in table \'dtblZiroSmetki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblZiroSmetki.ZSmetka2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZSmetka3 {
                get {
                        try {
                            return ((string)(this[this.tabledtblZiroSmetki.ZSmetka3Column]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'ZSmetka3\' in table \'dtblZiroSmetki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblZiroSmetki.ZSmetka3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZSmetka4 {
                get {
                        try {
                            return ((string)(this[this.tabledtblZiroSmetki.ZSmetka4Column]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'ZSmetka4\' in table \'dtblZiroSmetki\' is DBNull.", e);
                        }
                }
                set {
                        this[this.tabledtblZiroSmetki.ZSmetka4Column] = value;
                }
            }
        }
    }
}
