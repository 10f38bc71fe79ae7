/*
 * A Windows Forms user control for viewing, adding and editing currency records: code,
 * description, country, rate and a yes/no active flag. A companion list control, frmallValuti,
 * shares the CColValuti collection and drives the edit box through its events: moving in the list
 * fills the fields, selecting a row opens it for editing, and asking for a new entry clears them.
 * Edits are copied into an IValuti object and saved through it, then the collection and list are
 * reloaded. Escape, Cancel or a successful save disables the edit area and returns focus to the
 * list, while status-bar hints go out through onStatusBarInformacija.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalmeDor.Services;
using static ZalmeDor.IServices.MultiLang;
using evveVio.Base;
using evveVio.Controls;

namespace Accounting
{
	//===========================================

	/// <summary>
	/// Summary description for Valuti.
	/// </summary>
	public  class pnlValuti : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Starts disabled in the designer, so the fields stay read-only until New or Edit enables
		/// this group.
		/// </summary>
		private System.Windows.Forms.GroupBox m_grpValutaProperties;
	    private System.Windows.Forms.Label lblValutaIme;
		private System.Windows.Forms.Label lblValuta;
		private System.Windows.Forms.Label lblKurs;
		/// <summary>
		/// Exchange-rate box, set up to reject negatives and zero and to show four decimals.
		/// </summary>
		private txtNumericControl txtKurs;
		/// <summary>
		/// Public, so a host can reach the currency code box directly; holds at most three
		/// upper-case characters.
		/// </summary>
		public txtControl txtValuta;
		private txtControl txtValutaIme;
        private Panel panelButtons;
        private Button btnRecord;
        private Button btnCancel;
		/// <summary>
		/// Collection shared with frmallValuti, and reinitialized before each lookup and after each
		/// save so both see current data.
		/// </summary>
		private CColValuti m_collValuta;
		/// <summary>
		/// List of all currencies; its three events are the main way the user reaches New, Edit and
		/// the field display.
		/// </summary>
		public ctrlAllValuti frmallValuti;
        private Button btnIzmeni;
        private Button btnDodaj;
        /// <summary>
        /// Set by txtValuta_Validate: true when the typed code matched a stored currency. Cancel
        /// and the Enter handler on the code box use it to tell an existing record from a new one.
        /// </summary>
        private bool m_isExsist;
        private Button btnIzlez;
        private txtControl txtAktivna;
        private System.Windows.Forms.Label lblAktivna;
        private txtControl txtDrzava;
        private System.Windows.Forms.Label lblDrzava;
        /// <summary>
        /// Record being edited. It starts as a fresh CValuti, but txtValuta_Validate replaces it
        /// with the object found in the collection.
        /// </summary>
        private IValuti m_Valuta;
        /// <summary>
        /// Private delegate behind onStatusBarInformacija; the accessors below only add and remove
        /// handlers on it.
        /// </summary>
        private StatusBarInfTarifaEventHandler sbInfTar;
        public event StatusBarInfTarifaEventHandler onStatusBarInformacija
        {
            add
            {
                sbInfTar += value;
            }
            remove
            {
                sbInfTar -= value;
            }
        }
        /// <summary>
        /// Private delegate behind onEscapeValuta, raised only by the Exit button.
        /// </summary>
        private EscapeValutiEventHandler escValu;
        public event EscapeValutiEventHandler onEscapeValuta
        {
            add
            {
                escValu += value;
            }
            remove
            {
                escValu -= value;
            }
        }
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Home currency code from configuration. It stays empty if the setting is missing, and
        /// then no code will match it.
        /// </summary>
        private string m_domasnaValuta = string.Empty;
        //------------------------------------------- 

        //================================================
        public pnlValuti()
        {
            // Must run first: every later step uses the controls it creates.
            this.InitializeComponent();
            this.m_Valuta = new CValuti();
           
            this.m_collValuta = new CColValuti();
            // The collection is loaded before it goes to the list control, so the list can show
            // rows straight away.
            this.m_collValuta.Initialize();
            this.frmallValuti = new ctrlAllValuti();
            this.frmallValuti.Initialize(this.m_collValuta);

            // These three handlers route all list actions into this panel: pick for editing, new
            // entry, and cursor movement.
            this.frmallValuti.SelectOneofAllValuti += new SelectFromAllValutiEventHandler(this.frmallValuti_SelectOneofAllValuti);
            this.frmallValuti.NewValuta += new NewValutiEventHandler(this.frmallValuti_NewValuta);
            this.frmallValuti.MoveInAll += new MoveInAllValutiEventHandler(this.frmallValuti_MoveInAll);
            // Must run before any validation, because txtValuta_Validate compares codes against
            // m_domasnaValuta.
            this.ConfigStatus();
            // Replaces the designer's fixed label and button captions with localized strings, so
            // it must follow InitializeComponent.
            this.LoadControlLanguage();
            

            this.txtValuta.GotFocus += new System.EventHandler(this.txtValuta_GotFocus);
            this.txtValuta.LostFocus += new System.EventHandler(this.txtValuta_LostFocus);
        }

        protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
		}


		//=====================================================
		private void InitializeComponent()
		{
            this.m_grpValutaProperties = new System.Windows.Forms.GroupBox();
            this.txtDrzava = new txtControl();
            this.lblDrzava = new System.Windows.Forms.Label();
            this.txtAktivna = new txtControl();
            this.lblAktivna = new System.Windows.Forms.Label();
            this.txtValutaIme = new txtControl();
            this.txtValuta = new txtControl();
            this.txtKurs = new txtNumericControl();
            this.lblKurs = new System.Windows.Forms.Label();
            this.lblValutaIme = new System.Windows.Forms.Label();
            this.lblValuta = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnIzmeni = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.m_grpValutaProperties.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpValutaProperties
            // 
            this.m_grpValutaProperties.Controls.Add(this.txtDrzava);
            this.m_grpValutaProperties.Controls.Add(this.lblDrzava);
            this.m_grpValutaProperties.Controls.Add(this.txtAktivna);
            this.m_grpValutaProperties.Controls.Add(this.lblAktivna);
            this.m_grpValutaProperties.Controls.Add(this.txtValutaIme);
            this.m_grpValutaProperties.Controls.Add(this.txtValuta);
            this.m_grpValutaProperties.Controls.Add(this.txtKurs);
            this.m_grpValutaProperties.Controls.Add(this.lblKurs);
            this.m_grpValutaProperties.Controls.Add(this.lblValutaIme);
            this.m_grpValutaProperties.Controls.Add(this.lblValuta);
            this.m_grpValutaProperties.Enabled = false;
            this.m_grpValutaProperties.Location = new System.Drawing.Point(8, 4);
            this.m_grpValutaProperties.Name = "m_grpValutaProperties";
            this.m_grpValutaProperties.Size = new System.Drawing.Size(640, 144);
            this.m_grpValutaProperties.TabIndex = 1;
            this.m_grpValutaProperties.TabStop = false;
            // 
            // txtDrzava
            // 
            this.txtDrzava.BackColor = System.Drawing.Color.White;
            this.txtDrzava.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDrzava.Location = new System.Drawing.Point(144, 64);
            this.txtDrzava.MaxLength = 50;
            this.txtDrzava.Name = "txtDrzava";
            this.txtDrzava.Size = new System.Drawing.Size(419, 23);
            this.txtDrzava.TabIndex = 50;
            this.txtDrzava.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDrzava_KeyPress);
            // 
            // lblDrzava
            // 
            this.lblDrzava.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDrzava.Location = new System.Drawing.Point(8, 64);
            this.lblDrzava.Name = "lblDrzava";
            this.lblDrzava.Size = new System.Drawing.Size(136, 23);
            this.lblDrzava.TabIndex = 52;
            this.lblDrzava.Text = "Држава:";
            this.lblDrzava.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAktivna
            // 
            this.txtAktivna.BackColor = System.Drawing.Color.White;
            this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAktivna.Location = new System.Drawing.Point(144, 116);
            this.txtAktivna.MaxLength = 1;
            this.txtAktivna.Name = "txtAktivna";
            this.txtAktivna.Size = new System.Drawing.Size(50, 23);
            this.txtAktivna.TabIndex = 52;
            this.txtAktivna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivna_KeyPress);
            // 
            // lblAktivna
            // 
            this.lblAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAktivna.Location = new System.Drawing.Point(31, 116);
            this.lblAktivna.Name = "lblAktivna";
            this.lblAktivna.Size = new System.Drawing.Size(113, 23);
            this.lblAktivna.TabIndex = 51;
            this.lblAktivna.Text = "Активна:";
            this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 			
            // txtValutaIme
            // 
            this.txtValutaIme.BackColor = System.Drawing.Color.White;
            this.txtValutaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtValutaIme.Location = new System.Drawing.Point(144, 38);
            this.txtValutaIme.MaxLength = 50;
            this.txtValutaIme.Name = "txtValutaIme";
            this.txtValutaIme.Size = new System.Drawing.Size(419, 23);
            this.txtValutaIme.TabIndex = 49;
            this.txtValutaIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifaIme_KeyPress);
            // 
            // txtValuta
            // 
            this.txtValuta.BackColor = System.Drawing.Color.White;
            this.txtValuta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtValuta.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtValuta.Location = new System.Drawing.Point(144, 12);
            this.txtValuta.MaxLength = 3;
            this.txtValuta.Name = "txtValuta";
            this.txtValuta.Size = new System.Drawing.Size(50, 23);
            this.txtValuta.TabIndex = 48;
            this.txtValuta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValuta_KeyPress);
            // 
            // txtKurs
            // 
            this.txtKurs.AllowNegative = false;
            this.txtKurs.BackColor = System.Drawing.Color.White;
            this.txtKurs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtKurs.Location = new System.Drawing.Point(144, 90);
            this.txtKurs.MaxLength = 8;
            this.txtKurs.Name = "txtKurs";
            this.txtKurs.NumericPrecision = ((uint)(8u));
            this.txtKurs.NumericScaleOnFocus = ((uint)(4u));
            this.txtKurs.NumericScaleOnLostFocus = ((uint)(4u));
            this.txtKurs.NumericValue = new decimal(new int[] {
                                                                  0,
                                                                  0,
                                                                  0,
                                                                  0});
            this.txtKurs.Size = new System.Drawing.Size(100, 23);
            this.txtKurs.TabIndex = 51;
            this.txtKurs.Text = "0.0000";
            this.txtKurs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKurs.ZeroIsValid = false;
            this.txtKurs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKurs_KeyPress);
            this.txtKurs.Leave += new System.EventHandler(this.txtKurs_Leave);
            // 
            // lblKurs
            //
            this.lblKurs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblKurs.Location = new System.Drawing.Point(8, 90);
            this.lblKurs.Name = "lblKurs";
            this.lblKurs.Size = new System.Drawing.Size(136, 23);
            this.lblKurs.TabIndex = 33;
            this.lblKurs.Text = "Курс:";
            this.lblKurs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValutaIme
            // 
            this.lblValutaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblValutaIme.Location = new System.Drawing.Point(8, 38);
            this.lblValutaIme.Name = "lblValutaIme";
            this.lblValutaIme.Size = new System.Drawing.Size(136, 23);
            this.lblValutaIme.TabIndex = 1;
            this.lblValutaIme.Text = "Опис:";
            this.lblValutaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValuta
            // 
            this.lblValuta.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblValuta.Location = new System.Drawing.Point(8, 12);
            this.lblValuta.Name = "lblValuta";
            this.lblValuta.Size = new System.Drawing.Size(136, 23);
            this.lblValuta.TabIndex = 0;
            this.lblValuta.Text = "Валута:";
            this.lblValuta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Enabled = false;
            this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelButtons.Location = new System.Drawing.Point(409, 154);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 7;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(3, 2);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(75, 23);
            this.btnRecord.TabIndex = 2;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnRecord_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(84, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnCancel_KeyPress);
            //
            // btnIzmeni
            // 
            this.btnIzmeni.Location = new System.Drawing.Point(332, 156);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.TabIndex = 59;
            this.btnIzmeni.Text = "Измени";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
            this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(251, 156);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 58;
            this.btnDodaj.Text = "Додај";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(573, 156);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 60;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // pnlValuti
            // 
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnIzmeni);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.m_grpValutaProperties);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "pnlValuti";
            this.Size = new System.Drawing.Size(656, 186);
            this.m_grpValutaProperties.ResumeLayout(false);
            this.m_grpValutaProperties.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        //=========================================================
        private void LoadControlLanguage()
        {
            // Each caption is looked up by key; the designer text stays only until this runs.
            this.btnDodaj.Text = Lang.GetString("btnDodaj");
            this.btnIzmeni.Text = Lang.GetString("btnIzmeni");
            this.btnRecord.Text = Lang.GetString("btnSnimi");
            this.btnCancel.Text = Lang.GetString("btnOtkazi");
            this.btnIzlez.Text = Lang.GetString("btnIzlez");
            this.lblAktivna.Text = Lang.GetString("active");
            this.lblValuta.Text = Lang.GetString("Valuta");
            this.lblValutaIme.Text = Lang.GetString("description");
            this.lblKurs.Text = Lang.GetString("Kurs");
            this.lblDrzava.Text = Lang.GetString("Drzava");
        }
        //------------------------
        private void ForStatusInformacija(bool param)
        {
            // Nothing is raised when param is false or when no handler is attached.
            if (param && sbInfTar != null)
            {
                // Builds the key hint shown in list mode: Esc exits, Insert adds, Enter changes
                // the selected currency.
                sbInfTar(this, new StatusBarInfTarifaEventArgs("<Esc>-"
                        + Lang.GetString("STR_IZLEZ")
                        + ", <Insert>-"
                        + Lang.GetString("btnDodaj")
                        + ", <Enter>-"
                        + Lang.GetString("changeSelected")));
            }
        }
        //-----------------------------------------------------------
        private void ConfigStatus()
        {
            // Gets the configuration service from the global service manager, and throws if it is
            // absent so the control cannot start without configuration.
            IConfigFunction iConfigFunctions = (IConfigFunction)((ZalmeDor.Core.Services.ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }
            // ----- za domasna valuta-----------
            IConfigObject iDomasnaValuta = null;
            // DOMASNA_VALUTA names the home currency, whose description, country and rate are
            // locked from editing.
            iDomasnaValuta = iConfigFunctions.GetConfig("DOMASNA_VALUTA");
            if (iDomasnaValuta != null)
            {
                this.m_domasnaValuta = iDomasnaValuta.Vrednost;
            }
            //------------------------
       }
        //--------------------------------
        private void ControlToObject()
		{
            // Copies every field into m_Valuta; text values are trimmed first.
            m_Valuta.Valuta = txtValuta.Text.Trim();
            m_Valuta.ValutaIme= txtValutaIme.Text.Trim();
            m_Valuta.Drzava = txtDrzava.Text.Trim();
            // Convert.ToSingle uses the current culture and throws on unparsable text. Save runs
            // inside btnRecord_Click's try block, so such an error is shown as a message box.
            m_Valuta.Kurs = System.Convert.ToSingle(txtKurs.Text);
            string aktivna = txtAktivna.Text.Trim();
            // Converts the localized yes/no text back to the stored codes "D" and "N". Any other
            // text is stored as typed, which is why btnRecord_Click checks ProveriAktivno before
            // saving.
            if (aktivna == Lang.GetString("D"))
            {aktivna = "D";}
            else if (aktivna == Lang.GetString("N"))
            { aktivna = "N";}
            m_Valuta.Aktivna = aktivna;
		}
        //-----------------------------------
        private void ObjectToControl()
        {
            // Inverse of ControlToObject, filling the boxes from m_Valuta.
            txtValuta.Text = this.m_Valuta.Valuta.Trim();
            txtValutaIme.Text = this.m_Valuta.ValutaIme.Trim();
            txtDrzava.Text = this.m_Valuta.Drzava.Trim();
            txtKurs.Text = System.Convert.ToString(this.m_Valuta.Kurs);
            string aktivnaValuta = string.Empty;
            // Stored "D"/"N" becomes localized display text; any other value shows an empty box.
            if (m_Valuta.Aktivna == "D")
            { aktivnaValuta = Lang.GetString("D"); }
            else if (m_Valuta.Aktivna == "N")
            { aktivnaValuta = Lang.GetString("N"); }
            txtAktivna.Text = aktivnaValuta;
        }
        //-----------------------------------
        private void ObjectToControl(string valuta, string opis, string drzava, string kurs, string aktivnaValuta)
        {
            txtValuta.Text = valuta.Trim();
            txtValutaIme.Text = opis.Trim();
            txtDrzava.Text = drzava.Trim();
            txtKurs.Text = System.Convert.ToString(kurs);
            string aktvalu = string.Empty;
            if (aktivnaValuta == "D")
            { aktvalu = Lang.GetString("D"); }
            else if (aktivnaValuta == "N")
            { aktvalu = Lang.GetString("N"); }
            txtAktivna.Text = aktvalu;
        }
        //------------------------------------
        private void New()
        {
            // Resets the current record, then copies its blank values into the boxes.
            this.m_Valuta.New();
            this.ObjectToControl();

            m_grpValutaProperties.Enabled = true;
            // Re-enables the fields that the home-currency check may have disabled for the
            // previously shown record.
            txtValuta.Enabled = true;
            txtDrzava.Enabled = true;
            txtValutaIme.Enabled = true;
            txtKurs.Enabled = true;
            txtValuta.Focus();
            // Add and Change stay disabled until Cancel or a list movement enables them again, so
            // only one edit runs at a time.
            btnDodaj.Enabled = false;
            btnIzmeni.Enabled = false;
            panelButtons.Enabled = true;
        }
        //-----------------------------------
        private void Edit()
        {
            m_grpValutaProperties.Enabled = true;
            // The code is the record's key, so it is locked while an existing record is edited.
            txtValuta.Enabled = false;
            txtValutaIme.Focus();
            btnDodaj.Enabled = false;
            btnIzmeni.Enabled = false;
            panelButtons.Enabled = true;
            if (this.sbInfTar != null)
            {
                // Clears the status bar while editing, since the list-mode key hints no longer
                // apply.
                this.sbInfTar(this, new StatusBarInfTarifaEventArgs(string.Empty));
            }
        }
        //----------------------------
        private void Save()
        { 
            
            // Fields go into the object before saving, so the save sees the user's edits.
            this.ControlToObject();
            {
                // Undoes any locking done for the home currency, so the next record opens with
                // editable fields.
                this.txtDrzava.Enabled = true;
                this.txtValutaIme.Enabled = true;
                this.txtKurs.Enabled = true;
            }

            // A failed save throws with a localized database message; btnRecord_Click catches it,
            // shows it and moves focus to the rate box.
            if (this.m_Valuta.Save() == true)
            {
                this.m_grpValutaProperties.Enabled = false;
            }
            else
            {
                throw new Exception(Lang.GetString("messDBaseProblem"));
            }
            panelButtons.Enabled = true;

            this.ForStatusInformacija(true);
        }
        //------------------------------
        private void Cancel()
        { 
            
            // Only an unsaved new entry is cleared. An existing record keeps its values on screen,
            // and the active-flag box is never cleared here.
            if (txtValuta.Text != ""
                && this.m_isExsist == false)
            {
                this.txtValuta.Text = "";
                this.txtValutaIme.Text = "";
                this.txtDrzava.Text = "";
                this.txtKurs.Text = "0";
            }
            
            m_grpValutaProperties.Enabled = false;
            btnDodaj.Enabled = true;
            btnIzmeni.Enabled = true;
            // Back in list mode, so the list key hints are shown again.
            this.ForStatusInformacija(true);
        }
		//------------ VALIDACII -------------
		private bool txtValuta_Validate()
		{
            bool ret = true;
            // Reset first, so a failed or empty lookup counts as a new record.
            m_isExsist = false;
            // Reloads from storage, so a currency saved elsewhere since the last load is found.
            this.m_collValuta.Initialize();
            // Pads with spaces and cuts to three characters so the key is always three long. For
            // example "EU" is looked up as "EU " and an empty box as three spaces.
            CValuti valuta = this.m_collValuta.FindValuta((this.txtValuta.Text.Trim() + "   ").Substring(0, 3));
            // Null from the lookup is reported as a database problem and fails validation.
            if (valuta == null)
            {
                MessageBox.Show(Lang.GetString("messDBaseProblem"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtValuta.Focus();
                ret = false;
            }
            else if (valuta.Valuta != "")
			{
                // za domasna valuta -----
                if (valuta.Valuta == this.m_domasnaValuta)
                {
                    this.txtDrzava.Enabled = false;
                    this.txtValutaIme.Enabled = false;
                    this.txtKurs.Enabled = false;
                }
                else
                {
                    this.txtDrzava.Enabled = true;
                    this.txtValutaIme.Enabled = true;
                    this.txtKurs.Enabled = true;
                }
                //-------------------------------
                this.m_Valuta = valuta;
                this.ObjectToControl();
                m_isExsist = true;
			}
            return ret;
        }// ------------txtValuta_Validate

        /// <summary>
        /// True only when the active box holds exactly the localized "yes" or "no" text after
        /// trimming.
        /// </summary>
        private bool ProveriAktivno()
        {
            bool ret = true;
            string aktVa = txtAktivna.Text.Trim();
            if(!(aktVa == Lang.GetString("D") || aktVa == Lang.GetString("N")))
            { ret = false ; }
            return ret;
        }
        //------------------------------
		//============ SPORED TIPOT NA EVENT ===============
		private void txtValuta_LostFocus(object sender, System.EventArgs e)
		{
            // Leaving the code box clears the hint that txtValuta_GotFocus set.
            if (this.sbInfTar != null)
            {
                this.sbInfTar(this, new StatusBarInfTarifaEventArgs(string.Empty));
            }
		}
        //------------------
        private void txtValuta_GotFocus(object sender, System.EventArgs e)
        {
            if (this.sbInfTar != null)
            {
                // While the code box has focus, the status bar asks for a new currency code.
                this.sbInfTar(this, new StatusBarInfTarifaEventArgs(Lang.GetString("newValuta") + " " + Lang.GetString("insertCode")));
            }
        }
        //------------------
		private void txtValuta_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            bool ret = false;
			switch(e.KeyChar)//Eneter
			{
				case ((char)Keys.Enter)://13:
                    
                    // Validation runs before the empty check so the lookup and field locking
                    // happen either way. An empty code then fails even if the lookup passed.
                    ret = txtValuta_Validate();
                    if (txtValuta.Text.Trim() == "")
                    {ret = false;}
                    if (ret == true)
                    {
                        // For an existing code the box is locked and focus stays where it is. A
                        // new code tabs on to the description.
                        if (this.m_isExsist == true)
                        {
                            this.txtValuta.Enabled = false;
                        }
                        else
                        {
                            SendKeys.Send("\t");
                        }
                    }
					break;
                case ((char)Keys.Escape):
                    // Escape cancels the edit and returns to the list. The Save/Cancel panel is
                    // disabled afterwards, as in every Escape handler below.
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
			}
		}
        //------------------
        private void txtTarifaIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool ret = true;
            switch (e.KeyChar)//Eneter
            {
                case ((char)Keys.Enter)://13:
                    // Enter moves on only when the description is not blank.
                    if (txtValutaIme.Text.Trim() == "")
                    { ret = false; }
                    if (ret == true)
                    SendKeys.Send("\t");
                    break;
                case ((char)Keys.Escape):
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }
        //-------------------
        private void txtDrzava_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)//Eneter
            {
                case ((char)Keys.Enter)://13:
                        // Country is optional, so Enter always tabs on.
                        SendKeys.Send("\t");
                    break;
                case ((char)Keys.Escape):
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }
        //---------------------
        private void txtKurs_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool ret = true;
            switch (e.KeyChar)//Eneter
            {
                case ((char)Keys.Enter)://13:
                    // Enter moves on only when the rate box is not blank.
                    if (txtKurs.Text.Trim() == "")
                    { ret = false; }
                    if (ret == true)
                    SendKeys.Send("\t");
                    break;
                case ((char)Keys.Escape):
                    float kursVrednost;
                    // Escape works only when the rate parses as a nonzero number. With "0" or
                    // unparsable text the key is ignored and the user stays in the box.
                    if (float.TryParse(txtKurs.Text, out kursVrednost) && kursVrednost != 0)
                    {
                        EscapeFromTextBox();
                        this.panelButtons.Enabled = false;
                    }
                    break;
            }
        }
        //-------------------
        private void txtAktivna_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool ret = true;
            switch (e.KeyChar)//Eneter
            {
                case ((char)Keys.Enter)://13:
                    string aktivna = txtAktivna.Text.Trim();
                    // Enter accepts only the localized yes/no text. Otherwise it warns and selects
                    // the text for retyping; a valid value jumps straight to the Save button.
                    if (!(aktivna == Lang.GetString("D") || aktivna ==Lang.GetString("N")))
                    {
                     MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"),MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAktivna.Focus();
                    txtAktivna.SelectAll();
                    ret = false;
                    }
                    if (ret == true)
                    {this.btnRecord.Focus();}
                    break;
                case ((char)Keys.Escape):
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }
        //-------------------
        private void EscapeFromTextBox()
        {
            // Cancel runs first so the edit area is disabled before focus goes back to the list's
            // ListView.
            this.Cancel();
            this.frmallValuti.Enabled = true;
            this.frmallValuti.Focus();
            this.frmallValuti.lstViewAllValuti.Focus();
        }
        //---------------------------
        private void txtKurs_Leave(object sender, EventArgs e)
        {
           
        }
        //--------------------
        private void frmallValuti_MoveInAll(object sender, MoveInAllValutiEventArgs arg)
        {
            // Moving the list cursor only previews the row. m_Valuta is unchanged, so nothing is
            // saved from here.
            this.ObjectToControl(arg.Valuta, arg.ValutaIme,arg.Drzava, arg.Kurs, arg.Aktivna);
            btnDodaj.Enabled = true;
            btnIzmeni.Enabled = true;
        }
        //-----------------
        private void frmallValuti_NewValuta(object sender, NewValutiEventArgs arg)
        {
            // The list's new-entry request uses the same path as the Add button.
            this.New();
            txtValutaIme.Enabled = true;
            txtKurs.Enabled = true;
        }
        //------------------
        private void frmallValuti_SelectOneofAllValuti(object sender, SelectFromAllValutiEventArgs arg)
        {
            // The fields are enabled first, but txtValuta_Validate below locks them again if the
            // chosen code is the home currency.
            txtValutaIme.Enabled = true;
            txtKurs.Enabled = true;
            // An empty selection is ignored; otherwise the code is loaded through the normal
            // validation, so m_Valuta and m_isExsist are set before Edit opens the fields.
            if (arg.Valuta != "")
            {
                this.txtValuta.Text = arg.Valuta;
                this.txtValuta_Validate();
                this.Edit();
            }
        }
        //===========================================================
        private void btnRecord_Click(object sender, System.EventArgs e)
        {
            // The active flag is checked first so that, on failure, the right message can be
            // chosen below.
            bool ret = this.ProveriAktivno();
            // Code, rate and description must be non-empty; country is optional. These checks
            // compare against the exact empty string, without trimming.
            if (txtValuta.Text != ""
                && txtKurs.Text != ""
                && txtValutaIme.Text != ""
                && ret != false)
            {
                try
                {
                    this.Save();
                    // After a successful save the collection is reloaded and handed to the list
                    // again, so the list shows the saved values.
                    this.m_collValuta.Initialize();
                    this.frmallValuti.Initialize(this.m_collValuta);

                    this.panelButtons.Enabled = false;

                    this.frmallValuti.Enabled = true;
                    this.frmallValuti.Focus();
                    this.frmallValuti.lstViewAllValuti.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    txtKurs.Focus();
                }
            }
            else
            {
                // When the active flag is valid, the failure must be a missing field; otherwise
                // the yes/no message is shown.
                if (ret == true)
                {
                    MessageBox.Show(Lang.GetString("messUncompletedData"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtValutaIme.Focus();
                }
                else
                {
                    MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAktivna.Focus();
                    txtAktivna.SelectAll();
                }
            }
        }//-------------------------
        //------------------------
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Same as pressing Escape in an edit field.
            this.EscapeFromTextBox();
            this.panelButtons.Enabled = false;
        }
        //--------------------
        private void btnDodaj_Click(object sender, System.EventArgs e)
        {
            this.New();
            txtValutaIme.Enabled = true;
            txtKurs.Enabled = true;
        }
        //-----------------------
        private void btnIzmeni_Click(object sender, EventArgs e)
        {
            // Editing is started through the list control rather than directly, so it uses its
            // current selection.
            this.frmallValuti.OnselectOneOfAllValuti();
        }
        //-----------------
        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            if (this.escValu != null)
            {
                // Raised with null arguments; handlers must not rely on event data.
                this.escValu(this, null);
            }
        }
        //----------------
        private void btnDodaj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Escape on any of the four action buttons cancels the same way as in the edit
                // fields.
                case ((char)Keys.Escape):
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }
        //----------------
        private void btnIzmeni_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Escape):
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }
        //----------------
        private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Escape):
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }
        //----------------
        private void btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Escape):
                    EscapeFromTextBox();
                    this.panelButtons.Enabled = false;
                    break;
            }
        }
    }//  *****  KRAI *****
}
