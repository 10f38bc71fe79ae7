/*
 * Lets a user enter or correct one invoice line for a guest: a guest number, a service code, a
 * quantity and a price. The constructor builds two hidden lookup panels, one for the service price
 * list and one for the guest list, and attaches drop-down menus to the two search buttons. Key
 * handlers and menu items filter and show these panels, and their select and escape events write
 * the chosen guest or service back into the fields. A caller loads a record with NewGostinPrijava
 * or pnlGostinKorekcija, which also set korekcija and indexNaPrijavaGostin. The record button
 * copies the fields into that record and raises SendGostinFaktura, while Escape and Cancel raise
 * ClosePnlGostinFaktura.
 */
using System;

using System.Drawing;

using System.Windows.Forms;



using Accounting;

using evmeTor;







namespace evmeTor
{
	public class pnlPrijavaGostinFaktura : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox m_grpStavka;
		private System.Windows.Forms.Label lblUslugaSifra;
		private System.Windows.Forms.Label lblVidUsluga;
		private Accounting.txtControl txtGostinBroj;
		private System.Windows.Forms.Label lblGostinBroj;
		private System.Windows.Forms.Label lblCena;
		private Accounting.txtNumericControl txtCena;
		/// <summary>
		/// The record being edited. It is replaced by NewGostinPrijava or pnlGostinKorekcija, and
		/// ControlToObject fills it just before it is sent.
		/// </summary>
		private CPrijavaGostiFaktura m_prijavaGostin;
		private Accounting.txtControl txtUslugaSifra;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelAddCtrl;
		private ctrlAllUslugiCenovnik m_ctrlAllUslugi;
		private CCollUslugiCenovnik m_collUslugi;
		private ctrlAllGosti m_ctrlAllGosti;
		private CCollGostin m_collGostin;
		/// <summary>
		/// Set to true by pnlGostinKorekcija and to false by NewGostinPrijava. When it is true,
		/// Enter in the service code field keeps the loaded price and unit instead of reloading
		/// them from the price list.
		/// </summary>
		private bool korekcija;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblGostinIme;
		private System.Windows.Forms.Label lblKolicina;
		private Accounting.txtNumericControl txtKоlicina;
		private System.Windows.Forms.Label lblEdMerka;
		private System.Windows.Forms.Button btnNov;
		private evveVio.Controls.DropDownButton dropBtnUslugi;
		private evveVio.Controls.DropDownButton dropBtnGostin;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.Windows.Forms.Panel panelAllGosti;
		private System.Windows.Forms.ContextMenu contextMenuUsluga;
		/// <summary>
		/// Built by ButtonSearchPoFilterUsluga. Item 0 lists all services and item 1 filters them
		/// by the typed text.
		/// </summary>
		private System.Windows.Forms.MenuItem[] menuItemUsluga;
		private System.Windows.Forms.ContextMenu contextMenuGostin;
		/// <summary>
		/// Built by ButtonSearchPoFilterGostin. Item i is wired to menuGostin{i}_Click.
		/// </summary>
		private System.Windows.Forms.MenuItem[] menuItemGostin;

		/// <summary>
		/// Raised with null event arguments, so handlers must not read them. It is invoked
		/// directly, so a handler must be attached before the user can press Escape or Cancel.
		/// </summary>
		public event ClosePanelGostinFakturaEventHandler ClosePnlGostinFaktura;

		/// <summary>
		/// Raised only by btnRecord_Click. It carries the filled record and indexNaPrijavaGostin.
		/// </summary>
		public event SendGostinFakturaEventHandler SendGostinFaktura;



		/// <summary>
		/// Holds -1 for a new line, or the index given to pnlGostinKorekcija. It is passed back
		/// unchanged in SendGostinFaktura.
		/// </summary>
		int indexNaPrijavaGostin=-1;


