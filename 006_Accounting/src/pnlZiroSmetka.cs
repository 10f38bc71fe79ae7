/*
 * A WinForms user control for viewing, adding and editing one bank account record: a code, an
 * account number, a depositary bank, an active flag and, for one account type, IBAN and SWIFT. The
 * constructor that takes a flag builds a companion list control, and that list's events drive
 * display, new-record and edit modes here. Field text is copied into the shared record object
 * m_ZiroSmetka before saving and copied back after lookups. After a successful save the account
 * collection is reloaded and handed to the list again. Esc in any field or button cancels the edit
 * and returns focus to the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using evveVio.Common;
using evveVio.Controls;
using ZalmeDor.IServices;

namespace Accounting
{
	public class pnlZiroSmetka : System.Windows.Forms.UserControl
	{
		#region Events

		/// <summary>
		/// Raised with a key-hint string after a save or cancel, with a field hint when the code or
		/// account box gains focus, and with an empty string when either loses focus.
		/// </summary>
		public event StatusBarInfEventHandler onStatusBarInf;
		/// <summary>
		/// Raised only by the exit button, with null event arguments.
		/// </summary>
		public event EscapeZiroSmetkiEventHandler onEscapeZiroSmetki;

		#endregion
		#region Properties

		/// <summary>
		/// The record being edited; the validation methods replace it with the stored record when
		/// the typed code matches an existing account of the same type.
		/// </summary>
		private IZiroSmetka m_ZiroSmetka;
		private System.Windows.Forms.GroupBox m_grpZiroSmetkaProperties;
		private System.Windows.Forms.Label lblZiroSmetka;
		private txtControl txtDeponentnaBanka;
		private txtControl txtZiroSmetka;
		private System.Windows.Forms.Label lblDeponentnaBanka;
		/// <summary>
		/// Account collection shared with the list control and reloaded from storage after each
		/// successful save; Cancel_Validate searches this in-memory copy.
		/// </summary>
		private CColZiroSmetka colZiroSmetka;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Assigned only by the constructor that takes a flag; the Esc, save and edit paths all use
		/// it, so they need that constructor.
		/// </summary>
		public ctrlAllZiroSmetki frmAllSmetki;
		public txtControl txtZiroSmetkaID;
		private System.Windows.Forms.Label lblZS;
		private txtControl txtAktivna;
		private System.Windows.Forms.Label lblAktivna;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
		/// <summary>
		/// Set by both validation methods: true only when the code matched a stored record whose ID
		/// is non-empty and whose type equals m_isDenarska.
		/// </summary>
		private bool m_isExsist;
		private System.Windows.Forms.Button btnIzlez;
		private txtControl txtSWIFT;
		private System.Windows.Forms.Label lblSWIFT;
		private txtControl txtIBAN;
		private System.Windows.Forms.Label lblIBAN;

		#endregion
		#region Data Members

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Account type shown by this control; when true, IBAN and SWIFT are hidden and Enter in
		/// the bank field jumps straight to the save button.
		/// </summary>
		private bool m_isDenarska;

		#endregion

		public pnlZiroSmetka()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ZiroSmetka =  new CZiroSmetka();
			colZiroSmetka= new CColZiroSmetka();
			colZiroSmetka.Initialize();
			LoadControlLanguage();

			//Statusbar events:
			this.txtZiroSmetkaID.GotFocus += new EventHandler(txtZiroSmetkaID_GotFocus);
			this.txtZiroSmetkaID.LostFocus += new EventHandler(txtZiroSmetkaID_LostFocus);
			
			this.txtZiroSmetka.GotFocus	+= new EventHandler(txtZiroSmetka_GotFocus);
			this.txtZiroSmetka.LostFocus += new EventHandler(txtZiroSmetka_LostFocus);
		}

		/// <summary>
		/// Runs the parameterless constructor first through this(), so controls, record and
		/// collection exist before the list control is built from the collection and its events are
		/// wired.
		/// </summary>
		public pnlZiroSmetka(bool isDenarska):this()
		{
			m_isDenarska = isDenarska;
			frmAllSmetki = new ctrlAllZiroSmetki(m_isDenarska);
			frmAllSmetki.Initialize(colZiroSmetka);
			frmAllSmetki.NewZiroSmetki +=new NewZiroSmetkiEventHandler(frmAllSmetki_NewZiroSmetki);
			frmAllSmetki.SelectOneofAllZiroSmetki +=new SelectFromAllZiroSmetkiEventHandler(frmAllSmetki_SelectOneofAllZiroSmetki);
			frmAllSmetki.MoveInAll +=new MoveInAllZiroSmetkiEventHandler(frmAllSmetki_MoveInAll);
				
			ShowDevizna(isDenarska);
		}
        
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.m_grpZiroSmetkaProperties = new System.Windows.Forms.GroupBox();
            this.txtSWIFT = new txtControl();
            this.lblSWIFT = new System.Windows.Forms.Label();
            this.txtIBAN = new txtControl();
            this.lblIBAN = new System.Windows.Forms.Label();
            this.txtAktivna = new txtControl();
            this.lblAktivna = new System.Windows.Forms.Label();
            this.txtZiroSmetkaID = new txtControl();
            this.lblZS = new System.Windows.Forms.Label();
            this.txtDeponentnaBanka = new txtControl();
            this.txtZiroSmetka = new txtControl();
            this.lblDeponentnaBanka = new System.Windows.Forms.Label();
            this.lblZiroSmetka = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnIzmeni = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.m_grpZiroSmetkaProperties.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpZiroSmetkaProperties
            // 
            this.m_grpZiroSmetkaProperties.Controls.Add(this.txtSWIFT);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.lblSWIFT);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.txtIBAN);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.lblIBAN);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.txtAktivna);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.lblAktivna);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.txtZiroSmetkaID);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.lblZS);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.txtDeponentnaBanka);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.txtZiroSmetka);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.lblDeponentnaBanka);
            this.m_grpZiroSmetkaProperties.Controls.Add(this.lblZiroSmetka);
            this.m_grpZiroSmetkaProperties.Enabled = false;
            this.m_grpZiroSmetkaProperties.Location = new System.Drawing.Point(8, 8);
            this.m_grpZiroSmetkaProperties.Name = "m_grpZiroSmetkaProperties";
            this.m_grpZiroSmetkaProperties.Size = new System.Drawing.Size(640, 148);
            this.m_grpZiroSmetkaProperties.TabIndex = 0;
            this.m_grpZiroSmetkaProperties.TabStop = false;
            // 
            // txtSWIFT
            // 
            this.txtSWIFT.BackColor = System.Drawing.Color.White;
            this.txtSWIFT.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtSWIFT.Location = new System.Drawing.Point(168, 118);
            this.txtSWIFT.MaxLength = 50;
            this.txtSWIFT.Name = "txtSWIFT";
            this.txtSWIFT.Size = new System.Drawing.Size(464, 23);
            this.txtSWIFT.TabIndex = 15;
            this.txtSWIFT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSWIFT_KeyPress);
            // 
            // lblSWIFT
            // 
            this.lblSWIFT.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSWIFT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSWIFT.Location = new System.Drawing.Point(8, 118);
            this.lblSWIFT.Name = "lblSWIFT";
            this.lblSWIFT.Size = new System.Drawing.Size(160, 23);
            this.lblSWIFT.TabIndex = 36;
            this.lblSWIFT.Text = "SWIFT:";
            this.lblSWIFT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIBAN
            // 
            this.txtIBAN.BackColor = System.Drawing.Color.White;
            this.txtIBAN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtIBAN.Location = new System.Drawing.Point(168, 92);
            this.txtIBAN.MaxLength = 50;
            this.txtIBAN.Name = "txtIBAN";
            this.txtIBAN.Size = new System.Drawing.Size(464, 23);
            this.txtIBAN.TabIndex = 14;
            this.txtIBAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIBAN_KeyPress);
            // 
            // lblIBAN
            // 
            this.lblIBAN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblIBAN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIBAN.Location = new System.Drawing.Point(8, 92);
            this.lblIBAN.Name = "lblIBAN";
            this.lblIBAN.Size = new System.Drawing.Size(160, 23);
            this.lblIBAN.TabIndex = 34;
            this.lblIBAN.Text = "IBAN:";
            this.lblIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAktivna
            // 
            this.txtAktivna.BackColor = System.Drawing.Color.White;
            this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtAktivna.Location = new System.Drawing.Point(579, 15);
            this.txtAktivna.MaxLength = 1;
            this.txtAktivna.Name = "txtAktivna";
            this.txtAktivna.Size = new System.Drawing.Size(53, 23);
            this.txtAktivna.TabIndex = 16;
            this.txtAktivna.Visible = false;
            this.txtAktivna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivna_KeyPress);
            // 
            // lblAktivna
            // 
            this.lblAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAktivna.Location = new System.Drawing.Point(419, 15);
            this.lblAktivna.Name = "lblAktivna";
            this.lblAktivna.Size = new System.Drawing.Size(160, 23);
            this.lblAktivna.TabIndex = 8;
            this.lblAktivna.Text = "Активна:";
            this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAktivna.Visible = false;
            // 
            // txtZiroSmetkaID
            // 
            this.txtZiroSmetkaID.BackColor = System.Drawing.Color.White;
            this.txtZiroSmetkaID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZiroSmetkaID.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtZiroSmetkaID.Location = new System.Drawing.Point(168, 15);
            this.txtZiroSmetkaID.MaxLength = 2;
            this.txtZiroSmetkaID.Name = "txtZiroSmetkaID";
            this.txtZiroSmetkaID.Size = new System.Drawing.Size(53, 23);
            this.txtZiroSmetkaID.TabIndex = 10;
            this.txtZiroSmetkaID.Leave += new System.EventHandler(this.txtZiroSmetkaID_Leave);
            this.txtZiroSmetkaID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZiroSmetkaID_KeyPress);
            // 
            // lblZS
            // 
            this.lblZS.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblZS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZS.Location = new System.Drawing.Point(8, 15);
            this.lblZS.Name = "lblZS";
            this.lblZS.Size = new System.Drawing.Size(160, 23);
            this.lblZS.TabIndex = 33;
            this.lblZS.Text = "Ж.с-кa:";
            this.lblZS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeponentnaBanka
            // 
            this.txtDeponentnaBanka.BackColor = System.Drawing.Color.White;
            this.txtDeponentnaBanka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtDeponentnaBanka.Location = new System.Drawing.Point(168, 66);
            this.txtDeponentnaBanka.MaxLength = 50;
            this.txtDeponentnaBanka.Name = "txtDeponentnaBanka";
            this.txtDeponentnaBanka.Size = new System.Drawing.Size(464, 23);
            this.txtDeponentnaBanka.TabIndex = 12;
            this.txtDeponentnaBanka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeponentnaBanka_KeyPress);
            // 
            // txtZiroSmetka
            // 
            this.txtZiroSmetka.BackColor = System.Drawing.Color.White;
            this.txtZiroSmetka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZiroSmetka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtZiroSmetka.Location = new System.Drawing.Point(168, 40);
            this.txtZiroSmetka.MaxLength = 50;
            this.txtZiroSmetka.Name = "txtZiroSmetka";
            this.txtZiroSmetka.Size = new System.Drawing.Size(464, 23);
            this.txtZiroSmetka.TabIndex = 11;
            this.txtZiroSmetka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZiroSmetka_KeyPress);
            // 
            // lblDeponentnaBanka
            // 
            this.lblDeponentnaBanka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDeponentnaBanka.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDeponentnaBanka.Location = new System.Drawing.Point(8, 66);
            this.lblDeponentnaBanka.Name = "lblDeponentnaBanka";
            this.lblDeponentnaBanka.Size = new System.Drawing.Size(160, 23);
            this.lblDeponentnaBanka.TabIndex = 7;
            this.lblDeponentnaBanka.Text = "Депонентна банка:";
            this.lblDeponentnaBanka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZiroSmetka
            // 
            this.lblZiroSmetka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblZiroSmetka.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZiroSmetka.Location = new System.Drawing.Point(8, 40);
            this.lblZiroSmetka.Name = "lblZiroSmetka";
            this.lblZiroSmetka.Size = new System.Drawing.Size(160, 23);
            this.lblZiroSmetka.TabIndex = 6;
            this.lblZiroSmetka.Text = "Жиро сметка:";
            this.lblZiroSmetka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Enabled = false;
            this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.panelButtons.Location = new System.Drawing.Point(409, 165);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 6;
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
            this.btnIzmeni.Location = new System.Drawing.Point(332, 167);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.TabIndex = 61;
            this.btnIzmeni.Text = "Измени";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
            this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(251, 167);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 60;
            this.btnDodaj.Text = "Додај";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(573, 167);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 62;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // pnlZiroSmetka
            // 
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnIzmeni);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.m_grpZiroSmetkaProperties);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "pnlZiroSmetka";
            this.Size = new System.Drawing.Size(656, 199);
            this.m_grpZiroSmetkaProperties.ResumeLayout(false);
            this.m_grpZiroSmetkaProperties.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region  ForEvents
		/// <summary>
		/// Shows a record looked up by code in the fields through the overload that takes an
		/// argument, so m_ZiroSmetka is left unchanged; Add and Edit are enabled even when the
		/// lookup returns null.
		/// </summary>
		private void frmAllSmetki_MoveInAll(object sender, MoveInAllZiroSmetkiEventArgs arg)
		{
			CCheckZiroSmetka pValidation = new CCheckZiroSmetka();
			CZiroSmetka pZiroSmetka = pValidation.FindZiroSmetka(arg.ZSmetka);
				
			if (pZiroSmetka != null)
			{
				ObjectToControl(pZiroSmetka);
			}
						
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
		}
		/// <summary>
		/// For a non-empty code, loads that record and switches to edit mode; Edit runs even when
		/// validation fails.
		/// </summary>
		private void frmAllSmetki_SelectOneofAllZiroSmetki(object sender, SelectFromAllZiroSmetkiEventArgs arg)
		{
			m_grpZiroSmetkaProperties.Enabled = true;
			txtZiroSmetka.Enabled = true;
			txtDeponentnaBanka.Enabled = true;
			txtAktivna.Enabled = true;
			if (arg.Smetki != "")
			{
				txtZiroSmetkaID.Text = arg.Smetki;
				txtZiroSmtki_Validate();
				Edit();
			}			
		}
		/// <summary>
		/// Same steps as the Add button.
		/// </summary>
		private void frmAllSmetki_NewZiroSmetki(object sender, NewZiroSmetkiEventArgs arg)
		{
			New();
			txtZiroSmetka.Enabled = true;
			txtDeponentnaBanka.Enabled = true;
			txtAktivna.Enabled = true;
		}
		#endregion

		/// <summary>
		/// Overwrites the designer texts with localized strings; lblAktivna keeps its designer
		/// text.
		/// </summary>
		private void LoadControlLanguage()
		{
			btnDodaj.Text = MultiLang.Lang.GetString("btnDodaj");
			btnIzmeni.Text = MultiLang.Lang.GetString("btnIzmeni");
			btnRecord.Text = MultiLang.Lang.GetString("btnSnimi");
			btnCancel.Text = MultiLang.Lang.GetString("btnOtkazi");
			btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");
			lblZS.Text = MultiLang.Lang.GetString("ZS");
			lblZiroSmetka.Text = MultiLang.Lang.GetString("ZiroSmetka");
			lblDeponentnaBanka.Text = MultiLang.Lang.GetString("DepBanka");
			lblIBAN.Text = MultiLang.Lang.GetString("iban");
			lblSWIFT.Text = MultiLang.Lang.GetString("swift");

		}
		/// <summary>
		/// Does nothing when param is false; when true it sends a hint of the form
		/// "&lt;Esc&gt;-exit, &lt;Insert&gt;-add, &lt;Enter&gt;-change", with each word localized.
		/// </summary>
		private void ForStatusInformacija(bool param)
		{
			if (param == true)
			{
				if (onStatusBarInf != null)
				{
					onStatusBarInf(this, new StatusBarInfEventArgs("<Esc>-" + MultiLang.Lang.GetString("STR_IZLEZ") +
						", <Insert>-" + MultiLang.Lang.GetString("btnDodaj") + 
						", <Enter>-" + MultiLang.Lang.GetString("changeSelected")
						));
				}
			}
		}

		/// <summary>
		/// Also stamps the type onto the current record, although ControlToObject sets TipSmetka
		/// again from m_isDenarska before each save.
		/// </summary>
		private void ShowDevizna(bool isDenarska)
		{
			if (isDenarska == true)
			{
				lblIBAN.Visible = false;
				lblSWIFT.Visible = false;
				txtIBAN.Visible = false;
				txtSWIFT.Visible = false;
				m_ZiroSmetka.TipSmetka = true;
			}
			else
			{
				lblIBAN.Visible = true;
				lblSWIFT.Visible = true;
				txtIBAN.Visible = true;
				txtSWIFT.Visible = true;
				m_ZiroSmetka.TipSmetka = false;
			}

		}

		#region CRUD
		
		/// <summary>
		/// Every field is trimmed except the account number, which is stored exactly as typed.
		/// </summary>
		private void ControlToObject()
		{
			m_ZiroSmetka.TipSmetka = m_isDenarska;
			m_ZiroSmetka.ZiroSmetkaID = txtZiroSmetkaID.Text.Trim();
			m_ZiroSmetka.ZiroSmetka = txtZiroSmetka.Text;
			m_ZiroSmetka.DeponentnaBanka = txtDeponentnaBanka.Text.Trim();
			m_ZiroSmetka.Aktivna = txtAktivna.Text.Trim();
			m_ZiroSmetka.IBAN = txtIBAN.Text.Trim();
			m_ZiroSmetka.SWIFT=txtSWIFT.Text.Trim();
		}
		/// <summary>
		/// Mirrors ControlToObject: every value is trimmed on the way back except the account
		/// number.
		/// </summary>
		private void ObjectToControl()
		{
			txtZiroSmetkaID.Text = m_ZiroSmetka.ZiroSmetkaID.Trim();
			txtZiroSmetka.Text = m_ZiroSmetka.ZiroSmetka;
			txtDeponentnaBanka.Text = m_ZiroSmetka.DeponentnaBanka.Trim();
			txtAktivna.Text = m_ZiroSmetka.Aktivna.Trim();
			txtSWIFT.Text=m_ZiroSmetka.SWIFT.Trim();
			txtIBAN.Text = m_ZiroSmetka.IBAN.Trim();
		}
		/// <summary>
		/// Displays a record without making it the current record.
		/// </summary>
		private void ObjectToControl(CZiroSmetka ZiroSmetka)
		{
			txtZiroSmetkaID.Text = ZiroSmetka.ZiroSmetkaID.Trim();
			txtZiroSmetka.Text = ZiroSmetka.ZiroSmetka;
			txtDeponentnaBanka.Text = ZiroSmetka.DeponentnaBanka.Trim();
			txtAktivna.Text = ZiroSmetka.Aktivna.Trim();
			txtSWIFT.Text = ZiroSmetka.SWIFT.Trim();
			txtIBAN.Text = ZiroSmetka.IBAN.Trim();	
		}
		/// <summary>
		/// Resets the current record and shows its blank values. The code box is enabled so a key
		/// can be typed, and Add and Edit stay disabled until a save or cancel.
		/// </summary>
		private void New()
		{
			m_ZiroSmetka.New();
			ObjectToControl();
			m_grpZiroSmetkaProperties.Enabled = true;
			txtZiroSmetkaID.Enabled = true;
			txtZiroSmetkaID.Focus();
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;
			
			panelButtons.Enabled = true;
		}

		/// <summary>
		/// The code box is disabled because it is the key of an existing record; only the other
		/// fields can change.
		/// </summary>
		private void Edit()
		{
			m_grpZiroSmetkaProperties.Enabled = true;
			txtZiroSmetkaID.Enabled = false;
			txtZiroSmetka.Focus();
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;

			panelButtons.Enabled = true;
		}

		private void Save()
		{
			ControlToObject();	
			// On a failed save the group stays enabled so the input can be corrected. The save and
			// cancel buttons are disabled only after a successful save.
			if(m_ZiroSmetka.Save())
			{
				m_grpZiroSmetkaProperties.Enabled = false;
				panelButtons.Enabled = false;
			}
			ForStatusInformacija(true);
		}
		
		/// <summary>
		/// Discards unsaved edits. When a code is present and the collection holds a record of this
		/// type with that code, the stored values are reloaded; otherwise the fields are blanked
		/// and the active flag is set to "N". For example, if "01" was edited but not saved, the
		/// stored "01" values come back. The button panel is left as is; every caller disables it
		/// afterwards.
		/// </summary>
		private void Cancel()
		{
			if(txtZiroSmetkaID.Text != "")
			{
				Cancel_Validate();
				if(m_isExsist==false)
				{
					txtZiroSmetkaID.Text = "";
					txtZiroSmetka.Text = "";
					txtDeponentnaBanka.Text = "";
					txtAktivna.Text = "N";
					txtSWIFT.Text="";
					txtIBAN.Text = "";
				}
			}
			m_grpZiroSmetkaProperties.Enabled = false;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			ForStatusInformacija(true);
		}
		#endregion

		#region Validation
		/// <summary>
		/// Like txtZiroSmtki_Validate but searches the in-memory collection, shows no message on a
		/// type mismatch and never disables the code box. A null lookup result shows the database
		/// warning and returns false.
		/// </summary>
		private bool Cancel_Validate()
		{
			bool isValidate = true;
			m_isExsist = false;

			CZiroSmetka pZiroSmetka = colZiroSmetka.FindZiroSmetka((txtZiroSmetkaID.Text.Trim() + "  ").Trim());
			if (pZiroSmetka == null)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtZiroSmetkaID.Focus();
				isValidate = false;
			}
			else if (pZiroSmetka.ZiroSmetkaID != "")
			{
				if (m_isDenarska == pZiroSmetka.TipSmetka)
				{
					m_ZiroSmetka = pZiroSmetka;
					ObjectToControl();
					m_isExsist = true;
				}
			}
			return isValidate;
		}
		/// <summary>
		/// Checks the typed code against storage. A null result shows the database warning and
		/// returns false. A record with an empty ID counts as a free code: it returns true and
		/// leaves m_isExsist false. A same-type match loads the record and locks the code box. A
		/// match of the other type is rejected with a message.
		/// </summary>
		private bool txtZiroSmtki_Validate()
		{
			bool isValidate = true;
			m_isExsist = false;

			CCheckZiroSmetka pValidation = new CCheckZiroSmetka();
			CZiroSmetka pZiroSmetka = pValidation.FindZiroSmetka((txtZiroSmetkaID.Text).Trim());
			if (pZiroSmetka == null)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtZiroSmetkaID.Focus();
				isValidate = false;
			}
			else if (pZiroSmetka.ZiroSmetkaID != "")
			{
				if (m_isDenarska == pZiroSmetka.TipSmetka)
				{
					m_ZiroSmetka = pZiroSmetka;
					ObjectToControl();
					txtZiroSmetkaID.Enabled = false;

					m_isExsist = true;
				}			
				else
				{
					// Names the type of the existing record, which is the opposite of this
					// control's type: a denarska control reports a devizna account with that code.
					string tipSmetka = MultiLang.Lang.GetString("Denarska").ToUpper();
					if (m_isDenarska) 
						tipSmetka = MultiLang.Lang.GetString("Devizna").ToUpper();
					
					MessageBox.Show(MultiLang.Lang.GetString("messPostoiVakva") + " " + tipSmetka + " " + 
						MultiLang.Lang.GetString("ZiroSmetka").ToLower() + "!",
						MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);					
					isValidate = false;
					txtZiroSmetkaID.Focus();
				}
			}

			return isValidate;
		}
		#endregion

		#region ForButons
		/// <summary>
		/// All three required fields must be non-empty; they are not trimmed here, so spaces alone
		/// pass. Save disables panelButtons only on success, so checking it afterwards decides
		/// whether to reload the collection and list and return focus to the list.
		/// </summary>
		private void btnRecord_Click(object sender, EventArgs e)
		{
			if ((txtDeponentnaBanka.Text != "") && (txtZiroSmetka.Text != "")&& (txtZiroSmetkaID.Text != ""))
			{
				Save();
				if (panelButtons.Enabled == false)
				{
					colZiroSmetka.Initialize();
					frmAllSmetki.Initialize(colZiroSmetka);

					frmAllSmetki.Enabled = true;
					frmAllSmetki.Focus();
					frmAllSmetki.lstViewAllZiroSmetki.Focus();
				}
			}
			else
			{
				MessageBox.Show(MultiLang.Lang.GetString("messUncompletedData"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);	
				txtZiroSmetka.Focus();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			EscapeFromTextBox();
			panelButtons.Enabled = false;		
		}
		
		/// <summary>
		/// Esc cancels and returns to the list. Enter moves on only when a non-blank code is typed;
		/// leaving the box then triggers txtZiroSmetkaID_Leave validation.
		/// </summary>
		private void txtZiroSmetkaID_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isValidate = true;
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
				case (char)13:
					if (txtZiroSmetkaID.Text.Trim() == "")
					{
						isValidate = false;
					}
					if (isValidate == true)
					{
						txtZiroSmetka.Focus();
					}
					break;
			}
		}
		/// <summary>
		/// On Enter with a non-blank account number, the code is locked and a Tab keystroke is
		/// sent, moving focus to the next tab stop, the bank field (TabIndex 12).
		/// </summary>
		private void txtZiroSmetka_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isValidate = true;
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
				case (char)13:
					if (txtZiroSmetka.Text.Trim() == "")
					{
						isValidate = false;
					}
					if (isValidate == true)
					{
						txtZiroSmetkaID.Enabled = false;

						SendKeys.Send("\t");
					}
					break;
			}
		}

		/// <summary>
		/// IBAN and SWIFT are hidden for the denarska type, so Enter goes straight to save;
		/// otherwise Tab moves on to IBAN (TabIndex 14).
		/// </summary>
		private void txtDeponentnaBanka_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isValidate = true;
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
				case (char)13:
					if (txtDeponentnaBanka.Text.Trim() == "")
					{
						isValidate = false;
					}
					if (isValidate == true)
					{
						if (m_isDenarska==true)
						{
							btnRecord.Focus();                           
						}
						else 
                        {
							SendKeys.Send("\t");
						}
					}
					break;
			}

		}
		/// <summary>
		/// Enter only tabs on: IBAN is optional and is not checked here.
		/// </summary>
		private void txtIBAN_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
				case (char)13:
					SendKeys.Send("\t");
					break;
			}
		}
		/// <summary>
		/// SWIFT is the last visible field, so Enter moves focus to the save button.
		/// </summary>
		private void txtSWIFT_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
				case (char)13:
                    btnRecord.Focus();   
					break;
			}
		}
		/// <summary>
		/// This field is hidden by the designer. Enter accepts only the localized "D" or "N"
		/// strings, and an empty bank field blocks it without a message. On success the field group
		/// is locked and focus moves to save.
		/// </summary>
		private void txtAktivna_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isValidate = true;
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
				case (char)13:
					if (txtDeponentnaBanka.Text.Trim() == "")
					{
						isValidate = false;
					}
					string pred = txtAktivna.Text.Trim();
					if(pred != MultiLang.Lang.GetString("D") && pred != MultiLang.Lang.GetString("N"))
					{
						MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtAktivna.Focus();
						isValidate = false;
					}
					if (isValidate == true)
					{
						m_grpZiroSmetkaProperties.Enabled = false;
						panelButtons.Enabled = true;
						btnRecord.Focus();
					}
					break;
			}
		}
		/// <summary>
		/// Cancel runs first so the fields are restored or cleared before the list takes focus
		/// back; callers then disable the button panel.
		/// </summary>
		private void EscapeFromTextBox()
		{
			Cancel();
			frmAllSmetki.Enabled = true;
			frmAllSmetki.Focus();
			frmAllSmetki.lstViewAllZiroSmetki.Focus();
		}
		#endregion

		#region For Status bar events

		/// <summary>
		/// Clears the status bar text when the code box loses focus.
		/// </summary>
		private void txtZiroSmetkaID_LostFocus(object sender, EventArgs e)
		{
			if (onStatusBarInf != null)
			{
				onStatusBarInf(this, new StatusBarInfEventArgs(""));
			}
		}

		private void txtZiroSmetkaID_GotFocus(object sender, EventArgs e)
		{
			if (onStatusBarInf != null)
			{
				// Shows a hint that a new account code should be typed.
				onStatusBarInf(this, new StatusBarInfEventArgs(MultiLang.Lang.GetString("newZiroSmetka") + " " + MultiLang.Lang.GetString("insertCode")));
			}
		}

		private void txtZiroSmetka_LostFocus(object sender, EventArgs e)
		{
			if (onStatusBarInf != null)
			{
				onStatusBarInf(this, new StatusBarInfEventArgs(""));
			}
		}

		/// <summary>
		/// Shows the localized hint for the account number field.
		/// </summary>
		private void txtZiroSmetka_GotFocus(object sender, EventArgs e)
		{
			if (onStatusBarInf != null)
			{
				onStatusBarInf(this, new StatusBarInfEventArgs(MultiLang.Lang.GetString("ZS_pocniPraznoMesto")));
			}
		}
		#endregion

		/// <summary>
		/// Starts a new record and enables the three data fields, which may have been left
		/// disabled.
		/// </summary>
		private void btnDodaj_Click(object sender, EventArgs e)
		{
			New();
			txtZiroSmetka.Enabled=true;
			txtDeponentnaBanka.Enabled=true;
			txtAktivna.Enabled=true;
		}

		/// <summary>
		/// Asks the list control for its selection instead of editing here directly.
		/// </summary>
		private void btnIzmeni_Click(object sender, EventArgs e)
		{
			frmAllSmetki.OnSelectOneOfAllZiroSmetki();
		}

		/// <summary>
		/// Passes null as the event arguments; handlers must not read them.
		/// </summary>
		private void btnIzlez_Click(object sender, EventArgs e)
		{
			if (onEscapeZiroSmetki != null)
			{
			    onEscapeZiroSmetki(this, null);
			}		
		}

		/// <summary>
		/// Esc on the Add button cancels and returns focus to the list, the same as in the fields.
		/// </summary>
		private void btnDodaj_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Esc on the Edit button cancels and returns focus to the list.
		/// </summary>
		private void btnIzmeni_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Esc on the save button cancels the edit instead of saving.
		/// </summary>
		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Esc on the cancel button does the same as clicking it.
		/// </summary>
		private void btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Focus is sent back when the code is unknown to storage or belongs to the other account
		/// type, so the user cannot tab away with that code.
		/// </summary>
		private void txtZiroSmetkaID_Leave(object sender, EventArgs e)
		{
			bool isValidate = txtZiroSmtki_Validate();
			if (isValidate == false)
			{
				txtZiroSmetkaID.Focus();
			}
		}

	}
}
