/*
 * A WinForms user control for entering one guest registration line: guest number, service code and
 * price, plus a tax amount passed in when the control is constructed. Two list controls, one for
 * services and one for guests, sit in hidden panels that cover the form. They are shown when the
 * user asks to browse or search, and picking a row fills the matching fields and tabs on.
 * Presmetka copies the fields into the CPrijavaGosti object through ControlToObject and shows the
 * tax and the total. Recording raises SendGostin with the entry and its index, while Escape or
 * Cancel raises ClosePnlPrijavaGostin. Callers prepare the control with NewGostinPrijava for a new
 * entry or pnlGostinKorekcija to edit an existing one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data; 

namespace evmeTor
{
	public class pnlPrijavaGostin : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox m_grpStavka;
		private System.Windows.Forms.Label lblUslugaSifra;
		private System.Windows.Forms.Label lblVidUsluga;
		private Accounting.txtControl txtGostinBroj;
		private System.Windows.Forms.Label lblGostinBroj;
		private System.Windows.Forms.Label lblTaksaFix;
		private System.Windows.Forms.Label lblCena;
		private Accounting.txtNumericControl txtCena;
		private System.Windows.Forms.Label lblIznosSoTaksaFix;
		/// <summary>
		/// The entry being edited. NewGostinPrijava and pnlGostinKorekcija replace it, and
		/// ControlToObject writes the field values into it.
		/// </summary>
		private CPrijavaGosti m_prijavaGostin;
		private Accounting.txtControl txtUslugaSifra;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelAddCtrl;
		private System.ComponentModel.IContainer components;
		private ctrlAllUslugiCenovnik m_ctrlAllUslugi;
		private CCollUslugiCenovnik m_collUslugi;
		private ctrlAllGosti m_ctrlAllGosti;
		private CCollGostin m_collGostin;

        public event ClosePanelEventHandler ClosePnlPrijavaGostin;
        public event SendPrijavaGostinEventHandler SendGostin;

		private System.Windows.Forms.Label lblIznosSoTaksa;
		private System.Windows.Forms.Label lblTaksa;
		/// <summary>
		/// Tax amount from the constructor. ControlToObject applies it only when the chosen
		/// service's TaksaDaNe flag equals the localized "D" string; otherwise the tax is 0.
		/// </summary>
		private float m_Taksa;
		/// <summary>
		/// Set by pnlGostinKorekcija and cleared by NewGostinPrijava. It changes what Enter does in
		/// the service code field.
		/// </summary>
		private bool korekcija;
		/// <summary>
		/// Index sent back with SendGostin. It stays -1 until pnlGostinKorekcija sets it, and
		/// NewGostinPrijava resets it to -1.
		/// </summary>
		private int indexNaPrijavaGostin = -1;
		private System.Windows.Forms.Label lblGostinIme;
		private System.Windows.Forms.Panel panelAllGosti;
		private evveVio.Controls.DropDownButton dropBtnUslugi;
		private System.Windows.Forms.ImageList imageListIcons;
		private evveVio.Controls.DropDownButton dropBtnGostin;
		private System.Windows.Forms.ContextMenu contextMenuUsluga;
		private System.Windows.Forms.MenuItem[] menuItemUsluga;
		private System.Windows.Forms.ContextMenu contextMenuGostin;
		private System.Windows.Forms.MenuItem[] menuItemGostin;
		private System.Windows.Forms.Button btnNov;

        #region Constructor
        //Taksata od Recepcija da se prosledi do ovde
        public pnlPrijavaGostin(float taksa)
		{
			// Must run first, because LoadControlLanguage and the panel setup below use controls
			// created here.
			InitializeComponent();
			LoadControlLanguage();
			//it is taken from Recepcija and passing to here
			m_Taksa = taksa;
			
			m_prijavaGostin = new CPrijavaGosti();
			
			//AllUslugaCenovnik
			
			m_collUslugi = new CCollUslugiCenovnik();
			// Loads the service price list and binds it to the list control. PregledAllUslugi
			// passes the same "003" argument when it reloads.
			m_collUslugi.Initialize();
			
			m_ctrlAllUslugi = new ctrlAllUslugiCenovnik();
			m_ctrlAllUslugi.Initialize(m_collUslugi, "003");
			
			// Only select and escape do anything here. The handlers for the new-item and move
			// events have empty bodies.
			m_ctrlAllUslugi.EscapeFromSobiCena += new EscapeFromSobiCenaEventHandler(ctrlAllUslugi_EscapeFromSobiCena);
			m_ctrlAllUslugi.SelectOneofAllSobiCena += new SelectFromAllSobiCenaEventHandler(ctrlAllUslugi_SelectOneofAllSobiCena);
			m_ctrlAllUslugi.MoveInAll += new MoveInAllSobiCenaEventHandler(ctrlAllUslugi_MoveInAll);
			m_ctrlAllUslugi.NewSobaCena += new NewSobaCenaEventHandler(ctrlAllUslugi_NewSobaCena);
			//---------
			panelAddCtrl.Visible = false;
			// The list and its control are sized to fit panelAddCtrl, which is 620x168.
			m_ctrlAllUslugi.lstViewAllSobiCena.Size = new Size(610,158);
			m_ctrlAllUslugi.columnUslugaIme.Width = 300;
			m_ctrlAllUslugi.Size = new Size(620,168);
			panelAddCtrl.Controls.Add(m_ctrlAllUslugi);

			//-- all Gosti
			
			m_collGostin = new CCollGostin();
			m_collGostin.Initialize();
			
			m_ctrlAllGosti = new ctrlAllGosti();
			m_ctrlAllGosti.Initialize(m_collGostin);
			
			m_ctrlAllGosti.SelectOneofAllGosti += new SelectFromAllGostiEventHandler(m_ctrlAllGosti_SelectOneofAllGosti);
			m_ctrlAllGosti.EscapeFromGosti += new EscapeFromGostiEventHandler(m_ctrlAllGosti_EscapeFromGosti);
			
		
			// Sized to match panelAllGosti, which is 631x168.
			m_ctrlAllGosti.Size = new Size(631,168);
			m_ctrlAllGosti.lstViewAllGosti.Size = new Size(621,158);
			panelAllGosti.Controls.Add(m_ctrlAllGosti);
			panelAllGosti.Visible = false;
			m_ctrlAllGosti.lstViewAllGosti.Focus();
			//-----------
			ButtonSearchPoFilterUsluga();
			ButtonSearchPoFilterGostin();
        }

        #endregion

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer layout. panelAddCtrl and panelAllGosti are added to Controls before the group
        /// box, so they are higher in the z-order and cover the input fields when made visible.
        /// Both start hidden.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlPrijavaGostin));
			this.m_grpStavka = new System.Windows.Forms.GroupBox();
			this.btnNov = new System.Windows.Forms.Button();
			this.dropBtnUslugi = new evveVio.Controls.DropDownButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.dropBtnGostin = new evveVio.Controls.DropDownButton();
			this.lblIznosSoTaksa = new System.Windows.Forms.Label();
			this.lblTaksa = new System.Windows.Forms.Label();
			this.lblCena = new System.Windows.Forms.Label();
			this.txtCena = new Accounting.txtNumericControl();
			this.txtGostinBroj = new Accounting.txtControl();
			this.lblGostinBroj = new System.Windows.Forms.Label();
			this.lblVidUsluga = new System.Windows.Forms.Label();
			this.lblUslugaSifra = new System.Windows.Forms.Label();
			this.lblTaksaFix = new System.Windows.Forms.Label();
			this.lblIznosSoTaksaFix = new System.Windows.Forms.Label();
			this.txtUslugaSifra = new Accounting.txtControl();
			this.lblGostinIme = new System.Windows.Forms.Label();
			this.panelAddCtrl = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelAllGosti = new System.Windows.Forms.Panel();
			this.m_grpStavka.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpStavka
			// 
			this.m_grpStavka.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.btnNov,
																					  this.dropBtnUslugi,
																					  this.dropBtnGostin,
																					  this.lblIznosSoTaksa,
																					  this.lblTaksa,
																					  this.lblCena,
																					  this.txtCena,
																					  this.txtGostinBroj,
																					  this.lblGostinBroj,
																					  this.lblVidUsluga,
																					  this.lblUslugaSifra,
																					  this.lblTaksaFix,
																					  this.lblIznosSoTaksaFix,
																					  this.txtUslugaSifra,
																					  this.lblGostinIme});
			this.m_grpStavka.Location = new System.Drawing.Point(6, 0);
			this.m_grpStavka.Name = "m_grpStavka";
			this.m_grpStavka.Size = new System.Drawing.Size(623, 125);
			this.m_grpStavka.TabIndex = 0;
			this.m_grpStavka.TabStop = false;
			// 
			// btnNov
			// 
			this.btnNov.Location = new System.Drawing.Point(226, 16);
			this.btnNov.Name = "btnNov";
			this.btnNov.Size = new System.Drawing.Size(36, 23);
			this.btnNov.TabIndex = 26;
			this.btnNov.Text = "нов";
			this.btnNov.UseVisualStyleBackColor = true;
			this.btnNov.Click += new System.EventHandler(this.btnNov_Click);
			// 
			// dropBtnUslugi
			// 
			this.dropBtnUslugi.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnUslugi.Image")));
			this.dropBtnUslugi.ImageIndex = 0;
			this.dropBtnUslugi.ImageList = this.imageListIcons;
			this.dropBtnUslugi.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnUslugi.Location = new System.Drawing.Point(188, 40);
			this.dropBtnUslugi.Name = "dropBtnUslugi";
			this.dropBtnUslugi.Size = new System.Drawing.Size(36, 23);
			this.dropBtnUslugi.TabIndex = 25;
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
			// 
			// dropBtnGostin
			// 
			this.dropBtnGostin.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnGostin.Image")));
			this.dropBtnGostin.ImageIndex = 0;
			this.dropBtnGostin.ImageList = this.imageListIcons;
			this.dropBtnGostin.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnGostin.Location = new System.Drawing.Point(188, 16);
			this.dropBtnGostin.Name = "dropBtnGostin";
			this.dropBtnGostin.Size = new System.Drawing.Size(36, 23);
			this.dropBtnGostin.TabIndex = 24;
			// 
			// lblIznosSoTaksa
			// 
			this.lblIznosSoTaksa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblIznosSoTaksa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblIznosSoTaksa.Location = new System.Drawing.Point(481, 88);
			this.lblIznosSoTaksa.Name = "lblIznosSoTaksa";
			this.lblIznosSoTaksa.Size = new System.Drawing.Size(139, 23);
			this.lblIznosSoTaksa.TabIndex = 19;
			this.lblIznosSoTaksa.Text = "0.00";
			this.lblIznosSoTaksa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTaksa
			// 
			this.lblTaksa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTaksa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTaksa.Location = new System.Drawing.Point(481, 64);
			this.lblTaksa.Name = "lblTaksa";
			this.lblTaksa.Size = new System.Drawing.Size(139, 23);
			this.lblTaksa.TabIndex = 19;
			this.lblTaksa.Text = "0.00";
			this.lblTaksa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCena
			// 
			this.lblCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblCena.Location = new System.Drawing.Point(36, 64);
			this.lblCena.Name = "lblCena";
			this.lblCena.Size = new System.Drawing.Size(66, 23);
			this.lblCena.TabIndex = 17;
			this.lblCena.Text = "Цена:";
			this.lblCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCena
			// 
			this.txtCena.AllowNegative = false;
			this.txtCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtCena.Location = new System.Drawing.Point(108, 64);
			this.txtCena.MaxLength = 12;
			this.txtCena.Name = "txtCena";
			this.txtCena.NumericPrecision = 12;
			this.txtCena.NumericScaleOnFocus = 2;
			this.txtCena.NumericScaleOnLostFocus = 2;
			this.txtCena.NumericValue = new System.Decimal(new int[] {
																		 0,
																		 0,
																		 0,
																		 0});
			this.txtCena.Size = new System.Drawing.Size(116, 23);
			this.txtCena.TabIndex = 3;
			this.txtCena.Text = "0.00";
			this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena.ZeroIsValid = true;
			this.txtCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCena_KeyPress);
			// 
			// txtGostinBroj
			// 
			this.txtGostinBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtGostinBroj.Location = new System.Drawing.Point(108, 16);
			this.txtGostinBroj.MaxLength = 15;
			this.txtGostinBroj.Name = "txtGostinBroj";
			this.txtGostinBroj.Size = new System.Drawing.Size(79, 23);
			this.txtGostinBroj.TabIndex = 1;
			this.txtGostinBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtGostinBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGostinBroj_KeyPress);
			this.txtGostinBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGostinBroj_KeyDown);
			// 
			// lblGostinBroj
			// 
			this.lblGostinBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblGostinBroj.Location = new System.Drawing.Point(0, 16);
			this.lblGostinBroj.Name = "lblGostinBroj";
			this.lblGostinBroj.Size = new System.Drawing.Size(102, 23);
			this.lblGostinBroj.TabIndex = 6;
			this.lblGostinBroj.Text = "Гостин број:";
			this.lblGostinBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVidUsluga
			// 
			this.lblVidUsluga.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVidUsluga.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblVidUsluga.Location = new System.Drawing.Point(226, 40);
			this.lblVidUsluga.Name = "lblVidUsluga";
			this.lblVidUsluga.Size = new System.Drawing.Size(394, 23);
			this.lblVidUsluga.TabIndex = 3;
			this.lblVidUsluga.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUslugaSifra
			// 
			this.lblUslugaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblUslugaSifra.Location = new System.Drawing.Point(36, 40);
			this.lblUslugaSifra.Name = "lblUslugaSifra";
			this.lblUslugaSifra.Size = new System.Drawing.Size(66, 23);
			this.lblUslugaSifra.TabIndex = 1;
			this.lblUslugaSifra.Text = "Услуга:";
			this.lblUslugaSifra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTaksaFix
			// 
			this.lblTaksaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTaksaFix.Location = new System.Drawing.Point(328, 64);
			this.lblTaksaFix.Name = "lblTaksaFix";
			this.lblTaksaFix.Size = new System.Drawing.Size(152, 23);
			this.lblTaksaFix.TabIndex = 11;
			this.lblTaksaFix.Text = "Износ на такса:";
			this.lblTaksaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIznosSoTaksaFix
			// 
			this.lblIznosSoTaksaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblIznosSoTaksaFix.Location = new System.Drawing.Point(328, 88);
			this.lblIznosSoTaksaFix.Name = "lblIznosSoTaksaFix";
			this.lblIznosSoTaksaFix.Size = new System.Drawing.Size(152, 23);
			this.lblIznosSoTaksaFix.TabIndex = 17;
			this.lblIznosSoTaksaFix.Text = "Износ со такса:";
			this.lblIznosSoTaksaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtUslugaSifra
			// 
			this.txtUslugaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtUslugaSifra.Location = new System.Drawing.Point(108, 40);
			this.txtUslugaSifra.MaxLength = 5;
			this.txtUslugaSifra.Name = "txtUslugaSifra";
			this.txtUslugaSifra.Size = new System.Drawing.Size(79, 23);
			this.txtUslugaSifra.TabIndex = 2;
			this.txtUslugaSifra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtUslugaSifra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUslugaSifra_KeyPress);
			this.txtUslugaSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUslugaSifra_KeyDown);
			// 
			// lblGostinIme
			// 
			this.lblGostinIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblGostinIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblGostinIme.Location = new System.Drawing.Point(264, 16);
			this.lblGostinIme.Name = "lblGostinIme";
			this.lblGostinIme.Size = new System.Drawing.Size(356, 23);
			this.lblGostinIme.TabIndex = 23;
			this.lblGostinIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAddCtrl
			// 
			this.panelAddCtrl.Location = new System.Drawing.Point(12, 0);
			this.panelAddCtrl.Name = "panelAddCtrl";
			this.panelAddCtrl.Size = new System.Drawing.Size(620, 168);
			this.panelAddCtrl.TabIndex = 22;
			this.panelAddCtrl.Visible = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnRecord,
																					   this.btnCancel});
			this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelButtons.Location = new System.Drawing.Point(470, 139);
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
			// 
			// panelAllGosti
			// 
			this.panelAllGosti.Location = new System.Drawing.Point(1, 0);
			this.panelAllGosti.Name = "panelAllGosti";
			this.panelAllGosti.Size = new System.Drawing.Size(631, 168);
			this.panelAllGosti.TabIndex = 8;
			this.panelAllGosti.Visible = false;
			// 
			// pnlPrijavaGostin
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(199)), ((System.Byte)(202)), ((System.Byte)(181)));
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelAddCtrl,
																		  this.panelAllGosti,
																		  this.panelButtons,
																		  this.m_grpStavka});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlPrijavaGostin";
			this.Size = new System.Drawing.Size(635, 170);
			this.m_grpStavka.ResumeLayout(false);
			this.m_grpStavka.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Function
		/// <summary>
		/// Replaces the designer's fixed Cyrillic captions with strings looked up by key from the
		/// multi-language service.
		/// </summary>
		private void LoadControlLanguage()
		{
			btnNov.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnNov");
			lblCena.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Cena");
			lblGostinBroj.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_GostinBroj");
			lblUslugaSifra.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Usluga");
			lblTaksaFix.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_IznosNaTaksa");
			lblIznosSoTaksaFix.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_IznosSoTaksa");
			btnRecord.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnSnimi");
			btnCancel.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnOtkazi");
		}

		/// <summary>
		/// Builds four menu items for the guest drop-down button: show all, then filter by number,
		/// by first name and by last name. Each filter uses the text typed in txtGostinBroj. Any
		/// exception is shown in a message box and not rethrown.
		/// </summary>
		private void ButtonSearchPoFilterGostin()
		{
			try
			{
				menuItemGostin = new MenuItem[4];
				menuItemGostin[0] = new MenuItem();
				menuItemGostin[0].Click += new System.EventHandler(this.menuGostin0_Click);
				
				menuItemGostin[1] = new MenuItem();
				menuItemGostin[1].Click += new System.EventHandler(this.menuGostin1_Click);
				
				menuItemGostin[2] = new MenuItem();
				menuItemGostin[2].Click += new System.EventHandler(this.menuGostin2_Click);
				
				menuItemGostin[3] = new MenuItem();
				menuItemGostin[3].Click += new System.EventHandler(this.menuGostin3_Click);
				
				menuItemGostin[0].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropSite");
				menuItemGostin[1].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoBroj");
				menuItemGostin[2].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoIme");
				menuItemGostin[3].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoPrezime");
				contextMenuGostin = new ContextMenu(menuItemGostin);
				dropBtnGostin.ContextMenu = contextMenuGostin;
				dropBtnGostin.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void menuGostin0_Click(object sender, System.EventArgs e)
		{
			PregledAllGosti();
		}

		/// <summary>
		/// With an empty guest field, focus returns to it and no search is run. Otherwise the
		/// collection is filtered, the list is rebound and the overlay is shown.
		/// </summary>
		private void menuGostin1_Click(object sender, System.EventArgs e)
		{
			//-- pobaraj poBroj
			if(txtGostinBroj.Text!="")
			{
				m_collGostin.FindGostinPoZnaciBroj(txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				panelAllGosti.Visible = true;
				m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
			{
				txtGostinBroj.Focus();
			}
		}

		private void menuGostin2_Click(object sender, System.EventArgs e)
		{
			//-- pobaraj poIme
			if(txtGostinBroj.Text!="")
			{
				m_collGostin.FindGostinPoZnaciIme(txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				panelAllGosti.Visible = true;
				m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
			{
				txtGostinBroj.Focus();
			}
		}

		private void menuGostin3_Click(object sender, System.EventArgs e)
		{
			//--- pobaraj poPrezime
				if(txtGostinBroj.Text!= "")
				{
					m_collGostin.FindGostinPoZnaciPrezime(txtGostinBroj.Text);
					m_ctrlAllGosti.Initialize(m_collGostin);
					panelAllGosti.Visible = true;
					m_ctrlAllGosti.lstViewAllGosti.Focus();
				}
				else
				{
					txtGostinBroj.Focus();
				}
		}

		/// <summary>
		/// Builds two menu items for the service drop-down button: show all, and search by the
		/// characters typed in txtUslugaSifra.
		/// </summary>
		private void ButtonSearchPoFilterUsluga()
		{
			try
			{
				menuItemUsluga = new MenuItem[2];
				menuItemUsluga[0] = new MenuItem();
				menuItemUsluga[0].Click += new System.EventHandler(this.menuUsluga0_Click);
				
				menuItemUsluga[1] = new MenuItem();
				menuItemUsluga[1].Click += new System.EventHandler(this.menuUsluga1_Click);
				
				menuItemUsluga[0].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropSite");
				menuItemUsluga[1].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoUsluga");
				contextMenuUsluga = new ContextMenu(menuItemUsluga);
				dropBtnUslugi.ContextMenu = contextMenuUsluga;
				dropBtnUslugi.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void menuUsluga0_Click(object sender, System.EventArgs e)
		{
			PregledAllUslugi();
		}

		private void menuUsluga1_Click(object sender, System.EventArgs e)
		{
			//--pobaraj poUsluga
			if(txtUslugaSifra.Text!="")
			{
				FindPoZnaciUsluga(txtUslugaSifra.Text);
			}
			else
			{
				txtUslugaSifra.Focus();
			}
		}

		/// <summary>
		/// Fills the service fields from a chosen price-list entry. The tax and total labels go
		/// back to 0.00 until Presmetka recalculates them.
		/// </summary>
		private void ObjectToControlUsluga(CUslugiCenovnik usluga)
		{
			lblVidUsluga.Text = "";
			txtUslugaSifra.Text = usluga.UslugaSifra.Trim();
			lblVidUsluga.Text = usluga.UslugaIme.Trim();
			txtCena.Text = usluga.Cena.ToString().Trim();
			lblIznosSoTaksa.Text = "0.00";
			lblTaksa.Text = "0.00";
		}

		private void ObjectToControlGostin(CGostin gostin)
		{
			lblGostinIme.Text = "";
			txtGostinBroj.Text = gostin.GuestID.Trim();
			lblGostinIme.Text = gostin.Ime.Trim() + "  " + gostin.Prezime.Trim();
		}

		/// <summary>
		/// Loads the current entry into the fields. The guest name and service name are looked up
		/// by code, and when a lookup returns null the label stays empty.
		/// </summary>
		private void ObjectToControl()
		{
			lblGostinIme.Text = "";
			lblVidUsluga.Text = "";
			txtGostinBroj.Text = m_prijavaGostin.Gostin.GuestID.Trim();
			CVratiGostin tempVratiGostin = new CVratiGostin();
			CGostin tempGostin = tempVratiGostin.FindGostin(txtGostinBroj.Text.Trim());
			if(tempGostin != null)
			{
				lblGostinIme.Text = tempGostin.Ime.Trim() + " " + tempGostin.Prezime.Trim();
			}
			txtUslugaSifra.Text = m_prijavaGostin.UslugaSifra.Trim();
			CVratiUslugiCenovnik tempVratiUslugiCeovnik = new CVratiUslugiCenovnik();
			// Padding with spaces and then taking 5 characters makes the key exactly 5 characters
			// long. For example, "12" becomes "12" followed by three spaces, and "1234567" becomes
			// "12345". The same padding is used before every FindUslugaPoSifra call here.
			CUslugiCenovnik tempUslugiCenovnik = tempVratiUslugiCeovnik.FindUslugaPoSifra((txtUslugaSifra.Text.Trim() + "             ").Substring(0,5));
			if(tempUslugiCenovnik!=null)
			{
				lblVidUsluga.Text = tempUslugiCenovnik.UslugaIme.Trim();				
			}

			txtCena.Text = m_prijavaGostin.IznosBezTaksa.ToString().Trim();
			//taksata , zatoa sto e od rasprostrAgSe i mozi da se promeni po nekogasno vreme
			lblTaksa.Text = "0.00";
			lblIznosSoTaksa.Text = "0.00";
		}

		/// <summary>
		/// Copies the fields into m_prijavaGostin and derives its tax and total.
		/// </summary>
		private void ControlToObject()
		{
			// An empty guest number is stored as "NN", so a guest is not required.
			if(txtGostinBroj.Text.Trim() == "")
			{
				m_prijavaGostin.Gostin.GuestID = "NN";
			}
			else
			{
				m_prijavaGostin.Gostin.GuestID = txtGostinBroj.Text.Trim();
			}
			m_prijavaGostin.UslugaSifra = txtUslugaSifra.Text.Trim();
			// Converted with the current culture, so the text must parse as a number. txtCena
			// shows two decimals, for example "1500.00".
			m_prijavaGostin.IznosBezTaksa = Convert.ToSingle(txtCena.Text);

			CVratiUslugiCenovnik tempUslugiCenovnik = new CVratiUslugiCenovnik();
			CUslugiCenovnik tempUslCenovnik = tempUslugiCenovnik.FindUslugaPoSifra((txtUslugaSifra.Text.Trim() + "             ").Substring(0,5));
			// If the service is not found, Taksa keeps whatever value the object already had.
			if(tempUslCenovnik != null)
			{
				if(tempUslCenovnik.TaksaDaNe == ZalmeDor.IServices.MultiLang.Lang.GetString("D"))
				{
					m_prijavaGostin.Taksa = m_Taksa;
				}
				else
				{
					m_prijavaGostin.Taksa = 0;
				}
			}
			// The amount with tax is the price plus the tax set above.
			// ObjectToControl and ObjectToControlUsluga reset that label to 0.00.
			m_prijavaGostin.IznosSoTaksa = m_prijavaGostin.IznosBezTaksa + m_prijavaGostin.Taksa;
		}

		/// <summary>
		/// Starts a new entry: the fields are cleared from a fresh object, the index goes back to
		/// -1 and correction mode ends.
		/// </summary>
		public void NewGostinPrijava()
		{
			m_prijavaGostin = new CPrijavaGosti();
			ObjectToControl();
			txtGostinBroj.Focus();
			indexNaPrijavaGostin = -1;
			korekcija = false;
		}

		/// <summary>
		/// Loads an existing entry for editing. Presmetka then writes the fields back through
		/// ControlToObject, so tax and total are recomputed with the current m_Taksa, and an empty
		/// guest ID becomes "NN".
		/// </summary>
		public void pnlGostinKorekcija(CPrijavaGosti gostinPrijava, int index)
		{
			indexNaPrijavaGostin = index;
			m_prijavaGostin = gostinPrijava;
			ObjectToControl();
			Presmetka();
			korekcija = true;
		}

		/// <summary>
		/// Recomputes and shows the tax and total. {0:N} adds group separators and two decimals in
		/// the current culture; for example, a price of 1500 and a tax of 50 show as "1,550.00"
		/// under en-US.
		/// </summary>
		private void Presmetka()
		{
			ControlToObject();
			//texBoksovite se popolnuvaat so objektot vo presmetka();
			lblTaksa.Text = Convert.ToString(string.Format("{0:N}",Math.Round(m_prijavaGostin.Taksa,2)));
			lblIznosSoTaksa.Text = Convert.ToString(string.Format("{0:N}",Math.Round(m_prijavaGostin.IznosSoTaksa,2)));
		}

		#region Validation
		/// <summary>
		/// A null lookup result is reported as a database problem. A result with an empty
		/// UslugaSifra is reported as a missing service.
		/// </summary>
		private bool txtUslugaSifra_Validate()
		{
			bool bValid = true;
			
			CVratiUslugiCenovnik tempUsluga = new CVratiUslugiCenovnik();
			CUslugiCenovnik usluga = tempUsluga.FindUslugaPoSifra((txtUslugaSifra.Text.Trim() + "             ").Substring(0,5));
			if(usluga == null)
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messDBaseProblem"));
				bValid = false;
			}
			else if (usluga.UslugaSifra == "")
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NePostoiUsluga"));
				bValid = false;
			}
			else
			{
				bValid = true;
			}
			return bValid;
		}

		/// <summary>
		/// Same lookup pattern as the service check. A guest with an empty GuestID fails without a
		/// message, and a found guest also fills the name label.
		/// </summary>
		private bool txtGostinBroj_Validate()
		{
			bool bValid = true;

			//-- find in the data
			CVratiGostin tempGostin = new CVratiGostin();
			CGostin gostin = tempGostin.FindGostin(txtGostinBroj.Text.Trim());

			if(gostin == null)
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messDBaseProblem"));
				bValid = false;
			}
			else if (gostin.GuestID == "")
			{
				bValid = false;
			}
			else
			{
				lblGostinIme.Text = gostin.Ime.Trim() + "  " + gostin.Prezime.Trim();
				bValid = true;
			}
			
			return bValid;
		}
		#endregion

		#endregion

		#region Event
		/// <summary>
		/// Enter on an empty code opens the full service list. Enter on a non-empty code validates
		/// it, fills the service fields and tabs to the price. Escape closes the panel.
		/// </summary>
		private void txtUslugaSifra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool bValidSobakod = false;
			switch(e.KeyChar)
			{
				case (char)13:
					if(txtUslugaSifra.Text.Trim()=="")
					{
						PregledAllUslugi();
						bValidSobakod = false;
					}
					else
					{
						bValidSobakod = txtUslugaSifra_Validate();
						if(bValidSobakod==true)
						{
							CVratiUslugiCenovnik tempVratiUsluga = new CVratiUslugiCenovnik();
							CUslugiCenovnik tempUsluga = tempVratiUsluga.FindUslugaPoSifra((txtUslugaSifra.Text.Trim() + "             ").Substring(0,5));
							if(tempUsluga.UslugaSifra != "")
							{
								// In correction mode the fields are refilled only when the loaded
								// entry already has both a service code and a guest ID. Focus
								// still moves on either way.
								if(korekcija == true)
								{
									if(m_prijavaGostin.UslugaSifra != "" && m_prijavaGostin.Gostin.GuestID != "")
									{
										ObjectToControlUsluga(tempUsluga);
									}
									// Sends a Tab keystroke, which moves focus to the next tab
									// stop, txtCena.
									SendKeys.Send("\t");
								}
								else
								{
									ObjectToControlUsluga(tempUsluga);
									SendKeys.Send("\t");
								}
							}
						}
					}
					break;
                case (char)27://--esc
                    ClosePnlPrijavaGostin(this, null);
                    break;
			}
		}

		/// <summary>
		/// Reloads the whole price list before showing the overlay, so an earlier search filter
		/// does not remain.
		/// </summary>
		private void PregledAllUslugi()
		{
			m_collUslugi.Initialize();
			m_ctrlAllUslugi.Initialize(m_collUslugi, "003");
			panelAddCtrl.Visible = true;
			m_ctrlAllUslugi.lstViewAllSobiCena.Focus();
		}

		/// <summary>
		/// Enter on an empty guest number skips ahead, because saving stores "NN". When the lookup
		/// returns null, the guest form opens pre-filled with the typed text. Otherwise the name is
		/// shown and focus moves on.
		/// </summary>
		private void txtGostinBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					if(txtGostinBroj.Text.Trim()=="")
					{
						SendKeys.Send("\t");
					}
					else
					{
						CVratiGostin tempVratiGostin = new CVratiGostin();
						CGostin tempGostin = tempVratiGostin.FindGostin(txtGostinBroj.Text.Trim());
						if(tempGostin == null)
						{
							frmGostin frm = new frmGostin(txtGostinBroj.Text);
							frm.frmGostinShow();
						}
						else
						{
							lblGostinIme.Text = tempGostin.Ime.Trim() + "  " + tempGostin.Prezime.Trim();
							SendKeys.Send("\t");
						}
					}
					break;
                case (char)27://--esc
                    ClosePnlPrijavaGostin(this, null);
                    break;
			}
		}

		/// <summary>
		/// Enter calculates the tax and total, then moves focus to the record button.
		/// </summary>
		private void txtCena_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					Presmetka();
					btnRecord.Focus();
					break;
				case (char)27://--esc
                    ClosePnlPrijavaGostin(this, null);
					break;
			}
		}

		/// <summary>
		/// Insert opens the guest form, pre-filled when text is present. Shift+Left shows all
		/// guests; the equality test means no other modifier key may be held.
		/// </summary>
		private void txtGostinBroj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch ((int)e.KeyCode)
			{
				case (int)(Keys.Insert):
					if(txtGostinBroj.Text!="")
					{
						frmGostin frm = new frmGostin(txtGostinBroj.Text);
						frm.frmGostinShow();
					}
					else
					{
						frmGostin frm = new frmGostin();
						frm.frmGostinShow();
					}
					break;
				case (int)(Keys.Left)://shift+strelka=left
					if(Control.ModifierKeys == Keys.Shift)
					{
						PregledAllGosti();
					}
					break;
			}
		}

		private void PregledAllGosti()
		{
			// --all gosti
			m_collGostin.Initialize();
			m_ctrlAllGosti.Initialize(m_collGostin);
			panelAllGosti.Visible = true;
			m_ctrlAllGosti.lstViewAllGosti.Focus();
		}
	
		/// <summary>
		/// The Down arrow searches services by the typed characters, and does nothing when the
		/// field is empty.
		/// </summary>
		private void txtUslugaSifra_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{			
			switch (e.KeyValue)
			{
				case (int)(System.Windows.Forms.Keys.Down)://pobaraj usluga
					if(txtUslugaSifra.Text.Trim() != "")
					{
						string znaci = txtUslugaSifra.Text.Trim();
						FindPoZnaciUsluga(znaci);
					}
					break;
			}
		}

		/// <summary>
		/// The collection is reinitialized before filtering, so each search starts from the full
		/// list rather than from the previous result. This rebinding passes no "003" argument,
		/// unlike PregledAllUslugi.
		/// </summary>
		private void FindPoZnaciUsluga(string znaci)
		{
			m_collUslugi.Initialize();
			m_collUslugi.FindUslugaPoZnaci(znaci);
			m_ctrlAllUslugi.Initialize(m_collUslugi);
			panelAddCtrl.Visible = true;
			m_ctrlAllUslugi.lstViewAllSobiCena.Focus();
		}
		#endregion

		#region AllUslugiCenovnik-Event
		/// <summary>
		/// arg.Nacin is used as the service code for the lookup. After filling the fields, the
		/// overlay is hidden and focus is set on the code field, and the Tab then moves focus to
		/// the price.
		/// </summary>
		private void ctrlAllUslugi_SelectOneofAllSobiCena(object sender, SelectFromAllSobiCenaEventArgs arg)
		{
			CVratiUslugiCenovnik tempVratiUsluga = new CVratiUslugiCenovnik();
			CUslugiCenovnik tempUsluga = tempVratiUsluga.FindUslugaPoSifra(arg.Nacin);
			ObjectToControlUsluga(tempUsluga);
			panelAddCtrl.Visible = false;
			m_ctrlAllUslugi.Enabled = true;
			txtUslugaSifra.Focus();
			SendKeys.Send("\t");
		}

		/// <summary>
		/// Closes the service overlay and returns focus to the code field without changing any
		/// field.
		/// </summary>
		private void ctrlAllUslugi_EscapeFromSobiCena(object sender, EscapeFromSobiCenaEventArgs arg)
		{
			panelAddCtrl.Visible = false;
			txtUslugaSifra.Focus();
		}

		private void ctrlAllUslugi_NewSobaCena(object sender, NewSobaCenaEventArgs arg)
		{
			
		}

		private void ctrlAllUslugi_MoveInAll(object sender, MoveInAllSobiCenaEventArgs arg)
		{
			
		}
		#endregion

		#region AllGosti-Event
		/// <summary>
		/// Closes the guest overlay and returns focus to the guest number field.
		/// </summary>
		private void m_ctrlAllGosti_EscapeFromGosti(object sender, EscapeFromGostiEventArgs arg)
		{
			panelAllGosti.Visible = false;
			txtGostinBroj.Focus();
		}

		/// <summary>
		/// Looks up the selected guest by number, fills the guest fields and tabs on to the service
		/// code.
		/// </summary>
		private void m_ctrlAllGosti_SelectOneofAllGosti(object sender, SelectFromAllGostiEventArgs arg)
		{
			CVratiGostin tempVratiGostin = new CVratiGostin();
			CGostin gostin = tempVratiGostin.FindGostin(arg.GuestNumber.Trim());
			ObjectToControlGostin(gostin);
			panelAllGosti.Visible = false;
			m_ctrlAllGosti.Enabled = true;
			txtGostinBroj.Focus();
			SendKeys.Send("\t");
		}
		#endregion
		
		/// <summary>
		/// Only the service code and price text are checked for being non-empty. ControlToObject
		/// recalculates tax and total here, so the entry is correct even if Presmetka was never
		/// run. The index sent is -1 for a new entry.
		/// </summary>
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			if(txtUslugaSifra.Text!="" && txtCena.Text!="")
			{
				this.SendToBack();
				ControlToObject();
				SendGostin(this, new SendPrijavaGostinEventArgs(m_prijavaGostin, indexNaPrijavaGostin));
			}
			else
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messUncompletedData"));
				txtUslugaSifra.Focus();
			}
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            ClosePnlPrijavaGostin(this, null);
		}

		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // Escape on the record button closes the panel without sending the entry.
            if(e.KeyChar == (char)27)
                ClosePnlPrijavaGostin(this, null);
			
		}

		/// <summary>
		/// Opens an empty guest form, unlike the Insert key, which can pre-fill it with the typed
		/// number.
		/// </summary>
		private void btnNov_Click(object sender, System.EventArgs e)
		{
			frmGostin frm = new frmGostin();
			frm.frmGostinShow();
		}		

		/// <summary>
		/// Lets the host read or override correction mode, which otherwise only pnlGostinKorekcija
		/// and NewGostinPrijava change.
		/// </summary>
		public bool Korekcija
		{
			get{	return korekcija;}
			set{	korekcija = value;}
		}
	}
}