		public pnlPrijavaGostinFaktura()
		{
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();


			// Runs after InitializeComponent so the localized texts replace the designer's
			// hard-coded captions.
			LoadControlLanguage();

			// Starts with an empty record so ControlToObject has a target even before
			// NewGostinPrijava is called.
			m_prijavaGostin = new CPrijavaGostiFaktura();


			m_collUslugi = new CCollUslugiCenovnik();
			// Loads the service list before the list control is bound to it. The NewSobaCena and
			// MoveInAll handlers wired below do nothing.
			m_collUslugi.Initialize();
			m_ctrlAllUslugi = new ctrlAllUslugiCenovnik();
			m_ctrlAllUslugi.Initialize(m_collUslugi);
			m_ctrlAllUslugi.EscapeFromSobiCena += new EscapeFromSobiCenaEventHandler(ctrlAllUslugi_EscapeFromSobiCena);
			m_ctrlAllUslugi.SelectOneofAllSobiCena += new SelectFromAllSobiCenaEventHandler(ctrlAllUslugi_SelectOneofAllSobiCena);
			m_ctrlAllUslugi.MoveInAll += new MoveInAllSobiCenaEventHandler(ctrlAllUslugi_MoveInAll);
			m_ctrlAllUslugi.NewSobaCena +=new NewSobaCenaEventHandler(ctrlAllUslugi_NewSobaCena);

			this.panelAddCtrl.Visible = false;
			
			// The list view and its host are sized to fit panelAddCtrl, which is 602x171.
			m_ctrlAllUslugi.lstViewAllSobiCena.Size = new Size(592,161) ; 
			m_ctrlAllUslugi.columnUslugaIme.Width = 270 ;

			m_ctrlAllUslugi.Size = new Size(602, 171);
			
			panelAddCtrl.Controls.Add(m_ctrlAllUslugi);



			m_collGostin = new CCollGostin();
			m_collGostin.Initialize();
			m_ctrlAllGosti = new ctrlAllGosti();
			m_ctrlAllGosti.Initialize(m_collGostin);
			m_ctrlAllGosti.SelectOneofAllGosti += new SelectFromAllGostiEventHandler(m_ctrlAllGosti_SelectOneofAllGosti);
			m_ctrlAllGosti.EscapeFromGosti += new EscapeFromGostiEventHandler(m_ctrlAllGosti_EscapeFromGosti);

	
			// The guest list is sized to match panelAllGosti, which is 736x171 and overlays the
			// whole control.
			m_ctrlAllGosti.Size = new Size(736, 171);	

  			m_ctrlAllGosti.lstViewAllGosti.Size = new Size(726,161);
			panelAllGosti.Controls.Add(m_ctrlAllGosti);
			this.panelAllGosti.Visible = false;
			this.m_ctrlAllGosti.lstViewAllGosti.Focus();



			// The menus attach to dropBtnGostin and dropBtnUslugi, so this must run after
			// InitializeComponent has created those buttons.
			this.ButtonSearchPoFilterGostin();
			this.ButtonSearchPoFilterUsluga();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlPrijavaGostinFaktura));
			this.m_grpStavka = new System.Windows.Forms.GroupBox();
			this.btnNov = new System.Windows.Forms.Button();
			this.dropBtnUslugi = new evveVio.Controls.DropDownButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.dropBtnGostin = new evveVio.Controls.DropDownButton();
			this.lblEdMerka = new System.Windows.Forms.Label();
			this.lblKolicina = new System.Windows.Forms.Label();
			this.txtKоlicina = new Accounting.txtNumericControl();
			this.lblCena = new System.Windows.Forms.Label();
			this.txtCena = new Accounting.txtNumericControl();
			this.txtGostinBroj = new Accounting.txtControl();
			this.lblGostinBroj = new System.Windows.Forms.Label();
			this.lblVidUsluga = new System.Windows.Forms.Label();
			this.lblUslugaSifra = new System.Windows.Forms.Label();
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
			this.m_grpStavka.Controls.Add(this.btnNov);
			this.m_grpStavka.Controls.Add(this.dropBtnUslugi);
			this.m_grpStavka.Controls.Add(this.dropBtnGostin);
			this.m_grpStavka.Controls.Add(this.lblEdMerka);
			this.m_grpStavka.Controls.Add(this.lblKolicina);
			this.m_grpStavka.Controls.Add(this.txtKоlicina);
			this.m_grpStavka.Controls.Add(this.lblCena);
			this.m_grpStavka.Controls.Add(this.txtCena);
			this.m_grpStavka.Controls.Add(this.txtGostinBroj);
			this.m_grpStavka.Controls.Add(this.lblGostinBroj);
			this.m_grpStavka.Controls.Add(this.lblVidUsluga);
			this.m_grpStavka.Controls.Add(this.lblUslugaSifra);
			this.m_grpStavka.Controls.Add(this.txtUslugaSifra);
			this.m_grpStavka.Controls.Add(this.lblGostinIme);
			this.m_grpStavka.Location = new System.Drawing.Point(6, 0);
			this.m_grpStavka.Name = "m_grpStavka";
			this.m_grpStavka.Size = new System.Drawing.Size(725, 125);
			this.m_grpStavka.TabIndex = 0;
			this.m_grpStavka.TabStop = false;
			// 
			// btnNov
			// 
			this.btnNov.Location = new System.Drawing.Point(258, 16);
			this.btnNov.Name = "btnNov";
			this.btnNov.Size = new System.Drawing.Size(36, 23);
			this.btnNov.TabIndex = 29;
			this.btnNov.TabStop = false;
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
			this.dropBtnUslugi.Location = new System.Drawing.Point(217, 40);
			this.dropBtnUslugi.Name = "dropBtnUslugi";
			this.dropBtnUslugi.Size = new System.Drawing.Size(36, 23);
			this.dropBtnUslugi.TabIndex = 28;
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
			this.dropBtnGostin.Location = new System.Drawing.Point(217, 16);
			this.dropBtnGostin.Name = "dropBtnGostin";
			this.dropBtnGostin.Size = new System.Drawing.Size(36, 23);
			this.dropBtnGostin.TabIndex = 27;
			// 
			// lblEdMerka
			// 
			this.lblEdMerka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEdMerka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblEdMerka.Location = new System.Drawing.Point(258, 64);
			this.lblEdMerka.Name = "lblEdMerka";
			this.lblEdMerka.Size = new System.Drawing.Size(60, 23);
			this.lblEdMerka.TabIndex = 26;
			this.lblEdMerka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblKolicina
			// 
			this.lblKolicina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblKolicina.Location = new System.Drawing.Point(42, 64);
			this.lblKolicina.Name = "lblKolicina";
			this.lblKolicina.Size = new System.Drawing.Size(89, 23);
			this.lblKolicina.TabIndex = 25;
			this.lblKolicina.Text = "Количина:";
			this.lblKolicina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtKоlicina
			// 
			this.txtKоlicina.AllowNegative = true;
			this.txtKоlicina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtKоlicina.Location = new System.Drawing.Point(137, 64);
			this.txtKоlicina.MaxLength = 13;
			this.txtKоlicina.Name = "txtKоlicina";
			this.txtKоlicina.NumericPrecision = 13;
			this.txtKоlicina.NumericScaleOnFocus = 3;
			this.txtKоlicina.NumericScaleOnLostFocus = 3;
			this.txtKоlicina.NumericValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.txtKоlicina.Size = new System.Drawing.Size(116, 23);
			this.txtKоlicina.TabIndex = 3;
			this.txtKоlicina.Text = "0.000";
			this.txtKоlicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtKоlicina.ZeroIsValid = true;
			this.txtKоlicina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKоlicina_KeyPress);
			// 
			// lblCena
			// 
			this.lblCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblCena.Location = new System.Drawing.Point(65, 88);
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
			this.txtCena.Location = new System.Drawing.Point(137, 88);
			this.txtCena.MaxLength = 12;
			this.txtCena.Name = "txtCena";
			this.txtCena.NumericPrecision = 12;
			this.txtCena.NumericScaleOnFocus = 2;
			this.txtCena.NumericScaleOnLostFocus = 2;
			this.txtCena.NumericValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.txtCena.Size = new System.Drawing.Size(116, 23);
			this.txtCena.TabIndex = 4;
			this.txtCena.Text = "0.00";
			this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena.ZeroIsValid = true;
			this.txtCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCena_KeyPress);
			// 
			// txtGostinBroj
			// 
			this.txtGostinBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtGostinBroj.Location = new System.Drawing.Point(137, 16);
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
			this.lblGostinBroj.Location = new System.Drawing.Point(8, 16);
			this.lblGostinBroj.Name = "lblGostinBroj";
			this.lblGostinBroj.Size = new System.Drawing.Size(123, 23);
			this.lblGostinBroj.TabIndex = 6;
			this.lblGostinBroj.Text = "Гостин број:";
			this.lblGostinBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVidUsluga
			// 
			this.lblVidUsluga.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVidUsluga.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblVidUsluga.Location = new System.Drawing.Point(258, 40);
			this.lblVidUsluga.Name = "lblVidUsluga";
			this.lblVidUsluga.Size = new System.Drawing.Size(464, 23);
			this.lblVidUsluga.TabIndex = 3;
			this.lblVidUsluga.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUslugaSifra
			// 
			this.lblUslugaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblUslugaSifra.Location = new System.Drawing.Point(65, 40);
			this.lblUslugaSifra.Name = "lblUslugaSifra";
			this.lblUslugaSifra.Size = new System.Drawing.Size(66, 23);
			this.lblUslugaSifra.TabIndex = 1;
			this.lblUslugaSifra.Text = "Услуга:";
			this.lblUslugaSifra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtUslugaSifra
			// 
			this.txtUslugaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtUslugaSifra.Location = new System.Drawing.Point(137, 40);
			this.txtUslugaSifra.MaxLength = 5;
			this.txtUslugaSifra.Name = "txtUslugaSifra";
			this.txtUslugaSifra.Size = new System.Drawing.Size(79, 23);
			this.txtUslugaSifra.TabIndex = 2;
			this.txtUslugaSifra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUslugaSifra_KeyPress);
			this.txtUslugaSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUslugaSifra_KeyDown);
			// 
			// lblGostinIme
			// 
			this.lblGostinIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblGostinIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblGostinIme.Location = new System.Drawing.Point(298, 16);
			this.lblGostinIme.Name = "lblGostinIme";
			this.lblGostinIme.Size = new System.Drawing.Size(424, 23);
			this.lblGostinIme.TabIndex = 23;
			this.lblGostinIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAddCtrl
			// 
			this.panelAddCtrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelAddCtrl.Location = new System.Drawing.Point(132, 0);
			this.panelAddCtrl.Name = "panelAddCtrl";
			this.panelAddCtrl.Size = new System.Drawing.Size(602, 171);
			this.panelAddCtrl.TabIndex = 22;
			this.panelAddCtrl.Visible = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelButtons.Location = new System.Drawing.Point(570, 139);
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
			this.panelAllGosti.Location = new System.Drawing.Point(0, 0);
			this.panelAllGosti.Name = "panelAllGosti";
			this.panelAllGosti.Size = new System.Drawing.Size(736, 171);
			this.panelAllGosti.TabIndex = 8;
			this.panelAllGosti.Visible = false;
			// 
			// pnlPrijavaGostinFaktura
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(199)), ((System.Byte)(202)), ((System.Byte)(181)));
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.panelAllGosti);
			this.Controls.Add(this.panelAddCtrl);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpStavka);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlPrijavaGostinFaktura";
			this.Size = new System.Drawing.Size(742, 173);
			this.m_grpStavka.ResumeLayout(false);
			this.m_grpStavka.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion



		/// <summary>
		/// Only the static captions are localized. lblGostinIme, lblVidUsluga and lblEdMerka are
		/// filled from looked-up data instead.
		/// </summary>
		private void LoadControlLanguage()
		{
			this.btnNov.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnNov");
			this.lblKolicina.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("Kolicina");
			this.lblCena.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("Cena");			
			this.lblGostinBroj.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_GostinBroj");			
			this.lblUslugaSifra.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Usluga");			

			this.btnRecord.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnSnimi");
			this.btnCancel.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnOtkazi");
					
		}


		/// <summary>
		/// Items 1 to 3 use the text of txtGostinBroj as the search fragment, whatever kind of
		/// search they perform. Any exception is shown in a message box, which leaves the button
		/// without a menu.
		/// </summary>
		private void ButtonSearchPoFilterGostin()
		{
			try
			{
				this.menuItemGostin = new MenuItem[4];
				this.menuItemGostin[0] = new MenuItem();
				menuItemGostin[0].Click += new System.EventHandler(this.menuGostin0_Click);
				this.menuItemGostin[1] = new MenuItem();
				menuItemGostin[1].Click += new System.EventHandler(this.menuGostin1_Click);
				this.menuItemGostin[2] = new MenuItem();
				menuItemGostin[2].Click += new System.EventHandler(this.menuGostin2_Click);
				this.menuItemGostin[3] = new MenuItem();
				menuItemGostin[3].Click += new System.EventHandler(this.menuGostin3_Click);
			
			
				this.menuItemGostin[0].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropSite");
				this.menuItemGostin[1].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoBroj");
				this.menuItemGostin[2].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoIme");
				this.menuItemGostin[3].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoPrezime");

				this.contextMenuGostin = new ContextMenu(this.menuItemGostin);
				this.dropBtnGostin.ContextMenu = contextMenuGostin ;
				this.dropBtnGostin.ImageIndex = 0 ;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		
		private void menuGostin0_Click(System.Object sender, System.EventArgs e)
		{
			
			// Reloads the full guest list, discarding any earlier filter.
			PregledAllGosti();
		}
		private void menuGostin1_Click(System.Object sender, System.EventArgs e)
		{
			// Empty text performs no search and only returns focus to the field. m_collGostin is
			// filtered in place, so the full list comes back only through PregledAllGosti.
			if(this.txtGostinBroj.Text != "")
			{
				m_collGostin.FindGostinPoZnaciBroj(this.txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				this.panelAllGosti.Visible = true;
				this.m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
				this.txtGostinBroj.Focus();

		}
		private void menuGostin2_Click(System.Object sender, System.EventArgs e)
		{
			if(this.txtGostinBroj.Text != "")
			{
				m_collGostin.FindGostinPoZnaciIme(this.txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				this.panelAllGosti.Visible = true;
				this.m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
				this.txtGostinBroj.Focus();


		}
		private void menuGostin3_Click(System.Object sender, System.EventArgs e)
		{
			if(this.txtGostinBroj.Text != "")
			{
				m_collGostin.FindGostinPoZnaciPrezime(this.txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				this.panelAllGosti.Visible = true;
				this.m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
				this.txtGostinBroj.Focus();

		}



		/// <summary>
		/// Same pattern as the guest menu, but with only two items.
		/// </summary>
		private void ButtonSearchPoFilterUsluga()
		{
			try
			{
				this.menuItemUsluga = new MenuItem[2];
				this.menuItemUsluga[0] = new MenuItem();
				menuItemUsluga[0].Click += new System.EventHandler(this.menuUsluga0_Click);
				this.menuItemUsluga[1] = new MenuItem();
				menuItemUsluga[1].Click += new System.EventHandler(this.menuUsluga1_Click);
						
				this.menuItemUsluga[0].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropSite");
				this.menuItemUsluga[1].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoUsluga");

				this.contextMenuUsluga = new ContextMenu(this.menuItemUsluga);
				this.dropBtnUslugi.ContextMenu = contextMenuUsluga;
				this.dropBtnUslugi.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		
		private void menuUsluga0_Click(System.Object sender, System.EventArgs e)
		{
			PregledAllUslugi();
		}
		private void menuUsluga1_Click(System.Object sender, System.EventArgs e)
		{
			// FindPoZnaciUsluga reloads the whole price list before filtering, so repeated
			// searches never narrow an earlier result.
			if(this.txtUslugaSifra.Text != "")
			{
				FindPoZnaciUsluga(this.txtUslugaSifra.Text);
			}
			else
				this.txtUslugaSifra.Focus();


		}



		/// <summary>
		/// Overwrites the price field with the list price and sets the unit label. The quantity
		/// field is left as it was.
		/// </summary>
		private void ObjectToControlUsluga(CUslugiCenovnik usluga)
		{
			this.lblVidUsluga.Text = "";
			this.txtUslugaSifra.Text = usluga.UslugaSifra.Trim();
			this.lblVidUsluga.Text = usluga.UslugaIme.Trim();
			this.txtCena.Text= usluga.Cena.ToString().Trim();
			this.lblEdMerka.Text = usluga.EdMerka.Edmerka.Trim() ;
		}


		private void ObjectToControlGostin(CGostin gostin)
		{
			lblGostinIme.Text = "";
			this.txtGostinBroj.Text = gostin.GuestID.Trim();
			// The displayed name is the first name, two spaces, then the surname.
			this.lblGostinIme.Text = gostin.Ime.Trim() + "  " + gostin.Prezime.Trim();
		}


		/// <summary>
		/// Clears the three display labels first, so a failed lookup leaves them empty rather than
		/// showing the previous record's data.
		/// </summary>
		private void ObjectToControl()
		{
			this.lblGostinIme.Text = "";
			this.lblVidUsluga.Text = "";
			this.lblEdMerka.Text = "";


			this.txtGostinBroj.Text = m_prijavaGostin.GostinBroj.Trim();
 			CVratiGostin vratiGostin = new CVratiGostin();
			CGostin gostin = vratiGostin.FindGostin(this.txtGostinBroj.Text.Trim()) ;
			if(gostin != null)
			{
				// A lookup that finds nothing returns an object whose GuestID is empty, not null.
				if(gostin.GuestID != "")
					lblGostinIme.Text =gostin.Ime.Trim() + " " + gostin.Prezime.Trim();
			}

			this.txtUslugaSifra.Text= m_prijavaGostin.UslugaSifra.Trim();
			CVratiUslugiCenovnik vratiUsluga= new CVratiUslugiCenovnik();
			// The code is padded with spaces and cut to 5 characters, the field's MaxLength. For
			// example, "12" becomes "12" followed by three spaces, and a 5-character code passes
			// unchanged.
			CUslugiCenovnik usluga = vratiUsluga.FindUslugaPoSifra((this.txtUslugaSifra.Text.Trim() + "             ").Substring(0,5));
			if(usluga != null)
			{
				this.lblVidUsluga.Text =usluga.UslugaIme.Trim();
				this.lblEdMerka.Text= usluga.EdMerka.Edmerka.Trim();
			}
			// The price and quantity are shown as stored in the record, not as listed in the price
			// list.
			this.txtCena.Text= m_prijavaGostin.IznosBezTaksaOdDen.ToString().Trim();
			this.txtKоlicina.Text =Convert.ToString(m_prijavaGostin.Kolicina) ;


		}

		/// <summary>
		/// Convert.ToSingle parses the field text with the current culture and throws on text it
		/// cannot parse.
		/// </summary>
		private void ControlToObject()
		{
			m_prijavaGostin.GostinBroj = this.txtGostinBroj.Text.Trim();
			m_prijavaGostin.UslugaSifra = this.txtUslugaSifra.Text.Trim();
			m_prijavaGostin.IznosBezTaksaOdDen = Convert.ToSingle(this.txtCena.Text) ;
			m_prijavaGostin.Kolicina = Convert.ToSingle(this.txtKоlicina.Text) ;

			CVratiUslugiCenovnik vratiUslugi = new CVratiUslugiCenovnik();
			// The tariff percentage is taken from the service's tariff. This requires the service
			// code to resolve to a price-list entry whose tariff can also be found.
			CUslugiCenovnik usluga = vratiUslugi.FindUslugaPoSifra(m_prijavaGostin.UslugaSifra.Trim());
			
			evveVio.Common.CVratiTarifa vratiTarifa = new evveVio.Common.CVratiTarifa();
			Accounting.CTarifa Tarifa=vratiTarifa.VratiTarifaPoSifra(usluga.Tarifa.Tarifa.Trim());
			m_prijavaGostin.TarifaProcent =Tarifa.Procent;
			
		}

		public void NewGostinPrijava()
		{
			// The new record's default values are shown through ObjectToControl, and the index is
			// reset so the record is sent as a new line.
			m_prijavaGostin = new CPrijavaGostiFaktura();
			this.ObjectToControl();
			this.txtGostinBroj.Focus();
			this.indexNaPrijavaGostin = -1;
			this.korekcija = false;
		}

		public void pnlGostinKorekcija(CPrijavaGostiFaktura gostinPrijava, int index)
		{
			// The index is stored before loading so the later send reports which existing line was
			// edited.
			this.indexNaPrijavaGostin = index;
			m_prijavaGostin = gostinPrijava;
			ObjectToControl();
			this.korekcija = true;
		}



		private void Presmetka()
		{
			// Only copies the fields into the record; no amount is computed here.
			this.ControlToObject();

		}



		private bool txtUslugaSifra_Validate()
		{
			bool ret;

			CVratiUslugiCenovnik vratiUsluga = new CVratiUslugiCenovnik();
			// The same 5-character padding as in ObjectToControl is applied here.
			CUslugiCenovnik usluga = vratiUsluga.FindUslugaPoSifra((this.txtUslugaSifra.Text.Trim() + "             ").Substring(0,5));
			// A null result is reported as a database problem, and an empty code as a missing
			// service. Both cases return false.
			if(usluga== null)
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messDBaseProblem"));
				ret = false ;
			}
			else
				if(usluga.UslugaSifra == "")
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NePostoiUsluga"));
				ret = false ;
			}
			else
			{
					ret = true ;
			}

			return ret ;

		}

		private bool txtGostinBroj_Validate()
		{
			bool ret ;

			CVratiGostin vratiGostin = new CVratiGostin();
			CGostin gostin = vratiGostin.FindGostin(this.txtGostinBroj.Text.Trim()) ;
			// Null gives a database-problem message. An empty GuestID returns false without any
			// message. Success also fills the name label.
			if(gostin== null)
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messDBaseProblem"));
				ret = false ;
			}
			else if(gostin.GuestID == "")
			{
				ret = false ;
			}
			else
			{
				lblGostinIme.Text = gostin.Ime.Trim() + "  " + gostin.Prezime.Trim();
				ret = true ;
			}

			return ret ;

		}



		private void txtUslugaSifra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool valid = false;
			switch(e.KeyChar)
			{
				case (char)13:
				{
					// Enter on an empty code opens the full service list instead of validating.
					if(this.txtUslugaSifra.Text.Trim() == "")					
					{
						PregledAllUslugi();
						valid = false ;
						break;
					}

					// On failure, validation has already shown its message and focus stays in the
					// field.
					valid = this.txtUslugaSifra_Validate();

					if(valid)
					{
						CVratiUslugiCenovnik vratiUsluga = new CVratiUslugiCenovnik();
						CUslugiCenovnik usluga = vratiUsluga.FindUslugaPoSifra((this.txtUslugaSifra.Text.Trim() + "             ").Substring(0,5));
						if(usluga.UslugaSifra != "")
						{
							// In correction mode the loaded price and unit are kept, and focus
							// simply moves to the next tab stop.
							if(korekcija)
							{
							SendKeys.Send("\t");
							}
							else
							{
								ObjectToControlUsluga(usluga);
								// SendKeys sends a Tab, which moves focus to the quantity field,
								// the next tab index.
								SendKeys.Send("\t");
							}

						}

					}
					break;
				}

				case (char)27:
				{
					ClosePnlGostinFaktura(this, null);
					break;
				}
				default:
					break;
			}
		}

		private void PregledAllUslugi()
		{
			m_collUslugi.Initialize();
			this.m_ctrlAllUslugi.Initialize(this.m_collUslugi);
			this.panelAddCtrl.Visible = true ;
			this.m_ctrlAllUslugi.lstViewAllSobiCena.Focus() ;

		}

		private void txtGostinBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
				{

					// An empty guest number is accepted: the name is cleared and focus moves on.
					if(this.txtGostinBroj.Text.Trim() == "")
					{
						lblGostinIme.Text = "";
						SendKeys.Send("\t");

						break;
					}

					CVratiGostin vratiGostin = new CVratiGostin();
					CGostin gostin = vratiGostin.FindGostin(this.txtGostinBroj.Text.Trim()) ;
					// If the lookup returns null or finds no such guest, the guest form opens with
					// the typed number so the guest can be entered. Focus stays in this field.
					if(gostin== null || gostin.GuestID == "")
					{
						frmGostin frG=new frmGostin(this.txtGostinBroj.Text);
						frG.frmGostinShow();
					}
					else
					{
						// A found guest's name is shown and focus tabs on to the service code.
						lblGostinIme.Text = gostin.Ime.Trim() + "  " + gostin.Prezime.Trim();
						SendKeys.Send("\t");
					}
					break;
				}

				case (char)27:
				{
					ClosePnlGostinFaktura(this, null);
					break;
				}
				default:
					break;
			}
		
		}

		private void txtCena_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{

					
				case (char)13:
				{
					// Enter in the price field moves straight to the record button.
					btnRecord.Focus();
					break;
				}

				case (char)27:
				{
					ClosePnlGostinFaktura(this, null);
					break;
				}
				default:
					break;
			}
		
		}

		private void txtKоlicina_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
			switch(e.KeyChar)
			{
				case (char)13:
				{

					// Enter with an empty quantity keeps focus in the quantity field.
					if(this.txtKоlicina.Text!= "")
					{
						this.txtCena.Focus();
					}

					break;
				}

				case (char)27:
				{
					ClosePnlGostinFaktura(this, null);
					break;
				}
				default:
					break;
			}
		}



		private void txtUslugaSifra_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
					
				// Down arrow opens the service list filtered by the typed text. With empty text it
				// does nothing.
				case System.Windows.Forms.Keys.Down: 
				{
					string naz;

					if(this.txtUslugaSifra.Text.Trim() != "")
					{
						naz=this.txtUslugaSifra.Text.Trim();
						this.FindPoZnaciUsluga(naz);

					}
					break;
				}

				default:
					break;
			}		
		}
		private void FindPoZnaciUsluga(string znaci)
		{
			// Initialize runs first so the filter applies to the whole price list, not to a
			// previous result.
			m_collUslugi.Initialize();

			m_collUslugi.FindUslugaPoZnaci(znaci);

			this.m_ctrlAllUslugi.Initialize(this.m_collUslugi);
			this.panelAddCtrl.Visible = true ;
			this.m_ctrlAllUslugi.lstViewAllSobiCena.Focus() ;

		}

		private void txtGostinBroj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
					
				// Insert opens the guest form, prefilled with the typed text when there is any.
				case System.Windows.Forms.Keys.Insert: 
				{
					if(this.txtGostinBroj.Text != "")
					{
						frmGostin frmG=new frmGostin(this.txtGostinBroj.Text);		
						frmG.frmGostinShow();

					}
					else
					{
						frmGostin frmG=new frmGostin();		
						frmG.frmGostinShow();
					}
					break;
				}

				case System.Windows.Forms.Keys.Left: 
				{
					// The comparison is exact, so Shift+Left opens the list but Ctrl+Shift+Left
					// does not.
					if (Control.ModifierKeys == Keys.Shift)
					{
						PregledAllGosti();
					}

					break;
				}
				default:
					break;
			}
		
		}



		private void PregledAllGosti()
		{
			
			// Reloads all guests before showing them, undoing any earlier filter.
			m_collGostin.Initialize();
			this.m_ctrlAllGosti.Initialize(this.m_collGostin);
			this.panelAllGosti.Visible = true ;
			this.m_ctrlAllGosti.lstViewAllGosti.Focus() ;

		}

		private void ctrlAllUslugi_SelectOneofAllSobiCena(object sender, SelectFromAllSobiCenaEventArgs arg)
		{
			CVratiUslugiCenovnik vratiUsluga = new CVratiUslugiCenovnik();
			// arg.Nacin is used as the service code for the lookup. The result fills the code,
			// name, price and unit.
			CUslugiCenovnik usluga = vratiUsluga.FindUslugaPoSifra(arg.Nacin);
			this.ObjectToControlUsluga(usluga);

			this.panelAddCtrl.Visible = false ;
			this.m_ctrlAllUslugi.Enabled = true  ;
			// Focus is returned to the code field before the Tab so that the Tab lands on the
			// quantity field.
			this.txtUslugaSifra.Focus(); 
			SendKeys.Send("\t");
		}
		private void ctrlAllUslugi_EscapeFromSobiCena(object sender, EscapeFromSobiCenaEventArgs arg)
		{
			// Closes the list without changing any field.
			this.panelAddCtrl.Visible = false;
			this.txtUslugaSifra.Focus();

		}

		/// <summary>
		/// Subscribed in the constructor but does nothing.
		/// </summary>
		private void ctrlAllUslugi_NewSobaCena(object sender, NewSobaCenaEventArgs arg)
		{
		}

		private void ctrlAllUslugi_MoveInAll(object sender, MoveInAllSobiCenaEventArgs arg)
		{
		}



		private void m_ctrlAllGosti_EscapeFromGosti(object sender, EscapeFromGostiEventArgs arg)
		{
			this.panelAllGosti.Visible  = false;
			this.txtGostinBroj.Focus();
		}	
	

		private void m_ctrlAllGosti_SelectOneofAllGosti(object sender, SelectFromAllGostiEventArgs arg)
		{
			CVratiGostin vratiGostin = new CVratiGostin();
			// Re-reads the guest by the selected number, then shows its number and name.
			CGostin gostin = vratiGostin.FindGostin(arg.GuestNumber.Trim());
			this.ObjectToControlGostin(gostin);

			this.panelAllGosti.Visible  = false ;
			this.m_ctrlAllGosti.Enabled = true  ;
			this.txtGostinBroj.Focus(); 
			SendKeys.Send("\t");

		}

		

		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			// The price, quantity and service code must all be non-empty. The guest number is not
			// among the checked fields.
			if(this.txtCena.Text != "" && this.txtKоlicina.Text != "" && this.txtUslugaSifra.Text != "")
			{
				// The control is moved behind its siblings before the record is filled and sent.
				this.SendToBack();
				this.ControlToObject();
				SendGostinFaktura(this, new SendGostinFakturaEventArgs(m_prijavaGostin, indexNaPrijavaGostin));
			}
			else
			{
				MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messUncompletedData"));
				this.txtUslugaSifra.Focus();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without copying the fields, so the record keeps its earlier values.
			ClosePnlGostinFaktura(this, null);
		}

		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape on the record button closes the panel, just as in the input fields.
			if(e.KeyChar == (char)27)
				ClosePnlGostinFaktura(this, null);
		}

		private void btnNov_Click(object sender, System.EventArgs e)
		{
			// Opens an empty guest form, whatever is typed in the guest number field.
			frmGostin frmG=new frmGostin();		
			frmG.frmGostinShow();
		}

		/// <summary>
		/// Lets the owner read or override the correction mode that Enter in the service code field
		/// checks.
		/// </summary>
		public bool Korekcija 
		{
			get {return this.korekcija;}
			set {this.korekcija = value;}
		}


	}
}
