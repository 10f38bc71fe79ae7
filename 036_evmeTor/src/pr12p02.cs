/*
 * A Windows Forms user control for adding and editing records, each made of an uppercase code of
 * up to five characters and a description of up to fifty, working alongside a list control
 * (ctrlAllPogledi). The constructor builds the record object (CPogledi), the collection that is
 * handed to the list, and a lookup helper, then subscribes to the list's move, new and select
 * events. Edits flow from the text boxes into m_Pogledi through ControlToObject just before Save.
 * The enabled state of the field group, the Save/Cancel panel and the Add/Edit buttons switches
 * the control between browsing and editing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;


namespace evmeTor {
    /// <summary>
    /// Contract for one record: a code, a description, and New/Save methods that return bool;
    /// Save's result decides whether the fields stay open afterwards.
    /// </summary>
    internal interface IPogledi {
        string Pogled {
            get;
            set;
        }
        string PogledOpis {
            get;
            set;
        }

        bool New();
        bool Save();
    }



    #region EscapeFromSobaPogledEventHandler
    /// <summary>
    /// The event arguments carry no data, and buttonIzlez_Click passes null in their place.
    /// </summary>
    public delegate void EscapeFromSobaPogledEventHandler(object sender, EscapeFromSobaPogledEventArgs arg);
    public class EscapeFromSobaPogledEventArgs : EventArgs
    {
        public EscapeFromSobaPogledEventArgs()
        {
        }
    }
    #endregion EscapeFromSobaPogledEventHandler

    #region EscapeFromPoglediEventHandler
    public delegate void EscapeFromPoglediEventHandler(object sender, EscapeFromPoglediEventArgs arg);
    #endregion EscapeFromPoglediEventHandler



    internal interface IDBPogled {
        bool SavePogled(IPogledi Pogled);
    }



    #region NewPogledEventHandler
    public delegate void NewPogledEventHandler(object sender, NewPogledEventArgs arg);
    #endregion NewPogledEventHandler

    #region SelectFromAllPoglediEventHandler
    public delegate void SelectFromAllPoglediEventHandler(object sender, SelectFromAllPoglediEventArgs arg);
    #endregion SelectFromAllPoglediEventHandler

    #region MoveInAllPoglediEventHandler
    public delegate void MoveInAllPoglediEventHandler(object sender, MoveInAllPoglediEventArgs arg);
    #endregion MoveInAllPoglediEventHandler
    
    public class pnlPogledi : System.Windows.Forms.UserControl {
        private System.Windows.Forms.GroupBox m_grpPogledProperties;
        private System.Windows.Forms.Label lblPogled;
        private Accounting.txtControl txtPogledOpis;
        public Accounting.txtControl txtPogled;
        private System.Windows.Forms.Label lblPogledOpis;
        private CCollPogledi chkpogledi;
        public ctrlAllPogledi frmAllPogledi;
        /// <summary>
        /// Backing delegate for onEscapePogled, invoked directly by buttonIzlez_Click.
        /// </summary>
        private EscapeFromSobaPogledEventHandler f;

        private IPogledi m_Pogledi = null;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnIzmeni;
        private System.Windows.Forms.Button btnDodaj;
        private System.Windows.Forms.Button buttonIzlez;
        private CVratiPogled vratiPogled;
        private Container components = null;

        /// <summary>
        /// The explicit add/remove store handlers in f, so the class can null-check and call the
        /// delegate itself.
        /// </summary>
        public event EscapeFromSobaPogledEventHandler onEscapePogled {
            add {            f += value; }
            remove {            f -= value; }
        }


        /// <summary>
        /// InitializeComponent must run before LoadControlLanguage, which writes to the labels and
        /// buttons it creates. The collection is initialized before the list receives it, and the
        /// handlers are attached before the list's Initialize. Edit starts disabled until a row is
        /// reached through MoveInAll.
        /// </summary>
        public pnlPogledi()
        {
  		    InitializeComponent();
            LoadControlLanguage();

            m_Pogledi = new CPogledi();
            this.vratiPogled = new CVratiPogled();

            this.chkpogledi = new CCollPogledi();
            this.chkpogledi.Initialize();
            
            this.frmAllPogledi = new ctrlAllPogledi();
            this.frmAllPogledi.SelectOneofAllPogledi +=new SelectFromAllPoglediEventHandler(this.frmAllPogledi_SelectOneofAllPogledi);
            this.frmAllPogledi.NewPogled +=new NewPogledEventHandler(this.frmAllPogledi_NewPogled);
            this.frmAllPogledi.MoveInAll +=new MoveInAllPoglediEventHandler(this.frmAllPogledi_MoveInAll);
            this.frmAllPogledi.Initialize(this.chkpogledi);
            btnIzmeni.Enabled = false;  
        }

        /// <summary>
        /// Replaces the captions set in the designer with strings looked up by key in Lang.
        /// </summary>
        private void LoadControlLanguage() {
            lblPogledOpis.Text = Lang.GetString("description");
            lblPogled.Text = Lang.GetString("STR_Pogled");
            btnDodaj.Text = Lang.GetString("btnDodaj");
            btnIzmeni.Text = Lang.GetString("btnIzmeni");
            btnRecord.Text = Lang.GetString("btnSnimi");
            btnCancel.Text = Lang.GetString("btnOtkazi");
            buttonIzlez.Text = Lang.GetString("btnIzlez");
        }


        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose( bool disposing ) {
            // Only managed components are released when disposing is true, and the base class
            // always runs.
            if( disposing )
                if (components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }

                        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.m_grpPogledProperties = new System.Windows.Forms.GroupBox();
            this.txtPogled = new Accounting.txtControl();
            this.txtPogledOpis = new Accounting.txtControl();
            this.lblPogled = new System.Windows.Forms.Label();
            this.lblPogledOpis = new System.Windows.Forms.Label();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnIzmeni = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.buttonIzlez = new System.Windows.Forms.Button();
            this.m_grpPogledProperties.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpPogledProperties
            // 
            this.m_grpPogledProperties.Controls.Add(this.txtPogled);
            this.m_grpPogledProperties.Controls.Add(this.txtPogledOpis);
            this.m_grpPogledProperties.Controls.Add(this.lblPogled);
            this.m_grpPogledProperties.Controls.Add(this.lblPogledOpis);
            this.m_grpPogledProperties.Enabled = false;
            this.m_grpPogledProperties.Location = new System.Drawing.Point(8, 8);
            this.m_grpPogledProperties.Name = "m_grpPogledProperties";
            this.m_grpPogledProperties.Size = new System.Drawing.Size(458, 86);
            this.m_grpPogledProperties.TabIndex = 1;
            this.m_grpPogledProperties.TabStop = false;
            // 
            // txtPogled
            // 
            this.txtPogled.AcceptsReturn = true;
            this.txtPogled.BackColor = System.Drawing.Color.White;
            this.txtPogled.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPogled.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtPogled.Location = new System.Drawing.Point(101, 16);
            this.txtPogled.MaxLength = 5;
            this.txtPogled.Name = "txtPogled";
            this.txtPogled.Size = new System.Drawing.Size(55, 23);
            this.txtPogled.TabIndex = 2;
            this.txtPogled.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdmerka_KeyPress);
            // 
            // txtPogledOpis
            // 
            this.txtPogledOpis.AcceptsReturn = true;
            this.txtPogledOpis.BackColor = System.Drawing.Color.White;
            this.txtPogledOpis.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtPogledOpis.Location = new System.Drawing.Point(101, 48);
            this.txtPogledOpis.MaxLength = 50;
            this.txtPogledOpis.Name = "txtPogledOpis";
            this.txtPogledOpis.Size = new System.Drawing.Size(335, 23);
            this.txtPogledOpis.TabIndex = 3;
            this.txtPogledOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdmerkaIme_KeyPress);
            // 
            // lblPogled
            // 
            this.lblPogled.Font = new System.Drawing.Font("Verdana", 9.75F, (System.Drawing.FontStyle.Bold));
            this.lblPogled.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPogled.Location = new System.Drawing.Point(23, 16);
            this.lblPogled.Name = "lblPogled";
            this.lblPogled.Size = new System.Drawing.Size(70, 23);
            this.lblPogled.TabIndex = 0;
            this.lblPogled.Text = "Поглед:";
            this.lblPogled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPogledOpis
            // 
            this.lblPogledOpis.Font = new System.Drawing.Font("Verdana", 9.75F, (System.Drawing.FontStyle.Bold));
            this.lblPogledOpis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPogledOpis.Location = new System.Drawing.Point(26, 48);
            this.lblPogledOpis.Name = "lblPogledOpis";
            this.lblPogledOpis.Size = new System.Drawing.Size(67, 23);
            this.lblPogledOpis.TabIndex = 1;
            this.lblPogledOpis.Text = "Опис:";
            this.lblPogledOpis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Enabled = false;
            this.panelButtons.Location = new System.Drawing.Point(226, 99);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 4;
            // 
            // btnIzmeni
            // 
            this.btnIzmeni.Location = new System.Drawing.Point(149, 101);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.TabIndex = 59;
            this.btnIzmeni.Text = "Измени";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(68, 101);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 58;
            this.btnDodaj.Text = "Додај";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // buttonIzlez
            // 
            this.buttonIzlez.Location = new System.Drawing.Point(391, 101);
            this.buttonIzlez.Name = "buttonIzlez";
            this.buttonIzlez.Size = new System.Drawing.Size(75, 23);
            this.buttonIzlez.TabIndex = 60;
            this.buttonIzlez.TabStop = false;
            this.buttonIzlez.Text = "Излез";
            this.buttonIzlez.UseVisualStyleBackColor = true;
            this.buttonIzlez.Click += new System.EventHandler(this.buttonIzlez_Click);
            // 
            // pnlPogledi
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.buttonIzlez);
            this.Controls.Add(this.btnIzmeni);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.m_grpPogledProperties);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "pnlPogledi";
            this.Size = new System.Drawing.Size(472, 130);
            this.m_grpPogledProperties.ResumeLayout(false);
            this.m_grpPogledProperties.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Form Events
        /// <summary>
        /// Mirrors the current list row into the fields, trimmed, and returns to browsing mode: Add
        /// and Edit are enabled and Save/Cancel is disabled.
        /// </summary>
        private void frmAllPogledi_MoveInAll(object sender, MoveInAllPoglediEventArgs arg)
        {
          this.txtPogled.Text = arg.Pogled.Trim();
          this.txtPogledOpis.Text = arg.PogledOpis.Trim();
          this.btnDodaj.Enabled = true;
          this.btnIzmeni.Enabled = true;
          this.panelButtons.Enabled = false;
        }

        /// <summary>
        /// Goes through New to reset the model and fields, then opens the Save/Cancel panel.
        /// </summary>
        private void frmAllPogledi_NewPogled(object sender, NewPogledEventArgs arg)
        {
            this.New();
            this.txtPogledOpis.Enabled = true;
                        
            this.panelButtons.Enabled = true;
        }

        /// <summary>
        /// A selection with an empty code is ignored apart from enabling the description box.
        /// Otherwise the row is loaded and Edit locks the code.
        /// </summary>
        private void frmAllPogledi_SelectOneofAllPogledi(object sender, SelectFromAllPoglediEventArgs arg)
        {
            this.txtPogledOpis.Enabled = true;
            if (arg.Pogled != "") {
                this.txtPogled.Text = arg.Pogled;
                this.txtPogledOpis.Text = arg.PogledOpis   ;
                this.Edit();
                this.panelButtons.Enabled = true;
            }
        }
        #endregion Form Events

        /// <summary>
        /// Both values are trimmed, so the model never keeps the leading or trailing spaces shown
        /// in the boxes.
        /// </summary>
        private void ControlToObject() {
            this.m_Pogledi.Pogled = this.txtPogled.Text.Trim();
            this.m_Pogledi.PogledOpis = this.txtPogledOpis.Text.Trim();
            

        }
        /// <summary>
        /// Only the code is trimmed here. The model's Pogled must be non-null, or Trim throws.
        /// </summary>
        private void ObjectToControl() {
            this.txtPogled.Text = this.m_Pogledi.Pogled.Trim();
            this.txtPogledOpis.Text = this.m_Pogledi.PogledOpis;
           
        }
        /// <summary>
        /// Overload used by Cancel to show a record found by the lookup instead of m_Pogledi.
        /// </summary>
        private void ObjectToControl(CPogledi pogled)
        {
            this.txtPogled.Text = pogled.Pogled.Trim();
            this.txtPogledOpis.Text = pogled.PogledOpis;
            


        }
        /// <summary>
        /// The fields show whatever values m_Pogledi.New leaves. The code box is enabled because a
        /// new record needs a new key.
        /// </summary>
        private void New() {
            this.m_Pogledi.New();
            this.ObjectToControl();
            this.m_grpPogledProperties.Enabled = true;
            
            this.txtPogled.Enabled = true;
            this.txtPogled.Focus();

      
            this.btnDodaj.Enabled = false;
            this.btnIzmeni.Enabled = false;
           
        }
        /// <summary>
        /// The code box is disabled so an existing record's key cannot change, and focus moves to
        /// the description.
        /// </summary>
        private void Edit() {
            this.m_grpPogledProperties.Enabled = true;
            this.txtPogled.Enabled = false;
        
            this.btnDodaj.Enabled = false;
            this.btnIzmeni.Enabled = false;
            this.txtPogledOpis.Focus();
        }
        /// <summary>
        /// If Save fails, the field group stays enabled so the user can correct the input. The
        /// button panel is disabled either way.
        /// </summary>
        private void Save() {
            this.ControlToObject();
            if (this.m_Pogledi.Save() == true) {
                this.m_grpPogledProperties.Enabled = false;
            }
            this.panelButtons.Enabled = false;
        }
        /// <summary>
        /// Restores the stored values for the typed code. If the lookup returns null, the typed
        /// text stays on screen. Either way the control returns to browsing mode.
        /// </summary>
        private void Cancel() {
            CPogledi pogled = vratiPogled.FindPogled(this.txtPogled.Text.Trim());
            if (pogled != null)
            {
                this.ObjectToControl(pogled);
            }
            this.m_grpPogledProperties.Enabled = false;
            this.btnDodaj.Enabled = true;
            this.btnIzmeni.Enabled = true;
            this.panelButtons.Enabled = false;
        }
        /// <summary>
        /// Returns false only when the lookup returns null. A found record with a non-empty code
        /// fills the description and sets the model's code. A found record with an empty code
        /// leaves everything unchanged and still counts as valid.
        /// </summary>
        private bool txtPogled_Validate() {
            bool Valid = true;
            // The lookup key is at least two characters. Padding keeps Substring from
            // throwing on short input, so "A" becomes "A " and "ABCDE" stays "ABCDE".
            string kod = this.txtPogled.Text.Trim();
            // An empty box becomes "  " through the same padding, so the lookup still runs.
            string pogledVid = (kod + "  ").Substring(0, Math.Max(2, kod.Length));
            CPogledi pogledSopstven = chkpogledi.FindPogled(pogledVid );
            if (pogledSopstven == null)
            {
                MessageBox.Show(Lang.GetString("messDBaseProblem"));
                this.txtPogled.Focus();
                Valid=false;
            }
            else if (pogledSopstven.Pogled != "")
            {
                this.txtPogledOpis.Text = pogledSopstven.PogledOpis;
                this.m_Pogledi.Pogled = pogledSopstven.Pogled;
            }
            return Valid;
        }
        #region KeyPress
        /// <summary>
        /// Enter validates the code, rejects an empty one, and on success sends a Tab keystroke to
        /// move focus to the description. Escape cancels and hands focus back to the list's view.
        /// </summary>
        private void txtEdmerka_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            bool TrueOnReturn =false;
            switch (e.KeyChar) {
                case '\r':
                    TrueOnReturn = this.txtPogled_Validate();
                    // This check follows the validation, so an empty code is looked up and then
                    // refused here.
                    if (this.txtPogled.Text.Trim() == "")
                        TrueOnReturn = false;
                    if (TrueOnReturn) 
                        SendKeys.Send("\t");     
                    break;

                case '\u001B':
                    Cancel();
                    frmAllPogledi.Enabled = true;
                    frmAllPogledi.Focus();
                    frmAllPogledi.lstViewAllPogledi.Focus();
                    break;
                default:
                    break;
            }   	
        }

        /// <summary>
        /// Enter with a non-empty description closes the fields and moves focus to Save, so the
        /// user must still confirm with the button. Escape behaves the same as in the code box.
        /// </summary>
        private void txtEdmerkaIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            bool TrueOnReturn = true;
            switch (e.KeyChar) {
                case '\r':                                       
                    if (this.txtPogledOpis.Text.Trim() == "")
                        TrueOnReturn = false;
                    if (TrueOnReturn) {
                        this.m_grpPogledProperties.Enabled = false;
                        this.panelButtons.Enabled = true;
                        this.btnRecord.Focus();
                    }                    
                    break;
                case '\u001B':                    
                    Cancel();
                    frmAllPogledi.Enabled = true;
                    frmAllPogledi.Focus();
                    frmAllPogledi.lstViewAllPogledi.Focus();
                    break;
                default:
                    break;
            }                              
        }
        #endregion KeyPress
        
        #region Button Events

        

        /// <summary>
        /// Repeats Cancel's state changes and also re-enables the list and gives it focus.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e) {
            this.Cancel();
            this.panelButtons.Enabled = false;
            this.frmAllPogledi.Enabled = true;
            this.frmAllPogledi.Focus();
            this.frmAllPogledi.lstViewAllPogledi.Focus();
            m_grpPogledProperties.Enabled = false;
            this.btnDodaj.Enabled = true;
            this.btnIzmeni.Enabled = true;
        }

        private void btnRecord_Click(object sender, System.EventArgs e) {
            // These checks use the raw text, while ControlToObject stores the trimmed values.
            if ((txtPogled.Text != "") && (txtPogledOpis.Text != "")) {                
                this.Save();
                // The collection is rebuilt and the list reloaded after every Save call, whether
                // or not the save succeeded.
                this.chkpogledi.Initialize();
                this.frmAllPogledi.Initialize(this.chkpogledi);
                this.frmAllPogledi.Enabled = true;
                this.frmAllPogledi.Focus();
                this.frmAllPogledi.lstViewAllPogledi.Focus();
                this.btnDodaj.Enabled = true;
                this.btnIzmeni.Enabled = true;
            }
            else { 
                MessageBox.Show(Lang.GetString("messUncompletedData")); 
                this.txtPogled.Focus(); 
            }  
        }

        private void btnIzmeni_Click(object sender, System.EventArgs e) {
            // The list control acts on its own current selection; the panel is then opened for the
            // edit.
            this.frmAllPogledi.OnSelectOneOfAllPogledi();
            this.panelButtons.Enabled = true;
        }

        private void btnDodaj_Click(object sender, System.EventArgs e)
        {
            this.New();
            this.panelButtons.Enabled = true;
        }
 
        /// <summary>
        /// Handlers receive a null argument, so they must not dereference arg.
        /// </summary>
        private void buttonIzlez_Click(object sender, EventArgs e) {
            if (f != null) 
                f(this, null);
        }
        #endregion Button Events
	}
    
}
