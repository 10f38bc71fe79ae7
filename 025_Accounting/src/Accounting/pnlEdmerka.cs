/*
 * A WinForms user control for adding and editing one unit-of-measure record, which has a code of
 * up to two characters, a description and an active flag. It owns a list control (ctrlAlledMerki)
 * that is filled from a CColEdmerka collection. The list's events start New or Edit, or simply
 * show the record under the cursor, and Enter/Escape key handlers walk the user through the fields
 * and back to the list. ControlToObject copies the text boxes into the IEdmerka object before
 * Save, and ObjectToControl copies them back. The properties group and the Save/Cancel panel are
 * enabled only while a record is being added or edited, and status-bar hints and exit requests
 * leave through two events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MultiLang = ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	/// <summary>
	/// Summary description for pnlEdmerka.
	/// </summary>
	public class pnlEdmerka : System.Windows.Forms.UserControl
	{
		#region  EventStatusBarSender
		
		#region StatusBarInfEdMerkaEventHandler
		public event StatusBarInfEdMerkaEventHandler onStatusBarInformacija;
		#endregion

		#region EscapeEdMerkiEventHandler
		public event EscapeEdMerkiEventHandler onEscapeedMerki;
		#endregion

		#endregion
		
		/// <summary>
		/// Record being edited. txtEdmerka_Validate replaces it with the record it finds, so after
		/// a successful lookup this is no longer the CEdmerka created in the constructor.
		/// </summary>
		private IEdmerka m_Edmerka;
		private System.Windows.Forms.GroupBox m_grpEdmerkaProperties;
		private System.Windows.Forms.Label lblEdmerka;
		private txtControl txtEdmerkaIme;
		public txtControl txtEdmerka;
		private System.Windows.Forms.Label lblEdmerkaIme;
		/// <summary>
		/// Collection used both for code lookups and to fill frmAllMerki. It is re-initialized
		/// before each lookup and after each save so both see current data.
		/// </summary>
		private CColEdmerka chkedmerka;
		public ctrlAlledMerki frmAllMerki;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnDodaj;
		private System.Windows.Forms.Button btnIzmeni;
		/// <summary>
		/// True only after txtEdmerka_Validate matched the typed code to an existing record. Cancel
		/// reads it to decide whether the typed values should be cleared.
		/// </summary>
		private bool m_isExsist;
		private System.Windows.Forms.Button btnIzlez;
		private txtControl txtAktivna;
		private System.Windows.Forms.Label lblAktivna;
		private System.ComponentModel.Container components = null;

		//------------------------------------------------------------------------
		public pnlEdmerka()
		{
			// Must run first: txtEdmerka and the other controls used below are created here, so
			// the focus subscriptions at the end would fail without it.
			InitializeComponent();

			this.m_Edmerka = new CEdmerka();
			this.chkedmerka = new CColEdmerka(); 
			this.chkedmerka.Initialize();
			this.frmAllMerki = new ctrlAlledMerki();
			// The collection is initialized before it is handed to the list, so the list is built
			// from loaded data.
			this.frmAllMerki.Initialize(this.chkedmerka);
			this.frmAllMerki.SelectOneofAllEdMerki +=new SelectFromAllEdMerkiEventHandler(frmAllMerki_SelectOneofAllEdMerki);
			this.frmAllMerki.NewEdMerka +=new NewEdMerkaEventHandler(frmAllMerki_NewEdMerka);
			this.frmAllMerki.MoveInAll +=new MoveInAllEdMerkiEventHandler(frmAllMerki_MoveInAll);

			// Replaces the designer's hard-coded captions with strings from the language
			// resources.
			this.LoadControlLanguage();

			txtEdmerka.GotFocus+=new EventHandler(txtEdmerka_GotFocus);
			txtEdmerka.LostFocus+=new EventHandler(txtEdmerka_LostFocus);
		}
		//----------------------------------------------------------------------------------
		private void LoadControlLanguage()
		{
			this.btnDodaj.Text = MultiLang.Lang.GetString("btnDodaj");		
			this.btnIzmeni.Text =MultiLang.Lang.GetString("btnIzmeni");			
			this.btnRecord.Text = MultiLang.Lang.GetString("btnSnimi");			
			this.btnCancel.Text = MultiLang.Lang.GetString("btnOtkazi");	
			this.btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");	
			lblAktivna.Text =MultiLang.Lang.GetString("active");
			this.lblEdmerka.Text = MultiLang.Lang.GetString("edMerka");
			this.lblEdmerkaIme.Text = MultiLang.Lang.GetString("description");
		}
		//------------------------------------------------------------------------
		private	void ForStatusInformacija(bool param)
		{
			// Nothing is raised when param is false or when no one subscribes. Otherwise it sends
			// a localized hint naming the Esc, Insert and Enter actions.
			if (param && this.onStatusBarInformacija!=null)
				this.onStatusBarInformacija(this, new StatusBarInfEdMerkaEventArgs(
					"<Esc>-" + MultiLang.Lang.GetString("STR_IZLEZ")
					+ ", <Insert>-" + MultiLang.Lang.GetString("btnDodaj")
					+", <Enter>-" + MultiLang.Lang.GetString("changeSelected")));
		}

		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: the components container is released only on an explicit
			// Dispose, then the base class cleans up.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpEdmerkaProperties = new System.Windows.Forms.GroupBox();
			this.txtAktivna = new txtControl();
			this.lblAktivna = new System.Windows.Forms.Label();
			this.txtEdmerka = new txtControl();
			this.txtEdmerkaIme = new txtControl();
			this.lblEdmerka = new System.Windows.Forms.Label();
			this.lblEdmerkaIme = new System.Windows.Forms.Label();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpEdmerkaProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpEdmerkaProperties
			// 
			this.m_grpEdmerkaProperties.Controls.Add(this.txtAktivna);
			this.m_grpEdmerkaProperties.Controls.Add(this.lblAktivna);
			this.m_grpEdmerkaProperties.Controls.Add(this.txtEdmerka);
			this.m_grpEdmerkaProperties.Controls.Add(this.txtEdmerkaIme);
			this.m_grpEdmerkaProperties.Controls.Add(this.lblEdmerka);
			this.m_grpEdmerkaProperties.Controls.Add(this.lblEdmerkaIme);
			this.m_grpEdmerkaProperties.Enabled = false;
			this.m_grpEdmerkaProperties.Location = new System.Drawing.Point(8, 8);
			this.m_grpEdmerkaProperties.Name = "m_grpEdmerkaProperties";
			this.m_grpEdmerkaProperties.Size = new System.Drawing.Size(640, 110);
			this.m_grpEdmerkaProperties.TabIndex = 1;
			this.m_grpEdmerkaProperties.TabStop = false;
			// 
			// txtAktivna
			// 
			this.txtAktivna.BackColor = System.Drawing.Color.White;
			this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtAktivna.Location = new System.Drawing.Point(152, 80);
			this.txtAktivna.MaxLength = 1;
			this.txtAktivna.Name = "txtAktivna";
			this.txtAktivna.Size = new System.Drawing.Size(53, 23);
			this.txtAktivna.TabIndex = 4;
			this.txtAktivna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivna_KeyPress);
			// 
			// lblAktivna
			// 
			this.lblAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAktivna.Location = new System.Drawing.Point(32, 80);
			this.lblAktivna.Name = "lblAktivna";
			this.lblAktivna.Size = new System.Drawing.Size(112, 23);
			this.lblAktivna.TabIndex = 39;
			this.lblAktivna.Text = "Активно:";
			this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEdmerka
			// 
			this.txtEdmerka.AcceptsReturn = true;
			this.txtEdmerka.BackColor = System.Drawing.Color.White;
			this.txtEdmerka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtEdmerka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtEdmerka.Location = new System.Drawing.Point(152, 16);
			this.txtEdmerka.MaxLength = 2;
			this.txtEdmerka.Name = "txtEdmerka";
			this.txtEdmerka.Size = new System.Drawing.Size(48, 23);
			this.txtEdmerka.TabIndex = 2;
			this.txtEdmerka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdmerka_KeyPress);
			// 
			// txtEdmerkaIme
			// 
			this.txtEdmerkaIme.AcceptsReturn = true;
			this.txtEdmerkaIme.BackColor = System.Drawing.Color.White;
			this.txtEdmerkaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtEdmerkaIme.Location = new System.Drawing.Point(152, 48);
			this.txtEdmerkaIme.MaxLength = 50;
			this.txtEdmerkaIme.Name = "txtEdmerkaIme";
			this.txtEdmerkaIme.Size = new System.Drawing.Size(480, 23);
			this.txtEdmerkaIme.TabIndex = 3;
			this.txtEdmerkaIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdmerkaIme_KeyPress);
			// 
			// lblEdmerka
			// 
			this.lblEdmerka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblEdmerka.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEdmerka.Location = new System.Drawing.Point(8, 16);
			this.lblEdmerka.Name = "lblEdmerka";
			this.lblEdmerka.Size = new System.Drawing.Size(136, 23);
			this.lblEdmerka.TabIndex = 0;
			this.lblEdmerka.Text = "Единечна мерка:";
			this.lblEdmerka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEdmerkaIme
			// 
			this.lblEdmerkaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblEdmerkaIme.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEdmerkaIme.Location = new System.Drawing.Point(8, 48);
			this.lblEdmerkaIme.Name = "lblEdmerkaIme";
			this.lblEdmerkaIme.Size = new System.Drawing.Size(136, 23);
			this.lblEdmerkaIme.TabIndex = 1;
			this.lblEdmerkaIme.Text = "Опис:";
			this.lblEdmerkaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Location = new System.Drawing.Point(409, 125);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 28);
			this.panelButtons.TabIndex = 4;
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(250, 127);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(75, 23);
			this.btnDodaj.TabIndex = 50;
			this.btnDodaj.Text = "Додај";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
			// 
			// btnIzmeni
			// 
			this.btnIzmeni.Location = new System.Drawing.Point(331, 127);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 51;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(573, 127);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 52;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlEdmerka
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpEdmerkaProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlEdmerka";
			this.Size = new System.Drawing.Size(656, 160);
			this.m_grpEdmerkaProperties.ResumeLayout(false);
			this.m_grpEdmerkaProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAllMerki_NewEdMerka(object sender, NewEdMerkaEventArgs  arg)
		{	
			// Same as pressing the Add button: reset the record and open the fields for a new
			// entry.
			this.New();
			this.txtEdmerkaIme.Enabled=true;
		}
		
		private void frmAllMerki_SelectOneofAllEdMerki(object sender, SelectFromAllEdMerkiEventArgs arg)
		{	
			this.txtEdmerkaIme.Enabled = true;
			
			// An empty code means nothing is selected, so only the description box is enabled.
			// Otherwise the code is looked up and loaded before Edit locks it.
			if (arg.Merka != "")
			{
				this.txtEdmerka.Text = arg.Merka;
				this.txtEdmerka_Validate();
				this.Edit();
			}
		}

		private void frmAllMerki_MoveInAll(object sender,MoveInAllEdMerkiEventArgs arg)
		{
			// Only displays the current list row; m_Edmerka is not changed. The values are trimmed
			// here, and ObjectToControl trims them again, which does no harm.
			this.ObjectToControl(arg.EDMerka.Trim(),arg.EDMerkaIme.Trim(),arg.EDMerkaAktivna.Trim());

			this.btnDodaj.Enabled = true;
			this.btnIzmeni.Enabled = true;
		}
			
		//--------------------------------------------------------------------
		private void ControlToObject()
		{
			//EdMerka

			this.m_Edmerka.Edmerka = this.txtEdmerka.Text.Trim();

			//EdMerkaIme
			this.m_Edmerka.EdmerkaIme = this.txtEdmerkaIme.Text.Trim();
			
			//EdMerkaAktivna

			string aktivna=this.txtAktivna.Text.Trim();

			// Maps the localized D/N letters back to the stored "D"/"N". Any other text, including
			// empty, is stored exactly as typed.
			if (aktivna == MultiLang.Lang.GetString("D"))
			{
				aktivna = "D";
			}
			else if (aktivna == MultiLang.Lang.GetString("N"))
			{
				aktivna = "N";
			}

			this.m_Edmerka.EdMerkaAktivna = aktivna;
		}
		//------------------------------------------------------------------------------
		private void ObjectToControl()
		{
			// Edmerka
			this.txtEdmerka.Text = this.m_Edmerka.Edmerka.Trim();

			// EdmerkaIme
			this.txtEdmerkaIme.Text = this.m_Edmerka.EdmerkaIme.Trim();

			// EdMerkaAktivna...
			string aktivna = string.Empty;

			// Reverse of ControlToObject: a stored "D" or "N" is shown as its localized letter,
			// and any other stored value leaves the active box empty.
			if (this.m_Edmerka.EdMerkaAktivna == "D")
			{
				aktivna = MultiLang.Lang.GetString("D");
			}
			else if (this.m_Edmerka.EdMerkaAktivna == "N")
			{
				aktivna = MultiLang.Lang.GetString("N");

			}

			this.txtAktivna.Text =aktivna;
		}
		//------------------------------------------------------------------------------
		private void ObjectToControl(string edMerka,string edMerkaIme,string edMerkaAktivna)
		{
			// Edmerka
			this.txtEdmerka.Text = edMerka.Trim();

			// EdmerkaIme
			this.txtEdmerkaIme.Text = edMerkaIme.Trim();

			// EdMerkaAktivna...
			string aktivna = string.Empty;

			// Same mapping as the parameterless overload, but it uses values taken from a list row
			// instead of m_Edmerka.
			if (edMerkaAktivna == "D")
			{
				aktivna = MultiLang.Lang.GetString("D");
			}
			else if (edMerkaAktivna == "N")
			{
				aktivna = MultiLang.Lang.GetString("N");

			}

			this.txtAktivna.Text =aktivna;
		}
		//------------------------------------------------------------------------------
		private void New()
		{
			// The record is reset before ObjectToControl, so the boxes show the blank values of a
			// new record.
			this.m_Edmerka.New();
			this.ObjectToControl();
			this.m_grpEdmerkaProperties.Enabled = true;
            		this.txtEdmerka.Enabled = true; 

			this.txtEdmerka.Focus();	 
			// Add and Change stay disabled while editing, so a second New or Edit cannot start
			// until Cancel or a list move re-enables them.
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled=false;
			this.panelButtons.Enabled = true;
		}
		//------------------------------------------------------------------------------
		private void Edit()
		{
			this.m_grpEdmerkaProperties.Enabled = true;
			// The code identifies the record, so in Edit mode only the description and the active
			// flag can change.
			this.txtEdmerka.Enabled=false;
			this.txtEdmerkaIme.Focus();
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled=false;
			this.panelButtons.Enabled = true;
			
			if (onStatusBarInformacija!=null)
				this.onStatusBarInformacija(this, new StatusBarInfEdMerkaEventArgs(""));
		}
		//------------------------------------------------------------------------------
		private void Save()
		{
			// The boxes are copied into the object first because Save works on m_Edmerka, not on
			// the controls.
			this.ControlToObject();
			if (this.m_Edmerka.Save())
			{
				
				// If Save fails, the group stays enabled so the user can correct the values. The
				// Save/Cancel panel is disabled in both cases. Save itself does not re-enable Add
				// and Change; Cancel and MoveInAll do.
				this.m_grpEdmerkaProperties.Enabled = false;
			}

			this.panelButtons.Enabled = false;
			this.ForStatusInformacija(true);
		}
		//------------------------------------------------------------------------------
		private void Cancel()
		{
			// Typed values are cleared only for a new code that matched no stored record; a loaded
			// existing record stays on screen. The active box is not cleared here.
			if ((this.txtEdmerka.Text != string.Empty ) && ( this.m_isExsist ==  false))
			{
				this.txtEdmerka.Text = string.Empty;
				this.txtEdmerkaIme.Text = string.Empty;
			}

			this.m_grpEdmerkaProperties.Enabled =  false;
			this.btnDodaj.Enabled = true;
			this.btnIzmeni.Enabled=true;
			this.ForStatusInformacija(true);
		}
		//------------------------------------------------------------------------------
		private bool txtEdmerka_Validate()
		{
			// Returns false only when FindEdmerka returns null, which is reported as a database
			// problem. A returned record with an empty code means "not found": the typed code is
			// treated as new and m_Edmerka is kept.
			bool validate = true;

			this.m_isExsist = false;

			// Reloaded so a code saved a moment ago is found.
			this.chkedmerka.Initialize();
			CEdmerka p = this.chkedmerka.FindEdmerka(this.txtEdmerka.Text.Trim());

			if (p == null)
			{
                MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtEdmerka.Focus();
				validate = false;
			}else if (p.Edmerka != string.Empty)
			{
				this.m_Edmerka = p;
				this.ObjectToControl();
				this.m_isExsist = true;
			}

			return validate;
		}

        //---------------------------------
		private bool ProveriAktivno()
		{
			bool proveriRes = true;
			
			
			string aktivna=this.txtAktivna.Text.Trim();

			// An empty flag is accepted; any other value must equal the localized D or N.
			if (aktivna != MultiLang.Lang.GetString("D") && aktivna != MultiLang.Lang.GetString("N") && aktivna !="")
			{
				proveriRes= false;
			}
			
			return proveriRes;
		}
		//--------------------------------------------------------------------

		//---------------------------------------------------------------------------------------------
		// NADVORESNITE METODI
		//----------------------------------------------------------------------------------------------
		private void txtEdmerka_LostFocus(object sender,System.EventArgs e)
		{
			if (this.onStatusBarInformacija!=null)
				this.onStatusBarInformacija(this, new StatusBarInfEdMerkaEventArgs(""));
		}

		private void txtEdmerka_GotFocus(object sender,System.EventArgs e)
		{
			// Shows a prompt asking for a new unit code while the code box has focus; LostFocus
			// clears it again.
			if (this.onStatusBarInformacija!=null)
				this.onStatusBarInformacija(this, new StatusBarInfEdMerkaEventArgs(MultiLang.Lang.GetString("newUnit")+ " "+ MultiLang.Lang.GetString("insertCode")));
		}
		//---------------------------------------------------------
		
		private void txtEdmerka_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool otherValidations=false;
			
			switch (e.KeyChar)
			{
				case (char)13: 
					// Enter runs the lookup first, so an existing code loads its record before
					// focus moves on. An empty code never advances.
					otherValidations = this.txtEdmerka_Validate();

					if(this.txtEdmerka.Text.Trim()== "")
						otherValidations = false;

					if (otherValidations)
                        System.Windows.Forms.SendKeys.Send("\t");
					break;
				
				case (char)27: 
					// Escape drops the edit and returns to the list. The panel is disabled here
					// because Cancel leaves it enabled.
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;

					break;
			}

		}

		
		private void txtEdmerkaIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool otherValidations=true;
			switch (e.KeyChar)
			{
				case (char)13: 
					// Enter moves on only when a description has been typed.
					if(this.txtEdmerkaIme.Text.Trim()== "")
						otherValidations = false;

					if (otherValidations)
                        System.Windows.Forms.SendKeys.Send("\t");
					break;
				
				case (char)27: 
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;

					break;
			}
		
		}

        private void txtAktivna_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool otherValidations = true ;
            switch (e.KeyChar)
            {
                case (char)13:

                    // An empty flag is allowed and moves on directly. A value other than the
                    // localized D/N shows a warning and selects the text for retyping.
                    if (this.txtAktivna.Text.Trim() != "")
                    {
                        string aktivna=this.txtAktivna.Text.Trim();

                        if (aktivna != MultiLang.Lang.GetString("D") && aktivna != MultiLang.Lang.GetString("N"))
                        {
                            MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtAktivna.Focus();
                            this.txtAktivna.SelectAll();

                            otherValidations = false;
                        }

                        if (otherValidations)

                            System.Windows.Forms.SendKeys.Send("\t");
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send("\t");
                        
                       }
                    break;

                case (char)27:
                   
                    this.EscapeFromTextBox();
                    this.panelButtons.Enabled = false;

                    break;
            }
            
        }


        //---------------------------
		private	void EscapeFromTextBox()
		{
			// Cancel resets the form state, then focus goes to the list control and its list view
			// so keyboard navigation goes on there.
			this.Cancel();
			this.frmAllMerki.Enabled = true;
			this.frmAllMerki.Focus();
			this.frmAllMerki.lstViewAllMerki.Focus();
		}
		
		//--------------------------------------------------------------------

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.EscapeFromTextBox();
			this.panelButtons.Enabled = false;
		}
		//----------
		private void btnRecord_Click(object sender, System.EventArgs e)
		{

			// Save runs only when code and description are both non-empty and the flag is valid.
			// If the flag is invalid, its D/N warning takes priority over the incomplete-data
			// warning.
			bool prAktivna=this.ProveriAktivno();
			
			if (txtEdmerka.Text != "" && this.txtEdmerkaIme.Text != "")
			{
				if (prAktivna)
				{
					this.Save();

					// The collection and the list are rebuilt after every save attempt, so a new
					// or changed record shows up in the list.
					this.chkedmerka.Initialize();
					this.frmAllMerki.Initialize(this.chkedmerka);

					this.frmAllMerki.Enabled = true;
					this.frmAllMerki.Focus();
					this.frmAllMerki.lstViewAllMerki.Focus();
				}
				else
				{
                    MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtAktivna.Focus();
					this.txtAktivna.SelectAll();
				}
			}
			else
			{
				if (prAktivna)
				{
                    MessageBox.Show(MultiLang.Lang.GetString("messUncompletedData"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtEdmerkaIme.Focus();
				}
				else
				{
                    MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtAktivna.Focus();
					this.txtAktivna.SelectAll();
				}
			}
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			this.New();
			this.txtEdmerkaIme.Enabled=true;
		}

		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			// Change goes through the list's own selection event, so it takes the same path as
			// choosing an item in the list: lookup, then Edit.
			this.frmAllMerki.OnSelectOneofAllEdMerki();
		}

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			// The exit request carries null event arguments; hosts must not read them.
			if (this.onEscapeedMerki!=null)
				this.onEscapeedMerki(this, null);
		}

		private void btnDodaj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key=e.KeyChar;
 
			// Escape on Add behaves like the Cancel button.
			if(key==(char)27)
            		{
				this.EscapeFromTextBox();
				this.panelButtons.Enabled = false;
			}
		}

		private void btnIzmeni_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key=e.KeyChar;
 
			// Escape on Change behaves like the Cancel button.
			if(key==(char)27)
            		{
				this.EscapeFromTextBox();
				this.panelButtons.Enabled = false;
			}
		}

		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key=e.KeyChar;
 
			// Escape on Save abandons the edit without saving.
			if(key==(char)27)
            		{
				this.EscapeFromTextBox();
				this.panelButtons.Enabled = false;
			}
		}

		private void btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key=e.KeyChar;
 
			// Escape on Cancel does the same as clicking it.
			if(key==(char)27)
            		{
				this.EscapeFromTextBox();
				this.panelButtons.Enabled = false;
			}
		}
	}
}
