/*
 * A WinForms panel for viewing, adding and editing person records, each with a two-character code,
 * a name, a D/N active flag and a language, working beside a list control (frmAllLica) that it
 * owns. The list raises events: highlighting a row previews it here, selecting a row loads it into
 * m_Lice for editing, and asking for a new entry clears the form. Values move from m_Lice to the
 * controls through ObjectToControl and back through ControlToObject. After a save, the panel
 * reloads colLice from the database, passes it back to the list, and returns focus to the list.
 * Status-bar hints and the exit request leave the panel through events, and CColLice wraps the
 * database collection that supplies the records.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Core;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using evveVio.Base;
using evveVio.Controls;

namespace Accounting {
    /// <summary>
    /// Carries the text the panel wants shown in the host's status bar; an empty string is sent to
    /// clear it, as Edit and txtLice_LostFocus do.
    /// </summary>
    public class StatusBarInfLicaEventArgs : EventArgs {
        private string m_informacija;
        public StatusBarInfLicaEventArgs(string informacija) {
            m_informacija = informacija;
        }
        public string Informacija {
            get {
                return m_informacija;
            }
        }
    }

    public class EscapeLicaEventArgs : EventArgs {
        public EscapeLicaEventArgs() { }
    }

    /// <summary>
    /// The constructor creates frmAllLica and colLice, and they stay for the panel's lifetime.
    /// m_Lice is the record being edited; New resets it, and txtLice_Validate replaces it when the
    /// typed code matches an existing record.
    /// </summary>
    public class pnlLice : UserControl {

        /// <summary>
        /// Called once from the constructor. Calling it again would add every language name to
        /// cmbBoxJazik a second time, because Items is never cleared.
        /// </summary>
        private void LoadControlLanguage() {

            this.btnDodaj.Text = Lang.GetString("btnDodaj");
            this.btnIzmeni.Text = Lang.GetString("btnIzmeni");
            this.btnRecord.Text = Lang.GetString("btnSnimi");
            this.btnCancel.Text = Lang.GetString("btnOtkazi");

            this.btnIzlez.Text = Lang.GetString("btnIzlez");

            this.lblAktivna.Text = Lang.GetString("active");
            this.lblLice.Text = Lang.GetString("Lice");
            this.lblLiceIme.Text = Lang.GetString("ImePrezime");
            this.lblJazikFix.Text = Lang.GetString("Jazik");

            ILanguageManager langMng = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
            foreach (Language lang in langMng.Languages) {
                this.cmbBoxJazik.Items.Add(lang.Name);
            }
        }

        /// <summary>
        /// Does something only when param is true, and then publishes the key hints for list mode
        /// (Esc, Insert, Enter).
        /// </summary>
        private void ForStatusInformacija(bool param) {
            if (param == true) {
                if (onStatusBarInformacija != null)
                    onStatusBarInformacija(this, new StatusBarInfLicaEventArgs("<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <Insert>-" + Lang.GetString("btnDodaj") + ", <Enter>-" + Lang.GetString("changeSelected")));
            }
        }

        /// <summary>
        /// The text box holds the localized yes/no word. This maps it back to the fixed codes "D"
        /// or "N", and any other text is stored trimmed as typed.
        /// </summary>
        private void ControlToObject() {
            m_Lice.Lice = txtLice.Text.Trim();
            m_Lice.LiceIme = txtLiceIme.Text.Trim();

            string active = txtAktivna.Text.Trim();
            if (active == Lang.GetString("D"))
                active = "D";
            else if (active == Lang.GetString("N"))
                active = "N";
            m_Lice.Aktivno = active.Trim();

            // The combo shows each language's Name, but the record stores its DisplayName. If no
            // Name matches the combo text, Jazik is saved as an empty string.
            string language = string.Empty;
            ILanguageManager langMng = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));

            foreach (Language lang in langMng.Languages) {
              if (this.cmbBoxJazik.Text == lang.Name) {
                language = lang.DisplayName;
                break;
              }
            }
            m_Lice.Jazik = language.Trim();
        }

        /// <summary>
        /// Does the reverse of ControlToObject. An Aktivno other than "D" or "N" shows as an empty
        /// box, and the stored DisplayName is turned back into the Name listed in the combo, or
        /// left blank when none matches.
        /// </summary>
        private void ObjectToControl() {
            txtLice.Text = m_Lice.Lice;
            txtLiceIme.Text = m_Lice.LiceIme;

            string aktivno = string.Empty;
            if (m_Lice.Aktivno == "D") {
                aktivno = Lang.GetString("D");
            } else if (m_Lice.Aktivno == "N") {
                aktivno = Lang.GetString("N");
            }
            txtAktivna.Text = aktivno;

            string language = string.Empty;
            ILanguageManager langMng = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));

            foreach (Language lang in langMng.Languages) {
              if (this.m_Lice.Jazik == lang.DisplayName) {
                language = lang.Name;
                break;
              }
            }
            cmbBoxJazik.Text = language;
        }

        /// <summary>
        /// Fills the controls from values passed in by the list's move event without touching
        /// m_Lice. Unlike the other overload, liceJazik goes into the combo as given, with no
        /// DisplayName-to-Name lookup.
        /// </summary>
        private void ObjectToControl(string lice, string liceIme, string liceAktivno, string liceJazik) {
            txtLice.Text = lice;
            txtLiceIme.Text = liceIme;

            string aktivno = string.Empty;
            if (liceAktivno == "D") {
                aktivno = Lang.GetString("D");
            } else if (liceAktivno == "N") {
                aktivno = Lang.GetString("N");
            }
            txtAktivna.Text = aktivno;

            cmbBoxJazik.Text = liceJazik;
        }

        /// <summary>
        /// Shows the blank record and opens the code box for a new entry. Add and Edit stay
        /// disabled until Cancel or frmAllLica_MoveInAll enables them again.
        /// </summary>
        private void New() {
            // inicijalizacija objektite
            m_Lice.New();

            ObjectToControl();
            this.m_grpLiceProperties.Enabled = true;
            this.txtLice.Enabled = true;
            this.txtLice.Focus();
            // izvesno vreme g disejblnuvame (da e sigurno deka objektot e vo forma)
            this.btnDodaj.Enabled = false;
            this.btnIzmeni.Enabled = false;
            this.panelButtons.Enabled = true;
        }

        /// <summary>
        /// The code box is locked because the code identifies the record being changed; only the
        /// other fields are editable.
        /// </summary>
        private void Edit() {
            this.m_grpLiceProperties.Enabled = true;
            this.txtLice.Enabled = false;
            this.txtLiceIme.Focus();

            this.btnDodaj.Enabled = false;
            this.btnIzmeni.Enabled = false;
            this.panelButtons.Enabled = true;
            if (onStatusBarInformacija != null)
                onStatusBarInformacija(this, new StatusBarInfLicaEventArgs(""));
        }

        /// <summary>
        /// If m_Lice.Save returns false, the property group stays enabled so the user can correct
        /// the values. The Save/Cancel panel is disabled in both cases.
        /// </summary>
        private void Save() {
            ControlToObject();
            if (m_Lice.Save()) {
                this.m_grpLiceProperties.Enabled = false;
            }
            this.panelButtons.Enabled = false;
            this.ForStatusInformacija(true);
        }

        /// <summary>
        /// Clears the fields only when a code was typed that txtLice_Validate did not find as an
        /// existing record. An existing record's values stay on screen while the group is locked.
        /// </summary>
        private void Cancel() {
            if (this.txtLice.Text != "" && !(this.m_isExsist)) {
                txtLice.Text = string.Empty;
                txtLiceIme.Text = string.Empty;
                cmbBoxJazik.Text = string.Empty;
                txtAktivna.Text = string.Empty;
            }
            this.m_grpLiceProperties.Enabled = false;
            this.btnDodaj.Enabled = true;
            this.btnIzmeni.Enabled = true;
            this.ForStatusInformacija(true);
        }

        /// <summary>
        /// Reloads the collection first so the lookup sees current database rows. The code is
        /// padded and cut to two characters, so "A" is looked up as "A " and "AB" stays "AB".
        /// </summary>
        private bool txtLice_Validate() {
            bool b = true;
            m_isExsist = false;
            colLice.Initialize();
            CLice lice = colLice.FindLice((txtLice.Text.Trim() + "  ").Substring(0, 2));

            if (lice == null) {
                MessageBox.Show(Lang.GetString("messDBaseProblem"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLice.Focus();
                b = false;
            } else if (lice.Lice != "") {
                m_Lice = lice;
                ObjectToControl();
                m_isExsist = true;
            }
            return b;
        }

        /// <summary>
        /// An empty box is accepted; any other text must equal the localized D or N word.
        /// </summary>
        private bool ProveriAktivno() {
            bool b = true;
            string aktivno = txtAktivna.Text.Trim();

            if (aktivno != Lang.GetString("D") && aktivno != Lang.GetString("N") && aktivno != "")
                b = false;

            return b;
        }

        private Label lblLiceIme;
        public txtControl txtLice;
        private Label lblLice;
        private Panel panelButtons;
        private Button btnRecord;
        private Button btnCancel;
        private CColLice colLice;
        public ctrlAllLicazaRabota frmAllLica;
        private Button btnIzmeni;
        private Button btnDodaj;
        private txtControl txtLiceIme;
        private bool m_isExsist;
        private Button btnIzlez;
        private txtControl txtAktivna;
        private Label lblAktivna;
        private ComboBox cmbBoxJazik;
        private Label lblJazikFix;
        private System.ComponentModel.Container components = null;

        private GroupBox m_grpLiceProperties;

        /// <summary>
        /// On success the order matters: save, reload colLice, hand it to the list, then enable and
        /// focus the list. The reload and hand-back also run when m_Lice.Save returns false. If a
        /// check fails, an invalid flag gets the D/N message; otherwise the incomplete-data message
        /// is shown.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e) {
            bool b = ProveriAktivno();
            if (this.txtLice.Text != "" && this.txtLiceIme.Text != "") {
                if (b == true && this.cmbBoxJazik.Text != "") {
                    this.Save();
                    this.colLice.Initialize();
                    this.frmAllLica.Initialize(this.colLice);
                    this.frmAllLica.Enabled = true;
                    this.frmAllLica.Focus();
                    this.frmAllLica.lstViewAllLica.Focus();
                } else {
                    if (b == true) {
                        MessageBox.Show(Lang.GetString("messUncompletedData"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtLiceIme.Focus();
                    } else {
                        MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtAktivna.Focus();
                        this.txtAktivna.SelectAll();
                    }
                }
            } else if (b == true) {
                MessageBox.Show(Lang.GetString("messUncompletedData"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtLiceIme.Focus();
            } else {
                MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtAktivna.Focus();
                this.txtAktivna.SelectAll();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.EscapeFromTextBox();
            this.panelButtons.Enabled = false;
        }

        /// <summary>
        /// Enter looks up the code and sends Tab to move on only when the lookup passed and the
        /// code is not empty. Esc cancels and hands control back to the list.
        /// </summary>
        private void txtLice_KeyPress(object sender, KeyPressEventArgs e) {
            bool b = false;
            switch (e.KeyChar) {
                case (char)13: // 13 = enter
                    b = this.txtLice_Validate();
                    if (this.txtLice.Text.Trim() == "")
                        b = false;
                    if (b == true) {
                        SendKeys.Send("\t");
                    }
                    break;
                case (char)27: // 27 = esc
                    this.EscapeFromTextBox();
                    panelButtons.Enabled = false;
                    break;
            }
        }

        private void txtLiceIme_KeyPress(object sender, KeyPressEventArgs e) {
            bool b = true;
            switch (e.KeyChar) {
                case (char)13: // 13 = enter
                    if (this.txtLiceIme.Text.Trim() == "")
                        b = false;
                    if (b == true) {
                        SendKeys.Send("\t");
                    }
                    break;
                case (char)27: // 27 = esc
                    this.EscapeFromTextBox();
                    panelButtons.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Enter on an empty box just moves on. A value other than the localized D or N shows a
        /// warning and keeps the text selected for retyping.
        /// </summary>
        private void txtAktivna_KeyPress(object sender, KeyPressEventArgs e) {
            bool b = true;
            switch (e.KeyChar) {
                case (char)13: // 13 = enter
                    if (this.txtAktivna.Text.Trim() != "") {
                        string akt = this.txtAktivna.Text.Trim();
                        if (akt != Lang.GetString("D") && akt != Lang.GetString("N")) {
                            MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtAktivna.Focus();
                            this.txtAktivna.SelectAll();
                            b = false;
                        }
                        if (b == true) {
                            SendKeys.Send("\t");
                        }
                    } else {
                        SendKeys.Send("\t");
                    }
                    break;
                case (char)27: // 27 = esc
                    this.EscapeFromTextBox();
                    panelButtons.Enabled = false;
                    break;
            }
        }

        private void cmbBoxJazik_KeyPress(object sender, KeyPressEventArgs e) {
            switch (e.KeyChar) {
                case (char)13: // 13 = enter
                    SendKeys.Send("\t");
                    break;
                case (char)27: // 27 = esc
                    this.EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// An empty language pulls focus back to the combo, so the user has to pick one before
        /// leaving it.
        /// </summary>
        private void cmbBoxJazik_Leave(object sender, EventArgs e) {
            if (this.cmbBoxJazik.Text == String.Empty) {
                this.cmbBoxJazik.Focus();
            }
        }

        private ILice m_Lice;

        /// <summary>
        /// Shared by every Esc path and the Cancel button: it resets the form, then re-enables and
        /// focuses the list. Callers then disable panelButtons themselves.
        /// </summary>
        private void EscapeFromTextBox() {
            this.Cancel();
            this.frmAllLica.Enabled = true;
            this.frmAllLica.Focus();
            this.frmAllLica.lstViewAllLica.Focus();
        }

        #region Stikstikovi za lica
/////////////////////Eventi////////////////////////
        public event StatusBarInfLicaEventHandler onStatusBarInformacija;
        /// <summary>
        /// Raised by btnIzlez_Click with null event arguments; the host decides what leaving means.
        /// </summary>
        public event EscapeLicaEventHandler onEscapeLica;

        private void txtLice_LostFocus(object sender, EventArgs e) {
            if (onStatusBarInformacija != null)
                onStatusBarInformacija(this, new StatusBarInfLicaEventArgs(""));
        }

        /// <summary>
        /// Shows the prompt for entering a new code while the code box has focus; txtLice_LostFocus
        /// clears it.
        /// </summary>
        private void txtLice_GotFocus(object sender, EventArgs e) {
            if (onStatusBarInformacija != null)
                onStatusBarInformacija(this, new StatusBarInfLicaEventArgs(Lang.GetString("newLice") + " " + Lang.GetString("insertCode")));
        }

        #endregion Stikstikovi za lica

/////////////////////Ctor/////////////////////
        public pnlLice() {
            // Must run first because every later step touches the designer-created controls.
            InitializeComponent();

            m_Lice = new CLice();
            this.colLice = new CColLice();
            // The collection is loaded before the list is initialized with it. The handlers are
            // attached after frmAllLica.Initialize, so they only see events raised later.
            colLice.Initialize();
            this.frmAllLica = new ctrlAllLicazaRabota();
            this.frmAllLica.Initialize(this.colLice);

            this.frmAllLica.SelectOneofAllLica += new SelectFromAllLicaEventHandler(this.frmAllLica_SelectOneofAllLica);
            this.frmAllLica.NewLice += new NewLiceEventHandler(this.frmAllLica_NewLice);
            this.frmAllLica.MoveInAll += new MoveInAllLicaEventHandler(this.frmAllLica_MoveInAll);
            this.LoadControlLanguage();

            //######################################################

            this.txtLice.GotFocus += new System.EventHandler(this.txtLice_GotFocus);
            this.txtLice.LostFocus += new System.EventHandler(this.txtLice_LostFocus);

            //######################################################

        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base control
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout notes: the property group and the Save/Cancel panel both start disabled. txtLice
        /// is upper-case with MaxLength 2, matching the two-character lookup, and txtAktivna takes
        /// one upper-case character.
        /// </summary>
        private void InitializeComponent() {
            this.m_grpLiceProperties = new System.Windows.Forms.GroupBox();
            this.lblJazikFix = new System.Windows.Forms.Label();
            this.cmbBoxJazik = new System.Windows.Forms.ComboBox();
            this.txtAktivna = new txtControl();
            this.lblAktivna = new System.Windows.Forms.Label();
            this.txtLiceIme = new txtControl();
            this.lblLiceIme = new System.Windows.Forms.Label();
            this.txtLice = new txtControl();
            this.lblLice = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnIzmeni = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.m_grpLiceProperties.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpLiceProperties
            // 
            this.m_grpLiceProperties.Controls.Add(this.lblJazikFix);
            this.m_grpLiceProperties.Controls.Add(this.cmbBoxJazik);
            this.m_grpLiceProperties.Controls.Add(this.txtAktivna);
            this.m_grpLiceProperties.Controls.Add(this.lblAktivna);
            this.m_grpLiceProperties.Controls.Add(this.txtLiceIme);
            this.m_grpLiceProperties.Controls.Add(this.lblLiceIme);
            this.m_grpLiceProperties.Controls.Add(this.txtLice);
            this.m_grpLiceProperties.Controls.Add(this.lblLice);
            this.m_grpLiceProperties.Enabled = false;
            this.m_grpLiceProperties.Location = new System.Drawing.Point(8, 8);
            this.m_grpLiceProperties.Name = "m_grpLiceProperties";
            this.m_grpLiceProperties.Size = new System.Drawing.Size(640, 131);
            this.m_grpLiceProperties.TabIndex = 1;
            this.m_grpLiceProperties.TabStop = false;
            // 
            // lblJazikFix
            // 
            this.lblJazikFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblJazikFix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblJazikFix.Location = new System.Drawing.Point(10, 100);
            this.lblJazikFix.Name = "lblJazikFix";
            this.lblJazikFix.Size = new System.Drawing.Size(160, 23);
            this.lblJazikFix.TabIndex = 40;
            this.lblJazikFix.Text = "Јазик:";
            this.lblJazikFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBoxJazik
            // 
            this.cmbBoxJazik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxJazik.FormattingEnabled = true;
            this.cmbBoxJazik.Location = new System.Drawing.Point(176, 102);
            this.cmbBoxJazik.Name = "cmbBoxJazik";
            this.cmbBoxJazik.Size = new System.Drawing.Size(142, 21);
            this.cmbBoxJazik.TabIndex = 39;
            this.cmbBoxJazik.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBoxJazik_KeyPress);
            this.cmbBoxJazik.Leave += new System.EventHandler(this.cmbBoxJazik_Leave);
            // 
            // txtAktivna
            // 
            this.txtAktivna.BackColor = System.Drawing.Color.White;
            this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAktivna.Location = new System.Drawing.Point(176, 73);
            this.txtAktivna.MaxLength = 1;
            this.txtAktivna.Name = "txtAktivna";
            this.txtAktivna.Size = new System.Drawing.Size(53, 23);
            this.txtAktivna.TabIndex = 38;
            this.txtAktivna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivna_KeyPress);
            // 
            // lblAktivna
            // 
            this.lblAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAktivna.Location = new System.Drawing.Point(8, 73);
            this.lblAktivna.Name = "lblAktivna";
            this.lblAktivna.Size = new System.Drawing.Size(160, 23);
            this.lblAktivna.TabIndex = 37;
            this.lblAktivna.Text = "Активно:";
            this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLiceIme
            // 
            this.txtLiceIme.BackColor = System.Drawing.Color.White;
            this.txtLiceIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLiceIme.Location = new System.Drawing.Point(176, 44);
            this.txtLiceIme.MaxLength = 50;
            this.txtLiceIme.Name = "txtLiceIme";
            this.txtLiceIme.Size = new System.Drawing.Size(445, 23);
            this.txtLiceIme.TabIndex = 36;
            this.txtLiceIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLiceIme_KeyPress);
            // 
            // lblLiceIme
            // 
            this.lblLiceIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLiceIme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLiceIme.Location = new System.Drawing.Point(8, 44);
            this.lblLiceIme.Name = "lblLiceIme";
            this.lblLiceIme.Size = new System.Drawing.Size(160, 23);
            this.lblLiceIme.TabIndex = 35;
            this.lblLiceIme.Text = "Име на лицето:";
            this.lblLiceIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLice
            // 
            this.txtLice.BackColor = System.Drawing.Color.White;
            this.txtLice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLice.Location = new System.Drawing.Point(176, 16);
            this.txtLice.MaxLength = 2;
            this.txtLice.Name = "txtLice";
            this.txtLice.Size = new System.Drawing.Size(48, 23);
            this.txtLice.TabIndex = 33;
            this.txtLice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLice_KeyPress);
            // 
            // lblLice
            // 
            this.lblLice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLice.Location = new System.Drawing.Point(8, 16);
            this.lblLice.Name = "lblLice";
            this.lblLice.Size = new System.Drawing.Size(160, 23);
            this.lblLice.TabIndex = 35;
            this.lblLice.Text = "Лице:";
            this.lblLice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Enabled = false;
            this.panelButtons.Location = new System.Drawing.Point(409, 146);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 5;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(3, 2);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(75, 23);
            this.btnRecord.TabIndex = 2;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnRecord_KeyPress);
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(84, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnCancel_KeyPress);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnIzmeni
            // 
            this.btnIzmeni.Location = new System.Drawing.Point(332, 148);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.TabIndex = 57;
            this.btnIzmeni.Text = "Измени";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
            this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(251, 148);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 56;
            this.btnDodaj.Text = "Додај";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(573, 148);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 58;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // pnlLice
            // 
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnIzmeni);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.m_grpLiceProperties);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "pnlLice";
            this.Size = new System.Drawing.Size(656, 181);
            this.m_grpLiceProperties.ResumeLayout(false);
            this.m_grpLiceProperties.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A new entry requested from the list follows the same path as the Add button.
        /// </summary>
        private void frmAllLica_NewLice(object sender, NewLiceEventArgs arg) {
            this.New();
            this.txtLiceIme.Enabled = true;
        }

        /// <summary>
        /// An empty code is ignored. Otherwise the list is disabled while editing, and
        /// txtLice_Validate loads the record into m_Lice before Edit opens the fields.
        /// </summary>
        private void frmAllLica_SelectOneofAllLica(object sender, SelectFromAllLicaEventArgs arg) {
            this.txtLiceIme.Enabled = true;
            if (arg.Lice != "") {
                this.frmAllLica.Enabled = false;
                this.txtLice.Text = arg.Lice;
                this.txtLice_Validate();
                this.Edit();
            }
        }

        /// <summary>
        /// Previews the highlighted row. ResetText clears the combo before the new text is set, and
        /// m_Lice is left unchanged.
        /// </summary>
        private void frmAllLica_MoveInAll(object sender, MoveInAllLicaEventArgs arg) {
            this.cmbBoxJazik.ResetText();
            this.ObjectToControl(arg.Lice, arg.LiceIme, arg.Aktivno, arg.Jazik);


            this.btnDodaj.Enabled = true;
            this.btnIzmeni.Enabled = true;
        }

        private void btnDodaj_Click(object sender, EventArgs e) {
            this.New();
            this.txtLiceIme.Enabled = true;
        }

        /// <summary>
        /// Does not edit directly; it asks the list to raise its selection, and the edit starts
        /// from that.
        /// </summary>
        private void btnIzmeni_Click(object sender, EventArgs e) {
            this.frmAllLica.OnSelectOneofAllLica();
        }

        /// <summary>
        /// Only raises onEscapeLica; the panel does not close itself.
        /// </summary>
        private void btnIzlez_Click(object sender, EventArgs e) {
            if (this.onEscapeLica != null)
                this.onEscapeLica(this, null);
        }

        #region KeyPress Events

        /// <summary>
        /// On every button, Esc does the same as Esc in the fields: cancel and return to the list.
        /// </summary>
        private void btnDodaj_KeyPress(object sender, KeyPressEventArgs e) {
            char ch = e.KeyChar;
            switch (ch) {
                case (char)27: //'escape
                    EscapeFromTextBox();
                    panelButtons.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        private void btnIzmeni_KeyPress(object sender, KeyPressEventArgs e) {
            char ch = e.KeyChar;
            switch (ch) {
                case (char)27: //'escape
                    EscapeFromTextBox();
                    panelButtons.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        private void btnRecord_KeyPress(object sender, KeyPressEventArgs e) {
            char ch = e.KeyChar;
            switch (ch) {
                case (char)27: //'escape
                    this.EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        private void btnCancel_KeyPress(object sender, KeyPressEventArgs e) {
            char ch = e.KeyChar;
            switch (ch) {
                case (char)27: //'escape
                    EscapeFromTextBox();
                    panelButtons.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        #endregion KeyPress Events
    }


    // CColLice
    public class CColLice : IDisposable, System.Collections.IEnumerator, System.Collections.IEnumerable {
        /// <summary>
        /// Replaced whole by each Initialize or FindLicePoIme call with whatever
        /// CDBCColLice.GetLica returns.
        /// </summary>
        private System.Collections.ArrayList m_ALLice;
        /// <summary>
        /// The cursor for Reset, MoveNext and Current. It is separate from GetEnumerator, which
        /// ignores it.
        /// </summary>
        private int m_nLice;
        private CDBCColLice cdbcollice;

        public CColLice() {
            cdbcollice = new CDBCColLice();
        }

        /// <summary>
        /// Refreshes the underlying database collection, then takes its list. pnlLice calls this
        /// before every lookup.
        /// </summary>
        public void Initialize() {
            this.cdbcollice.RefreshDBColl();
            m_ALLice = this.cdbcollice.GetLica;
        }

        public void Initialize(string connectionString) {
            this.cdbcollice.RefreshDBColl(connectionString);
            m_ALLice = this.cdbcollice.GetLica;
        }

        /// <summary>
        /// Narrows the list to the name search result, so a later FindLice only searches those rows
        /// until Initialize runs again.
        /// </summary>
        public void FindLicePoIme(String ime) {
            this.cdbcollice.FindPoIme(ime);
            m_ALLice = this.cdbcollice.GetLica;
        }

        /// <summary>
        /// A linear scan over all rows. With duplicate codes the last match wins, and when nothing
        /// matches a new blank CLice is returned rather than null.
        /// </summary>
        public CLice FindLice(string sLice) {
            CLice lice = new CLice();
            foreach (CLice l in m_ALLice) {
                if (l.Lice == sLice) {
                    lice = l;
                }
            }

            return lice;
        }

        #region IDisposable Members

        /// <summary>
        /// The body is empty, so nothing is released here.
        /// </summary>
        public void Dispose() {
        }

        #endregion

        #region IEnumerator Members

        /// <summary>
        /// Set to -1 so the first MoveNext lands on index 0.
        /// </summary>
        public void Reset() {
            m_nLice = -1;
        }

        public object Current {
            get {
                return ((object)m_ALLice[m_nLice]);
            }
        }

        /// <summary>
        /// With Count 3 after Reset, MoveNext moves the cursor to 0, 1 and 2, returning true each
        /// time. The fourth call returns false and the cursor stays at 2.
        /// </summary>
        public bool MoveNext() {
            bool bRetVal = true;
            if (m_nLice < (m_ALLice.Count - 1)) {
                m_nLice++;
            } else {
                bRetVal = false;
            }
            return bRetVal;
        }
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns the ArrayList's own enumerator, so foreach over this class never uses Reset,
        /// MoveNext or m_nLice.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return m_ALLice.GetEnumerator();
        }

        #endregion
    }
}
