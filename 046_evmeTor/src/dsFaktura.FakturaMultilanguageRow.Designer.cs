namespace evmeTor {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsFaktura : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtblFakturaMultilanguageRow : global::System.Data.DataRow {

            private dtblFakturaMultilanguageDataTable tabledtblFakturaMultilanguage;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtblFakturaMultilanguageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblFakturaMultilanguage = ((dtblFakturaMultilanguageDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Datum {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.DatumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Datum\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.DatumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Valuta {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.ValutaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Valuta\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.ValutaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Do {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.DoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Do\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.DoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Adresa {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.AdresaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Adresa\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.AdresaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Grad {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.GradColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Grad\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.GradColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FakturaBroj {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.FakturaBrojColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FakturaBroj\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.FakturaBrojColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UslugaOpis {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.UslugaOpisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslugaOpis\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.UslugaOpisColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Kolicina {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.KolicinaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Kolicina\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.KolicinaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EM {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.EMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EM\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.EMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CenaBezDDV {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.CenaBezDDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CenaBezDDV\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.CenaBezDDVColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CenaSoDDV {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.CenaSoDDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CenaSoDDV\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.CenaSoDDVColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDV {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.DDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDV\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.DDVColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PresmetanDDV {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.PresmetanDDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PresmetanDDV\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.PresmetanDDVColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VkupnoSoDDV {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.VkupnoSoDDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VkupnoSoDDV\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.VkupnoSoDDVColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Vkupno {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.VkupnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vkupno\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.VkupnoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PoPrijavaBroj {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.PoPrijavaBrojColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PoPrijavaBroj\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.PoPrijavaBrojColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NacinPlacanje {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.NacinPlacanjeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NacinPlacanje\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.NacinPlacanjeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NetoCena {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.NetoCenaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NetoCena\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.NetoCenaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VkupenIznos {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.VkupenIznosColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VkupenIznos\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.VkupenIznosColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MP {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.MPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MP\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.MPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Recepcioner {
                get {
                    try {
                        return ((string)(this[this.tabledtblFakturaMultilanguage.RecepcionerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Recepcioner\' in table \'dtblFakturaMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFakturaMultilanguage.RecepcionerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDatumNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.DatumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDatumNull() {
                this[this.tabledtblFakturaMultilanguage.DatumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValutaNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.ValutaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValutaNull() {
                this[this.tabledtblFakturaMultilanguage.ValutaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDoNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.DoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDoNull() {
                this[this.tabledtblFakturaMultilanguage.DoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAdresaNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.AdresaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAdresaNull() {
                this[this.tabledtblFakturaMultilanguage.AdresaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGradNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.GradColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGradNull() {
                this[this.tabledtblFakturaMultilanguage.GradColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFakturaBrojNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.FakturaBrojColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFakturaBrojNull() {
                this[this.tabledtblFakturaMultilanguage.FakturaBrojColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslugaOpisNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.UslugaOpisColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslugaOpisNull() {
                this[this.tabledtblFakturaMultilanguage.UslugaOpisColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKolicinaNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.KolicinaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKolicinaNull() {
                this[this.tabledtblFakturaMultilanguage.KolicinaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEMNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.EMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEMNull() {
                this[this.tabledtblFakturaMultilanguage.EMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCenaBezDDVNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.CenaBezDDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCenaBezDDVNull() {
                this[this.tabledtblFakturaMultilanguage.CenaBezDDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCenaSoDDVNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.CenaSoDDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCenaSoDDVNull() {
                this[this.tabledtblFakturaMultilanguage.CenaSoDDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDVNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.DDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDVNull() {
                this[this.tabledtblFakturaMultilanguage.DDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPresmetanDDVNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.PresmetanDDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPresmetanDDVNull() {
                this[this.tabledtblFakturaMultilanguage.PresmetanDDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupnoSoDDVNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.VkupnoSoDDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupnoSoDDVNull() {
                this[this.tabledtblFakturaMultilanguage.VkupnoSoDDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupnoNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.VkupnoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupnoNull() {
                this[this.tabledtblFakturaMultilanguage.VkupnoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPoPrijavaBrojNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.PoPrijavaBrojColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPoPrijavaBrojNull() {
                this[this.tabledtblFakturaMultilanguage.PoPrijavaBrojColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNacinPlacanjeNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.NacinPlacanjeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNacinPlacanjeNull() {
                this[this.tabledtblFakturaMultilanguage.NacinPlacanjeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNetoCenaNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.NetoCenaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNetoCenaNull() {
                this[this.tabledtblFakturaMultilanguage.NetoCenaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupenIznosNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.VkupenIznosColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupenIznosNull() {
                this[this.tabledtblFakturaMultilanguage.VkupenIznosColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMPNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.MPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMPNull() {
                this[this.tabledtblFakturaMultilanguage.MPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecepcionerNull() {
                return this.IsNull(this.tabledtblFakturaMultilanguage.RecepcionerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecepcionerNull() {
                this[this.tabledtblFakturaMultilanguage.RecepcionerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtblZiroSmetkiRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZSmetka1Null() {
                return this.IsNull(this.tabledtblZiroSmetki.ZSmetka1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZSmetka1Null() {
                this[this.tabledtblZiroSmetki.ZSmetka1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZSmetka2Null() {
                return this.IsNull(this.tabledtblZiroSmetki.ZSmetka2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZSmetka2Null() {
                this[this.tabledtblZiroSmetki.ZSmetka2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZSmetka3Null() {
                return this.IsNull(this.tabledtblZiroSmetki.ZSmetka3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZSmetka3Null() {
                this[this.tabledtblZiroSmetki.ZSmetka3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZSmetka4Null() {
                return this.IsNull(this.tabledtblZiroSmetki.ZSmetka4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZSmetka4Null() {
                this[this.tabledtblZiroSmetki.ZSmetka4Column] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtblReportMultilanguageRow : global::System.Data.DataRow {

            private dtblReportMultilanguageDataTable tabledtblReportMultilanguage;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtblReportMultilanguageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblReportMultilanguage = ((dtblReportMultilanguageDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Izvestaj {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.IzvestajColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Izvestaj\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.IzvestajColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string od {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.odColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'od\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.odColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Usluga {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.UslugaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Usluga\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.UslugaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Kolicina {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.KolicinaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Kolicina\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.KolicinaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OdDatum {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.OdDatumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OdDatum\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.OdDatumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DoDatum {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.DoDatumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DoDatum\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.DoDatumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UslugaVkupno {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.UslugaVkupnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslugaVkupno\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.UslugaVkupnoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Vkupno {
                get {
                    try {
                        return ((string)(this[this.tabledtblReportMultilanguage.VkupnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vkupno\' in table \'dtblReportMultilanguage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblReportMultilanguage.VkupnoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIzvestajNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.IzvestajColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIzvestajNull() {
                this[this.tabledtblReportMultilanguage.IzvestajColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsodNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.odColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetodNull() {
                this[this.tabledtblReportMultilanguage.odColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslugaNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.UslugaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslugaNull() {
                this[this.tabledtblReportMultilanguage.UslugaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKolicinaNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.KolicinaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKolicinaNull() {
                this[this.tabledtblReportMultilanguage.KolicinaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOdDatumNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.OdDatumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOdDatumNull() {
                this[this.tabledtblReportMultilanguage.OdDatumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDoDatumNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.DoDatumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDoDatumNull() {
                this[this.tabledtblReportMultilanguage.DoDatumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslugaVkupnoNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.UslugaVkupnoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslugaVkupnoNull() {
                this[this.tabledtblReportMultilanguage.UslugaVkupnoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVkupnoNull() {
                return this.IsNull(this.tabledtblReportMultilanguage.VkupnoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVkupnoNull() {
                this[this.tabledtblReportMultilanguage.VkupnoColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtblKorisnikRowChangeEvent : global::System.EventArgs {
            
            private dtblKorisnikRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtblKorisnikRowChangeEvent(dtblKorisnikRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtblKorisnikRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtblFakturaRowChangeEvent : global::System.EventArgs {
            
            private dtblFakturaRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtblFakturaRowChangeEvent(dtblFakturaRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtblFakturaRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtblImageRowChangeEvent : global::System.EventArgs {
            
            private dtblImageRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtblImageRowChangeEvent(dtblImageRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtblImageRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}
