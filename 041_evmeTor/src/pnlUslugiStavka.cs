/*
 * A WinForms user control for entering one service item, either a new one or a correction of an
 * existing one. The user enters a service code or picks one from a list control shown in an
 * overlay panel, then a number of persons and a price. The control computes the amount without
 * tax, the tax and the total, and raises SendUslugiStavka with the item and its index. Escape or
 * Cancel raises ClosePnlUslugiStavka instead. The Enter key in each field moves focus forward
 * through SendKeys, from the code to the persons, then the price, then the record button.
 */
namespace evmeTor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using static ZalmeDor.IServices.MultiLang;

	 
	/// <summary>
	/// Panel for entering a single service item.
	/// </summary>
	public class pnlUslugiStavka : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox m_grpStavka;

		private System.Windows.Forms.Label lblUslugaSifra;
		private System.Windows.Forms.Label lblVidUsluga;

		private Accounting.txtNumericControl txtBrojLica;
		private System.Windows.Forms.Label lblBrojLica;

		private System.Windows.Forms.Label lblTaksaFix;
		private System.Windows.Forms.Label lblCena;
		private Accounting.txtNumericControl txtCena;
		private System.Windows.Forms.Label lblIznosBezTaksaFix;
		private System.Windows.Forms.Label lblIznosSoTaksaFix;

		private CUslugiStavka m_UslugiStavka;
		private Accounting.txtControl txtUslugaSifra;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelAddCtrl;

		private System.ComponentModel.IContainer components;
		private ctrlAllUslugiCenovnik ctrlAllUslugi;
		private CCollUslugiCenovnik collUslugi;
		private System.Windows.Forms.Label lblIznosBezTaksa;
		private System.Windows.Forms.Label lblIznosSoTaksa;
		private System.Windows.Forms.Label lblTaksa;
		/// <summary>
		/// Set to true by pnlStavkaKorekcija and to false by NewStavka. The Korekcija property also
		/// reads and writes it.
		/// </summary>
		private bool korekcija = false;
		private evveVio.Controls.DropDownButton dropBtnUslugi;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem[] menuItem;

		/// <summary>
		/// Both events are raised without a null check, so the host must subscribe to them before
		/// the user can press Escape, Cancel or Record.
		/// </summary>
		public event ClosePnlEventHandler ClosePnlUslugiStavka;
		public event SendUslugiStavkaEventHandler SendUslugiStavka;

		/// <summary>
		/// This per-person tax is given once at construction. ControlToObject applies it only to
		/// services whose TaksaDaNe equals the localized "D".
		/// </summary>
		private float m_Taksa;
		/// <summary>
		/// Holds -1 for a new item, or the position given to pnlStavkaKorekcija. It is passed back
		/// unchanged with SendUslugiStavka.
		/// </summary>
		private int indexNaUslugiStavka = -1;


		public pnlUslugiStavka(float taksa)
		{
			InitializeComponent();
			// Runs after InitializeComponent because it writes into the labels and buttons that
			// InitializeComponent creates.
			LoadControlLanguage();
			m_Taksa = taksa;
			collUslugi = new CCollUslugiCenovnik();
			collUslugi.Initialize();

			m_UslugiStavka = new CUslugiStavka();

			// The list control is placed inside panelAddCtrl, which starts hidden and covers the
			// group box. The lookup methods show it, and a selection or Escape hides it again.
			ctrlAllUslugi = new ctrlAllUslugiCenovnik();
			ctrlAllUslugi.Initialize(collUslugi,"003");

			ctrlAllUslugi.EscapeFromSobiCena += new EscapeFromSobiCenaEventHandler(ctrlAllUslugi_EscapeFromSobiCena);
			ctrlAllUslugi.SelectOneofAllSobiCena += new SelectFromAllSobiCenaEventHandler(ctrlAllUslugi_SelectOneofAllSobiCena);
			ctrlAllUslugi.MoveInAll += new MoveInAllSobiCenaEventHandler(ctrlAllUslugi_MoveInAll);
			ctrlAllUslugi.NewSobaCena += new NewSobaCenaEventHandler(ctrlAllUslugi_NewSobaCena);
			panelAddCtrl.Visible=false;

			ctrlAllUslugi.lstViewAllSobiCena.Size = new Size(610,176);
			ctrlAllUslugi.columnUslugaIme.Width = 300;
			((Control)ctrlAllUslugi).Size = new Size(620,186);
			ButtonSearchPoFilter();
			panelAddCtrl.Controls.Add(ctrlAllUslugi);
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
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlUslugiStavka));
			this.m_grpStavka = new System.Windows.Forms.GroupBox();
			this.dropBtnUslugi = new evveVio.Controls.DropDownButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.lblIznosSoTaksa = new System.Windows.Forms.Label();
			this.lblTaksa = new System.Windows.Forms.Label();
			this.lblIznosBezTaksa = new System.Windows.Forms.Label();
			this.lblCena = new System.Windows.Forms.Label();
			this.txtCena = new Accounting.txtNumericControl();
			this.txtBrojLica = new Accounting.txtNumericControl();
			this.lblBrojLica = new System.Windows.Forms.Label();
			this.lblVidUsluga = new System.Windows.Forms.Label();
			this.lblUslugaSifra = new System.Windows.Forms.Label();
			this.lblTaksaFix = new System.Windows.Forms.Label();
			this.lblIznosSoTaksaFix = new System.Windows.Forms.Label();
			this.lblIznosBezTaksaFix = new System.Windows.Forms.Label();
			this.txtUslugaSifra = new Accounting.txtControl();
			this.panelAddCtrl = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.m_grpStavka.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpStavka
			// 
			this.m_grpStavka.Controls.Add(this.dropBtnUslugi);
			this.m_grpStavka.Controls.Add(this.lblIznosSoTaksa);
			this.m_grpStavka.Controls.Add(this.lblTaksa);
			this.m_grpStavka.Controls.Add(this.lblIznosBezTaksa);
			this.m_grpStavka.Controls.Add(this.lblCena);
			this.m_grpStavka.Controls.Add(this.txtCena);
			this.m_grpStavka.Controls.Add(this.txtBrojLica);
			this.m_grpStavka.Controls.Add(this.lblBrojLica);
			this.m_grpStavka.Controls.Add(this.lblVidUsluga);
			this.m_grpStavka.Controls.Add(this.lblUslugaSifra);
			this.m_grpStavka.Controls.Add(this.lblTaksaFix);
			this.m_grpStavka.Controls.Add(this.lblIznosSoTaksaFix);
			this.m_grpStavka.Controls.Add(this.lblIznosBezTaksaFix);
			this.m_grpStavka.Controls.Add(this.txtUslugaSifra);
			this.m_grpStavka.Location = new System.Drawing.Point(6, 0);
			this.m_grpStavka.Name = "m_grpStavka";
			this.m_grpStavka.Size = new System.Drawing.Size(623, 152);
			this.m_grpStavka.TabIndex = 0;
			this.m_grpStavka.TabStop = false;
			// 
			// dropBtnUslugi
			// 
			this.dropBtnUslugi.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnUslugi.Image")));
			this.dropBtnUslugi.ImageIndex = 0;
			this.dropBtnUslugi.ImageList = this.imageListIcons;
			this.dropBtnUslugi.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnUslugi.Location = new System.Drawing.Point(160, 29);
			this.dropBtnUslugi.Name = "dropBtnUslugi";
			this.dropBtnUslugi.Size = new System.Drawing.Size(36, 23);
			this.dropBtnUslugi.TabIndex = 20;
			this.dropBtnUslugi.TabStop = false;
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
			// 
			// lblIznosSoTaksa
			// 
			this.lblIznosSoTaksa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblIznosSoTaksa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblIznosSoTaksa.Location = new System.Drawing.Point(478, 101);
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
			this.lblTaksa.Location = new System.Drawing.Point(478, 77);
			this.lblTaksa.Name = "lblTaksa";
			this.lblTaksa.Size = new System.Drawing.Size(139, 23);
			this.lblTaksa.TabIndex = 19;
			this.lblTaksa.Text = "0.00";
			this.lblTaksa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIznosBezTaksa
			// 
			this.lblIznosBezTaksa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblIznosBezTaksa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblIznosBezTaksa.Location = new System.Drawing.Point(478, 53);
			this.lblIznosBezTaksa.Name = "lblIznosBezTaksa";
			this.lblIznosBezTaksa.Size = new System.Drawing.Size(139, 23);
			this.lblIznosBezTaksa.TabIndex = 18;
			this.lblIznosBezTaksa.Text = "0.00";
			this.lblIznosBezTaksa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCena
			// 
			this.lblCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblCena.Location = new System.Drawing.Point(8, 77);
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
			this.txtCena.Location = new System.Drawing.Point(80, 77);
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
			this.txtCena.TabIndex = 7;
			this.txtCena.Text = "0.00";
			this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena.ZeroIsValid = true;
			this.txtCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCena_KeyPress);
			// 
			// txtBrojLica
			// 
			this.txtBrojLica.AllowNegative = false;
			this.txtBrojLica.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtBrojLica.Location = new System.Drawing.Point(80, 53);
			this.txtBrojLica.MaxLength = 10;
			this.txtBrojLica.Name = "txtBrojLica";
			this.txtBrojLica.NumericPrecision = 3;
			this.txtBrojLica.NumericScaleOnFocus = 0;
			this.txtBrojLica.NumericScaleOnLostFocus = 0;
			this.txtBrojLica.NumericValue = new decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
			this.txtBrojLica.Size = new System.Drawing.Size(116, 23);
			this.txtBrojLica.TabIndex = 4;
			this.txtBrojLica.Text = "0";
			this.txtBrojLica.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBrojLica.ZeroIsValid = true;
			this.txtBrojLica.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBrojLica_KeyPress);
			// 
			// lblBrojLica
			// 
			this.lblBrojLica.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblBrojLica.Location = new System.Drawing.Point(8, 53);
			this.lblBrojLica.Name = "lblBrojLica";
			this.lblBrojLica.Size = new System.Drawing.Size(66, 23);
			this.lblBrojLica.TabIndex = 6;
			this.lblBrojLica.Text = "Лица:";
			this.lblBrojLica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVidUsluga
			// 
			this.lblVidUsluga.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVidUsluga.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblVidUsluga.Location = new System.Drawing.Point(202, 30);
			this.lblVidUsluga.Name = "lblVidUsluga";
			this.lblVidUsluga.Size = new System.Drawing.Size(415, 23);
			this.lblVidUsluga.TabIndex = 3;
			this.lblVidUsluga.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUslugaSifra
			// 
			this.lblUslugaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblUslugaSifra.Location = new System.Drawing.Point(8, 29);
			this.lblUslugaSifra.Name = "lblUslugaSifra";
			this.lblUslugaSifra.Size = new System.Drawing.Size(66, 23);
			this.lblUslugaSifra.TabIndex = 1;
			this.lblUslugaSifra.Text = "Услуга:";
			this.lblUslugaSifra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTaksaFix
			// 
			this.lblTaksaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTaksaFix.Location = new System.Drawing.Point(325, 77);
			this.lblTaksaFix.Name = "lblTaksaFix";
			this.lblTaksaFix.Size = new System.Drawing.Size(152, 23);
			this.lblTaksaFix.TabIndex = 11;
			this.lblTaksaFix.Text = "Износ на такса:";
			this.lblTaksaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIznosSoTaksaFix
			// 
			this.lblIznosSoTaksaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblIznosSoTaksaFix.Location = new System.Drawing.Point(325, 101);
			this.lblIznosSoTaksaFix.Name = "lblIznosSoTaksaFix";
			this.lblIznosSoTaksaFix.Size = new System.Drawing.Size(152, 23);
			this.lblIznosSoTaksaFix.TabIndex = 17;
			this.lblIznosSoTaksaFix.Text = "Износ со такса:";
			this.lblIznosSoTaksaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIznosBezTaksaFix
			// 
			this.lblIznosBezTaksaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblIznosBezTaksaFix.Location = new System.Drawing.Point(325, 53);
			this.lblIznosBezTaksaFix.Name = "lblIznosBezTaksaFix";
			this.lblIznosBezTaksaFix.Size = new System.Drawing.Size(152, 23);
			this.lblIznosBezTaksaFix.TabIndex = 17;
			this.lblIznosBezTaksaFix.Text = "Износ без такса:";
			this.lblIznosBezTaksaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtUslugaSifra
			// 
			this.txtUslugaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtUslugaSifra.Location = new System.Drawing.Point(80, 29);
			this.txtUslugaSifra.MaxLength = 5;
			this.txtUslugaSifra.Name = "txtUslugaSifra";
			this.txtUslugaSifra.Size = new System.Drawing.Size(79, 23);
			this.txtUslugaSifra.TabIndex = 1;
			this.txtUslugaSifra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtUslugaSifra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUslugaSifra_KeyPress);
			this.txtUslugaSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUslugaSifra_KeyDown);
			// 
			// panelAddCtrl
			// 
			this.panelAddCtrl.Location = new System.Drawing.Point(10, 0);
			this.panelAddCtrl.Name = "panelAddCtrl";
			this.panelAddCtrl.Size = new System.Drawing.Size(620, 184);
			this.panelAddCtrl.TabIndex = 22;
			this.panelAddCtrl.Visible = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelButtons.Location = new System.Drawing.Point(470, 156);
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
			// pnlUslugiStavka
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(199)), ((System.Byte)(202)), ((System.Byte)(181)));
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.panelAddCtrl);
			this.Controls.Add(this.m_grpStavka);
			this.Controls.Add(this.panelButtons);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlUslugiStavka";
			this.Size = new System.Drawing.Size(635, 186);
			this.m_grpStavka.ResumeLayout(false);
			this.m_grpStavka.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region dodadeno

		private void LoadControlLanguage() 
		{
			lblCena.Text = Lang.GetString("Cena");
			lblBrojLica.Text = Lang.GetString("STR_Lica");
			lblUslugaSifra.Text = Lang.GetString("STR_Usluga");
			lblTaksaFix.Text = Lang.GetString("STR_IznosNaTaksa");
			lblIznosSoTaksaFix.Text = Lang.GetString("STR_IznosSoTaksa");
			lblIznosBezTaksaFix.Text = Lang.GetString("STR_IznosBezTaksa");
			btnRecord.Text = Lang.GetString("btnSnimi");
			btnCancel.Text = Lang.GetString("btnOtkazi");
		}

		
		/// <summary>
		/// Gives the drop-down button a two-entry menu. The first entry shows every service, and
		/// the second filters by the text typed in the code box. Any exception is shown in a
		/// message box and is not passed on.
		/// </summary>
		private void ButtonSearchPoFilter()
		{
			try
			{
				menuItem = new MenuItem[2];
				menuItem[0] = new MenuItem();
				menuItem[0].Click += new System.EventHandler(this.menu0_Click);
				menuItem[1] = new MenuItem();
				menuItem[1].Click += new System.EventHandler(this.menu1_Click);
				menuItem[0].Text = Lang.GetString("dropSite");
				menuItem[1].Text = Lang.GetString("dropPoUsluga");
				contextMenu = new ContextMenu(menuItem);
				dropBtnUslugi.ContextMenu = contextMenu;
				dropBtnUslugi.ImageIndex = 0;
			}
			catch(Exception x)
			{
				System.Windows.Forms.MessageBox.Show(x.ToString());
			}
		}

		private void menu0_Click(System.Object sender, System.EventArgs e)
		{
			PregledAllUslugi();
		}

		/// <summary>
		/// With empty code text this only returns focus to the code box. Unlike FindPoZnaci, it
		/// does not call collUslugi.Initialize before filtering.
		/// </summary>
		private void menu1_Click(System.Object sender, System.EventArgs e)
		{
			if(txtUslugaSifra.Text != "")
			{
				collUslugi.FindUslugaPoZnaci(txtUslugaSifra.Text);
				ctrlAllUslugi.Initialize(collUslugi,"003");
				this.panelAddCtrl.Visible = true;
				ctrlAllUslugi.lstViewAllSobiCena.Focus();
			}
			else
			{
				txtUslugaSifra.Focus();
			}
		}

		/// <summary>
		/// Fills the code, name and price from a catalogue entry and leaves the persons count as it
		/// is. The amount labels go back to 0.00 because they stay stale until Presmetka runs.
		/// </summary>
		private void ObjectToControl(CUslugiCenovnik Uslugi)
		{
			txtUslugaSifra.Text = Uslugi.UslugaSifra.Trim();
			lblVidUsluga.Text = Uslugi.UslugaIme.Trim();
			txtCena.Text = Uslugi.Cena.ToString().Trim();
			lblIznosBezTaksa.Text = "0.00";
			lblIznosSoTaksa.Text = "0.00";
			lblTaksa.Text = "0.00";

		}
    
		/// <summary>
		/// Fills every input from m_UslugiStavka, including the persons count, and clears the
		/// computed amount labels.
		/// </summary>
		private void ObjectToControl()
		{
			lblIznosBezTaksa.Text = "0.00";
			lblTaksa.Text = "0.00";
			lblIznosSoTaksa.Text = "0.00";

			txtBrojLica.Text = m_UslugiStavka.BrojLica.ToString().Trim();

			txtUslugaSifra.Text = m_UslugiStavka.Uslugi.UslugaSifra.Trim();
			lblVidUsluga.Text = m_UslugiStavka.Uslugi.UslugaIme.Trim();
			txtCena.Text = m_UslugiStavka.Cena.ToString().Trim();
		
		}
    
		/// <summary>
		/// Copies the inputs into m_UslugiStavka and derives the amounts. For example, price 150.00
		/// and 2 persons give IznosBezTaksa 300. If the service is taxed with m_Taksa 10,
		/// IznosSoTaksa is 300 + 2*10 = 320. Convert.ToSingle reads the text with the current
		/// culture and throws on text that is not a number.
		/// </summary>
		private void ControlToObject()
		{
			m_UslugiStavka.Uslugi.UslugaSifra = txtUslugaSifra.Text.Trim();
			m_UslugiStavka.Uslugi.UslugaIme = lblVidUsluga.Text.Trim();
			m_UslugiStavka.Cena = System.Convert.ToSingle(txtCena.Text);
			m_UslugiStavka.BrojLica = System.Convert.ToSingle(txtBrojLica.Text);
			m_UslugiStavka.IznosBezTaksa = m_UslugiStavka.Cena * m_UslugiStavka.BrojLica;
			CVratiUslugiCenovnik vrati = new CVratiUslugiCenovnik();
			// Pads the code and cuts it to exactly five characters, the MaxLength of
			// txtUslugaSifra, so "12" becomes "12" followed by three spaces. If no entry is
			// returned, Taksa keeps its earlier value.
			CUslugiCenovnik newUslugi = vrati.FindUslugaPoSifra(((txtUslugaSifra.Text.Trim()) + "             ").Substring(0,5));
			if(newUslugi != null)
			{
				if(newUslugi.TaksaDaNe == Lang.GetString("D"))
				{
					m_UslugiStavka.Taksa = m_Taksa;
				}
				else
				{
					m_UslugiStavka.Taksa = 0;
				}
			}
			m_UslugiStavka.IznosSoTaksa = m_UslugiStavka.IznosBezTaksa + m_UslugiStavka.BrojLica * m_UslugiStavka.Taksa;
		}

		/// <summary>
		/// Starts a blank item with index -1 and puts focus on the code box.
		/// </summary>
		public void NewStavka()
		{
			m_UslugiStavka = new CUslugiStavka();
			ObjectToControl();
			txtUslugaSifra.Focus();
			indexNaUslugiStavka = -1;
			korekcija = false;
		}

		/// <summary>
		/// Presmetka runs right away so the amount labels show the loaded item's figures.
		/// </summary>
		public void pnlStavkaKorekcija(CUslugiStavka UslugiStavka, int index)
		{
			indexNaUslugiStavka = index;
			m_UslugiStavka = UslugiStavka;

			ObjectToControl();
			Presmetka();
			korekcija = true;
		}

		/// <summary>
		/// Recomputes through ControlToObject and then shows the results. {0:N} formats with group
		/// separators and two decimals in the current culture. The tax label shows BrojLica*Taksa
		/// computed here, not a stored field.
		/// </summary>
		private void Presmetka()
		{
			ControlToObject();

			lblIznosBezTaksa.Text = System.Convert.ToString(String.Format("{0:N}", Math.Round(m_UslugiStavka.IznosBezTaksa,2)));
			lblTaksa.Text =System.Convert.ToString(String.Format("{0:N}", Math.Round(m_UslugiStavka.BrojLica*m_UslugiStavka.Taksa,2)));
			lblIznosSoTaksa.Text = System.Convert.ToString(String.Format("{0:N}", Math.Round(m_UslugiStavka.IznosSoTaksa,2)));
		}

		/// <summary>
		/// Returns false with a message in two cases. A null lookup result gives the
		/// database-problem text. An entry with an empty UslugaSifra gives the
		/// service-does-not-exist text.
		/// </summary>
		private bool txtUslugaSifra_Validate() 
		{
			bool flag = true;
			CVratiUslugiCenovnik vrati = new CVratiUslugiCenovnik();
			CUslugiCenovnik uslugiFind = vrati.FindUslugaPoSifra(((txtUslugaSifra.Text.Trim()) + "             ").Substring(0,5));
			if(uslugiFind == null)
			{
				MessageBox.Show(Lang.GetString("messDBaseProblem")); 
				flag = false;
			}
			else
			{
				if(uslugiFind.UslugaSifra == "")
				{
					MessageBox.Show(Lang.GetString("STR_NePostoiUsluga")); 
					flag = false;
				}
				else
				{
					flag = true;
				}
			}
			return (flag);
		}

		private void txtUslugaSifra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool flag=false;
			switch(e.KeyChar)
			{
				// Enter on an empty code opens the full list. Otherwise the code is validated,
				// looked up again and copied into the fields, and focus moves on.
				case (char)13:
					if(txtUslugaSifra.Text.Trim() == "")
					{
						PregledAllUslugi();
						flag=false;
					}
					else
					{
						flag = txtUslugaSifra_Validate();
						if(flag)
						{
							CVratiUslugiCenovnik vrati = new CVratiUslugiCenovnik();
							CUslugiCenovnik newUslugi = vrati.FindUslugaPoSifra(((txtUslugaSifra.Text.Trim()) + "             ").Substring(0,5));
							if(newUslugi.UslugaSifra != "")
							{
								if (korekcija)
								{
									ObjectToControl(newUslugi);
									SendKeys.Send("\t");
								}
								else
								{
									ObjectToControl(newUslugi);
									SendKeys.Send("\t");
								}
							}
						}
					}
					break;
       
				case (char)27:
					ClosePnlUslugiStavka(this, null);
					break;
			}
		}

		/// <summary>
		/// Reloads the full catalogue before showing the list, which drops any earlier character
		/// filter.
		/// </summary>
		private void PregledAllUslugi()
		{
			collUslugi.Initialize();
			ctrlAllUslugi.Initialize(collUslugi,"003");
			this.panelAddCtrl.Visible = true;
			ctrlAllUslugi.lstViewAllSobiCena.Focus();
		}

		private void txtBrojLica_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					System.Windows.Forms.SendKeys.Send("\t");
					break;       

				case (char)27:
					ClosePnlUslugiStavka(this, null);
					break;
			}		
		}

		/// <summary>
		/// Enter here computes the amounts, enables the button panel and moves focus to the record
		/// button.
		/// </summary>
		private void txtCena_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					Presmetka();
					panelButtons.Enabled = true;
					btnRecord.Focus();
					break;       

				case (char)27:
					ClosePnlUslugiStavka(this, null);
					break;
			}
		}
		
		/// <summary>
		/// The Down arrow with non-empty text opens the list filtered by the typed characters.
		/// </summary>
		private void txtUslugaSifra_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys theEvent = e.KeyCode;
  
			switch(theEvent)
			{
				case(Keys.Down):
					if(txtUslugaSifra.Text.Trim() != "")
					{
						FindPoZnaci(txtUslugaSifra.Text.Trim());
					}
					break;     
			}
		}

		/// <summary>
		/// Resets the collection and then filters it. This uses the Initialize overload without the
		/// "003" argument.
		/// </summary>
		private void FindPoZnaci(String znaci)
		{
			collUslugi.Initialize();
			collUslugi.FindUslugaPoZnaci(znaci);
			ctrlAllUslugi.Initialize(collUslugi);
			this.panelAddCtrl.Visible = true;
			ctrlAllUslugi.lstViewAllSobiCena.Focus();
		}
 
		private void ctrlAllUslugi_SelectOneofAllSobiCena(object sender, SelectFromAllSobiCenaEventArgs arg)
		{
			CVratiUslugiCenovnik vrati = new CVratiUslugiCenovnik();
			// arg.Nacin is used as the service code for the lookup. After filling the fields, the
			// overlay is hidden and focus moves to the next field.
			CUslugiCenovnik uslugi = (vrati.FindUslugaPoSifra(arg.Nacin));
			ObjectToControl(uslugi);
			this.panelAddCtrl.Visible = false;
			((Control)ctrlAllUslugi).Enabled = true;
			SendKeys.Send("\t");
		}

		private void ctrlAllUslugi_EscapeFromSobiCena(object sender, EscapeFromSobiCenaEventArgs arg)
		{
			this.panelAddCtrl.Visible = false;
			txtUslugaSifra.Focus();
		}

		private void ctrlAllUslugi_NewSobaCena(object sender, NewSobaCenaEventArgs arg)
		{
		}

		private void ctrlAllUslugi_MoveInAll(object sender, MoveInAllSobiCenaEventArgs arg)
		{
		}
		#endregion

		/// <summary>
		/// Needs non-empty code and persons text. ControlToObject runs again here, so the amounts
		/// sent match the current inputs even if Enter was never pressed in the price field.
		/// </summary>
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			if(txtUslugaSifra.Text != "" && txtBrojLica.Text != "")
			{
				this.SendToBack();
				ControlToObject();
				SendUslugiStavka(this, new SendUslugiStavkaEventArgs(m_UslugiStavka, this.indexNaUslugiStavka));
			}
			else
			{
				MessageBox.Show(Lang.GetString("messUncompletedData"));
				txtUslugaSifra.Focus();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.ClosePnlUslugiStavka(this, null);
		}

		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)27)
			{
				this.ClosePnlUslugiStavka(this, null);
			}
		}
		public bool Korekcija
		{
			get
			{
				return this.korekcija;
			}
			set
			{
				this.korekcija = value;
			}
		}
	}
}
