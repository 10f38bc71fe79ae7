namespace evmeTor {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsFaktura : global::System.Data.DataSet {
        public partial class dtblFakturaMultilanguageDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            public event dtblFakturaMultilanguageRowChangeEventHandler dtblFakturaMultilanguageRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.aj += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.aj -= value;
                }
            }
            
            public event dtblFakturaMultilanguageRowChangeEventHandler dtblFakturaMultilanguageRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ak += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ak -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AdddtblFakturaMultilanguageRow(dtblFakturaMultilanguageRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public dtblFakturaMultilanguageRow AdddtblFakturaMultilanguageRow(string Datum, string Valuta, string Do, string Adresa, string Grad, string FakturaBroj, string UslugaOpis, string Kolicina, string EM, string CenaBezDDV, string CenaSoDDV, string DDV, string PresmetanDDV, string VkupnoSoDDV, string Vkupno, string PoPrijavaBroj, string NacinPlacanje, string NetoCena, string VkupenIznos, string MP, string Recepcioner) {
                dtblFakturaMultilanguageRow rowdtblFakturaMultilanguageRow = ((dtblFakturaMultilanguageRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Datum,
                        Valuta,
                        Do,
                        Adresa,
                        Grad,
                        FakturaBroj,
                        UslugaOpis,
                        Kolicina,
                        EM,
                        CenaBezDDV,
                        CenaSoDDV,
                        DDV,
                        PresmetanDDV,
                        VkupnoSoDDV,
                        Vkupno,
                        PoPrijavaBroj,
                        NacinPlacanje,
                        NetoCena,
                        VkupenIznos,
                        MP,
                        Recepcioner};
                rowdtblFakturaMultilanguageRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtblFakturaMultilanguageRow);
                return rowdtblFakturaMultilanguageRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                dtblFakturaMultilanguageDataTable cln = ((dtblFakturaMultilanguageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtblFakturaMultilanguageDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnDatum = base.Columns["Datum"];
                this.columnValuta = base.Columns["Valuta"];
                this.columnDo = base.Columns["Do"];
                this.columnAdresa = base.Columns["Adresa"];
                this.columnGrad = base.Columns["Grad"];
                this.columnFakturaBroj = base.Columns["FakturaBroj"];
                this.columnUslugaOpis = base.Columns["UslugaOpis"];
                this.columnKolicina = base.Columns["Kolicina"];
                this.columnEM = base.Columns["EM"];
                this.columnCenaBezDDV = base.Columns["CenaBezDDV"];
                this.columnCenaSoDDV = base.Columns["CenaSoDDV"];
                this.columnDDV = base.Columns["DDV"];
                this.columnPresmetanDDV = base.Columns["PresmetanDDV"];
                this.columnVkupnoSoDDV = base.Columns["VkupnoSoDDV"];
                this.columnVkupno = base.Columns["Vkupno"];
                this.columnPoPrijavaBroj = base.Columns["PoPrijavaBroj"];
                this.columnNacinPlacanje = base.Columns["NacinPlacanje"];
                this.columnNetoCena = base.Columns["NetoCena"];
                this.columnVkupenIznos = base.Columns["VkupenIznos"];
                this.columnMP = base.Columns["MP"];
                this.columnRecepcioner = base.Columns["Recepcioner"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnDatum = new global::System.Data.DataColumn("Datum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatum);
                this.columnValuta = new global::System.Data.DataColumn("Valuta", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValuta);
                this.columnDo = new global::System.Data.DataColumn("Do", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDo);
                this.columnAdresa = new global::System.Data.DataColumn("Adresa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdresa);
                this.columnGrad = new global::System.Data.DataColumn("Grad", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrad);
                this.columnFakturaBroj = new global::System.Data.DataColumn("FakturaBroj", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFakturaBroj);
                this.columnUslugaOpis = new global::System.Data.DataColumn("UslugaOpis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUslugaOpis);
                this.columnKolicina = new global::System.Data.DataColumn("Kolicina", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKolicina);
                this.columnEM = new global::System.Data.DataColumn("EM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEM);
                this.columnCenaBezDDV = new global::System.Data.DataColumn("CenaBezDDV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCenaBezDDV);
                this.columnCenaSoDDV = new global::System.Data.DataColumn("CenaSoDDV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCenaSoDDV);
                this.columnDDV = new global::System.Data.DataColumn("DDV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDV);
                this.columnPresmetanDDV = new global::System.Data.DataColumn("PresmetanDDV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPresmetanDDV);
                this.columnVkupnoSoDDV = new global::System.Data.DataColumn("VkupnoSoDDV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVkupnoSoDDV);
                this.columnVkupno = new global::System.Data.DataColumn("Vkupno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVkupno);
                this.columnPoPrijavaBroj = new global::System.Data.DataColumn("PoPrijavaBroj", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPoPrijavaBroj);
                this.columnNacinPlacanje = new global::System.Data.DataColumn("NacinPlacanje", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNacinPlacanje);
                this.columnNetoCena = new global::System.Data.DataColumn("NetoCena", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetoCena);
                this.columnVkupenIznos = new global::System.Data.DataColumn("VkupenIznos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVkupenIznos);
                this.columnMP = new global::System.Data.DataColumn("MP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMP);
                this.columnRecepcioner = new global::System.Data.DataColumn("Recepcioner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecepcioner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public dtblFakturaMultilanguageRow NewdtblFakturaMultilanguageRow() {
                return ((dtblFakturaMultilanguageRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtblFakturaMultilanguageRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(dtblFakturaMultilanguageRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ai != null)) {
                    this.ai(this, new dtblFakturaMultilanguageRowChangeEvent(((dtblFakturaMultilanguageRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ah != null)) {
                    this.ah(this, new dtblFakturaMultilanguageRowChangeEvent(((dtblFakturaMultilanguageRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ak != null)) {
                    this.ak(this, new dtblFakturaMultilanguageRowChangeEvent(((dtblFakturaMultilanguageRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.aj != null)) {
                    this.aj(this, new dtblFakturaMultilanguageRowChangeEvent(((dtblFakturaMultilanguageRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemovedtblFakturaMultilanguageRow(dtblFakturaMultilanguageRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsFaktura ds = new dsFaktura();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "dtblFakturaMultilanguageDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtblKorisnikRow : global::System.Data.DataRow {
            
            private dtblKorisnikDataTable tabledtblKorisnik;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal dtblKorisnikRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblKorisnik = ((dtblKorisnikDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string KorisnikIme {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.KorisnikImeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KorisnikIme\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.KorisnikImeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string KorisnikAdresa {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.KorisnikAdresaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KorisnikAdresa\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.KorisnikAdresaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string KorisnikMesto {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.KorisnikMestoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KorisnikMesto\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.KorisnikMestoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string KorisnikTelefon {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.KorisnikTelefonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KorisnikTelefon\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.KorisnikTelefonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string KorisnikTelefax {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.KorisnikTelefaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KorisnikTelefax\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.KorisnikTelefaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string KorisnikZSmetka {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.KorisnikZSmetkaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KorisnikZSmetka\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.KorisnikZSmetkaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string KorisnikDepBanka {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.KorisnikDepBankaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KorisnikDepBanka\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.KorisnikDepBankaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string DanocenBroj {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.DanocenBrojColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DanocenBroj\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.DanocenBrojColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Email {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.EmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Email\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.EmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string NadlezenSud {
                get {
                    try {
                        return ((string)(this[this.tabledtblKorisnik.NadlezenSudColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NadlezenSud\' in table \'dtblKorisnik\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblKorisnik.NadlezenSudColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsKorisnikImeNull() {
                return this.IsNull(this.tabledtblKorisnik.KorisnikImeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetKorisnikImeNull() {
                this[this.tabledtblKorisnik.KorisnikImeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsKorisnikAdresaNull() {
                return this.IsNull(this.tabledtblKorisnik.KorisnikAdresaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetKorisnikAdresaNull() {
                this[this.tabledtblKorisnik.KorisnikAdresaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsKorisnikMestoNull() {
                return this.IsNull(this.tabledtblKorisnik.KorisnikMestoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetKorisnikMestoNull() {
                this[this.tabledtblKorisnik.KorisnikMestoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsKorisnikTelefonNull() {
                return this.IsNull(this.tabledtblKorisnik.KorisnikTelefonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetKorisnikTelefonNull() {
                this[this.tabledtblKorisnik.KorisnikTelefonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsKorisnikTelefaxNull() {
                return this.IsNull(this.tabledtblKorisnik.KorisnikTelefaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetKorisnikTelefaxNull() {
                this[this.tabledtblKorisnik.KorisnikTelefaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsKorisnikZSmetkaNull() {
                return this.IsNull(this.tabledtblKorisnik.KorisnikZSmetkaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetKorisnikZSmetkaNull() {
                this[this.tabledtblKorisnik.KorisnikZSmetkaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsKorisnikDepBankaNull() {
                return this.IsNull(this.tabledtblKorisnik.KorisnikDepBankaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetKorisnikDepBankaNull() {
                this[this.tabledtblKorisnik.KorisnikDepBankaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDanocenBrojNull() {
                return this.IsNull(this.tabledtblKorisnik.DanocenBrojColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDanocenBrojNull() {
                this[this.tabledtblKorisnik.DanocenBrojColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsEmailNull() {
                return this.IsNull(this.tabledtblKorisnik.EmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetEmailNull() {
                this[this.tabledtblKorisnik.EmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsNadlezenSudNull() {
                return this.IsNull(this.tabledtblKorisnik.NadlezenSudColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetNadlezenSudNull() {
                this[this.tabledtblKorisnik.NadlezenSudColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtblFakturaRow : global::System.Data.DataRow {
            
            private dtblFakturaDataTable tabledtblFaktura;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal dtblFakturaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtblFaktura = ((dtblFakturaDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Datum {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.DatumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Datum\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.DatumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string DatumNaDDO {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.DatumNaDDOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DatumNaDDO\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.DatumNaDDOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string FakturaBroj {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.FakturaBrojColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FakturaBroj\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.FakturaBrojColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string FakturaNaIme {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.FakturaNaImeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FakturaNaIme\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.FakturaNaImeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string FakturaNaPrezime {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.FakturaNaPrezimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FakturaNaPrezime\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.FakturaNaPrezimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string FakturaNaAdresa {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.FakturaNaAdresaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FakturaNaAdresa\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.FakturaNaAdresaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string FakturaNaMesto {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.FakturaNaMestoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FakturaNaMesto\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.FakturaNaMestoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string VkupnoDDV {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.VkupnoDDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VkupnoDDV\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.VkupnoDDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string VkupnoBezDDV {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.VkupnoBezDDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VkupnoBezDDV\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.VkupnoBezDDVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string CenaTotal {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.CenaTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CenaTotal\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.CenaTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Placanje {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.PlacanjeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Placanje\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.PlacanjeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string PrijavaBroj {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.PrijavaBrojColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrijavaBroj\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.PrijavaBrojColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string ddv5 {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.ddv5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ddv5\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.ddv5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string ddv18 {
                get {
                    try {
                        return ((string)(this[this.tabledtblFaktura.ddv18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ddv18\' in table \'dtblFaktura\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtblFaktura.ddv18Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
