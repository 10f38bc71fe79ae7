/*
 * Provides a guest entry panel: text boxes bound to one CGostin record in m_Gostin, a guest list
 * (ctrlallGosti) fed from a CCollGostin collection, and a drop-down search button whose menu
 * refills that list. Enter moves from field to field through a simulated Tab. Escape either resets
 * to a blank guest or, in the guest number box, asks the parent to close. Saving runs
 * ProveriPodatoci, then ControlToObject, then looks up the guest ID through CVratiGostin; an ID
 * that already exists needs a yes answer in a frmOtkazi dialog before m_Gostin.Save is called.
 * Picking a guest in the list loads it into the form and locks the number box for editing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Accounting;
using static ZalmeDor.IServices.MultiLang;


namespace evmeTor
{
	public class pnlGostin : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The guest being entered: NewGostin clears it with New, ControlToObject fills it from the
		/// boxes, and Save persists it.
		/// </summary>
		private IGostin m_Gostin;
		/// <summary>
		/// Collection shown in ctrlallGosti; each search first calls Initialize on it, then passes
		/// it back to the list control through ctrlallGosti.Initialize.
		/// </summary>
		private CCollGostin m_collgostin;
		/// <summary>
		/// Gate for ControlToObject: GuestID is taken from the ID card or passport box only while
		/// this is true. ProveriPodatoci, the passport Enter handler and a list selection set it;
		/// NewGostin clears it.
		/// </summary>
		bool m_GuestIDisOK = false;
		/// <summary>
		/// The confirmation dialog that Save shows when the guest ID already exists; its
		/// OtkaziRezervacija event writes the answer into DaNe.
		/// </summary>
		private frmOtkazi m_frmDaNe;
		private bool DaNe;
		
		#region Event to close this form fro inside
		/// <summary>
		/// Delegate that should be handled in the parent window to
		/// set this form to null and destroy it
		/// </summary>
		public event CloseFrmGostinEventHandler CloseFrm;
		#endregion

		#region Controls Setup
		private System.Windows.Forms.Label lblFirmaAdresa;
		private System.Windows.Forms.GroupBox m_grpFirmaProperties;
		private System.Windows.Forms.Label lblAdresa;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblPasos;
		private System.Windows.Forms.Label lblTelefon;
		private System.Windows.Forms.Label lblPostenskiBroj;
		private System.Windows.Forms.Label lblMesto;
		private System.Windows.Forms.Label lblIme;
		private System.Windows.Forms.Label lblLicnaKarta;
		private Accounting.txtControl txtPasos;
		private Accounting.txtControl txtTelefon;
		private Accounting.txtControl txtPostenskiBroj;
		private Accounting.txtControl txtEmail;
		private Accounting.txtControl txtIme;
		private Accounting.txtControl txtAdresa;
		private Accounting.txtControl txtMesto;
		private Accounting.txtControl txtLicnaKarta;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblCreditCard;
		private Accounting.txtControl txtCreditCard;
		private System.Windows.Forms.Label lblVaznost;
		private Accounting.maskedtxtControl txtAvCredCard;
		private System.Windows.Forms.Label lblPrezime;
		private Accounting.txtControl txtPrezime;
		private System.Windows.Forms.Label lblGuestNmbr;
		private Accounting.txtControl txtGuestNmbr;
		private ctrlAllGosti ctrlallGosti;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
		private System.Windows.Forms.Button btnVoGosti;
		private System.Windows.Forms.ImageList imageListIcon;
		private evveVio.Controls.DropDownButton dropbtnSearch;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.Button btnIzlez;
		/// <summary>
		/// Filled by ButtonSearchPoFilter, with indexes 0 to 3 wired to menu0_Click to menu3_Click.
		/// </summary>
		private System.Windows.Forms.MenuItem[] menuItem;
		#endregion

		/// <summary>
		/// Builds the controls and the list, then starts on a blank guest. The collection is
		/// initialized before ctrlallGosti.Initialize receives it, and NewGostin runs last so the
		/// form opens empty with focus in the number box.
		/// </summary>
		public pnlGostin()
		{
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			LoadControlLanguage();

			m_Gostin = new CGostin();
			m_collgostin = new CCollGostin();
			m_collgostin.Initialize();
			this.ctrlallGosti.Initialize(m_collgostin);
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled = false;
			ButtonSearchPoFilter();
			this.m_grpFirmaProperties.Enabled = true;
			NewGostin();
		}
		/// <summary>
		/// Opens the panel for a given guest number and puts it into both the number box and the ID
		/// card box. These boxes are set after NewGostin, because NewGostin reloads every box from
		/// a fresh record and re-enables the number box; setting them earlier would wipe the number
		/// and leave the box editable.
		/// </summary>
		public pnlGostin(string guestNmbr)
		{
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_Gostin = new CGostin();
			m_collgostin = new CCollGostin();
			m_collgostin.Initialize();
			this.ctrlallGosti.Initialize(m_collgostin);
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled = false;
			this.m_grpFirmaProperties.Enabled = true;
			NewGostin();
			this.txtGuestNmbr.Text=guestNmbr;
			this.txtLicnaKarta.Text = guestNmbr;
			this.txtGuestNmbr.Enabled=false;

			ButtonSearchPoFilter();
		}
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns imageListIcon, created with it in InitializeComponent, so disposing
			// it releases the image list; child controls are disposed by base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlGostin));
            this.lblFirmaAdresa = new System.Windows.Forms.Label();
            this.m_grpFirmaProperties = new System.Windows.Forms.GroupBox();
            this.dropbtnSearch = new evveVio.Controls.DropDownButton();
            this.imageListIcon = new System.Windows.Forms.ImageList(this.components);
            this.lblGuestNmbr = new System.Windows.Forms.Label();
            this.txtGuestNmbr = new Accounting.txtControl();
            this.lblPrezime = new System.Windows.Forms.Label();
            this.txtPrezime = new Accounting.txtControl();
            this.txtAvCredCard = new Accounting.maskedtxtControl();
            this.lblVaznost = new System.Windows.Forms.Label();
            this.lblCreditCard = new System.Windows.Forms.Label();
            this.txtCreditCard = new Accounting.txtControl();
            this.lblLicnaKarta = new System.Windows.Forms.Label();
            this.txtLicnaKarta = new Accounting.txtControl();
            this.lblAdresa = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblPasos = new System.Windows.Forms.Label();
            this.lblTelefon = new System.Windows.Forms.Label();
            this.lblPostenskiBroj = new System.Windows.Forms.Label();
            this.txtPasos = new Accounting.txtControl();
            this.txtTelefon = new Accounting.txtControl();
            this.txtPostenskiBroj = new Accounting.txtControl();
            this.lblMesto = new System.Windows.Forms.Label();
            this.lblIme = new System.Windows.Forms.Label();
            this.txtEmail = new Accounting.txtControl();
            this.txtIme = new Accounting.txtControl();
            this.txtAdresa = new Accounting.txtControl();
            this.txtMesto = new Accounting.txtControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ctrlallGosti = new evmeTor.ctrlAllGosti();
            this.btnIzmeni = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnVoGosti = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.m_grpFirmaProperties.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFirmaAdresa
            // 
            this.lblFirmaAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFirmaAdresa.Location = new System.Drawing.Point(16, 120);
            this.lblFirmaAdresa.Name = "lblFirmaAdresa";
            this.lblFirmaAdresa.Size = new System.Drawing.Size(208, 24);
            this.lblFirmaAdresa.TabIndex = 6;
            this.lblFirmaAdresa.Text = "Адреса на фирмата:";
            this.lblFirmaAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_grpFirmaProperties
            // 
            this.m_grpFirmaProperties.Controls.Add(this.dropbtnSearch);
            this.m_grpFirmaProperties.Controls.Add(this.lblGuestNmbr);
            this.m_grpFirmaProperties.Controls.Add(this.txtGuestNmbr);
            this.m_grpFirmaProperties.Controls.Add(this.lblPrezime);
            this.m_grpFirmaProperties.Controls.Add(this.txtPrezime);
            this.m_grpFirmaProperties.Controls.Add(this.txtAvCredCard);
            this.m_grpFirmaProperties.Controls.Add(this.lblVaznost);
            this.m_grpFirmaProperties.Controls.Add(this.lblCreditCard);
            this.m_grpFirmaProperties.Controls.Add(this.txtCreditCard);
            this.m_grpFirmaProperties.Controls.Add(this.lblLicnaKarta);
            this.m_grpFirmaProperties.Controls.Add(this.txtLicnaKarta);
            this.m_grpFirmaProperties.Controls.Add(this.lblAdresa);
            this.m_grpFirmaProperties.Controls.Add(this.lblEmail);
            this.m_grpFirmaProperties.Controls.Add(this.lblPasos);
            this.m_grpFirmaProperties.Controls.Add(this.lblTelefon);
            this.m_grpFirmaProperties.Controls.Add(this.lblPostenskiBroj);
            this.m_grpFirmaProperties.Controls.Add(this.txtPasos);
            this.m_grpFirmaProperties.Controls.Add(this.txtTelefon);
            this.m_grpFirmaProperties.Controls.Add(this.txtPostenskiBroj);
            this.m_grpFirmaProperties.Controls.Add(this.lblMesto);
            this.m_grpFirmaProperties.Controls.Add(this.lblIme);
            this.m_grpFirmaProperties.Controls.Add(this.txtEmail);
            this.m_grpFirmaProperties.Controls.Add(this.txtIme);
            this.m_grpFirmaProperties.Controls.Add(this.txtAdresa);
            this.m_grpFirmaProperties.Controls.Add(this.txtMesto);
            this.m_grpFirmaProperties.Enabled = false;
            this.m_grpFirmaProperties.Location = new System.Drawing.Point(3, 0);
            this.m_grpFirmaProperties.Name = "m_grpFirmaProperties";
            this.m_grpFirmaProperties.Size = new System.Drawing.Size(619, 215);
            this.m_grpFirmaProperties.TabIndex = 0;
            this.m_grpFirmaProperties.TabStop = false;
            // 
            // dropbtnSearch
            // 
            this.dropbtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("dropbtnSearch.Image")));
            this.dropbtnSearch.ImageIndex = 1;
            this.dropbtnSearch.ImageList = this.imageListIcon;
            this.dropbtnSearch.ImageSize = new System.Drawing.Size(16, 16);
            this.dropbtnSearch.Location = new System.Drawing.Point(269, 16);
            this.dropbtnSearch.Name = "dropbtnSearch";
            this.dropbtnSearch.Size = new System.Drawing.Size(36, 23);
            this.dropbtnSearch.TabIndex = 35;
            // 
            // imageListIcon
            // 
            this.imageListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcon.ImageStream")));
            this.imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcon.Images.SetKeyName(0, "Search 16x16x256.ico");
            this.imageListIcon.Images.SetKeyName(1, "Search 16x16x256.ico");
            this.imageListIcon.Images.SetKeyName(2, "Search 16x16x256.ico");
            // 
            // lblGuestNmbr
            // 
            this.lblGuestNmbr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGuestNmbr.Location = new System.Drawing.Point(5, 16);
            this.lblGuestNmbr.Name = "lblGuestNmbr";
            this.lblGuestNmbr.Size = new System.Drawing.Size(107, 24);
            this.lblGuestNmbr.TabIndex = 15;
            this.lblGuestNmbr.Text = "Гостин број:";
            this.lblGuestNmbr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGuestNmbr
            // 
            this.txtGuestNmbr.BackColor = System.Drawing.Color.White;
            this.txtGuestNmbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGuestNmbr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtGuestNmbr.Location = new System.Drawing.Point(119, 16);
            this.txtGuestNmbr.MaxLength = 20;
            this.txtGuestNmbr.Name = "txtGuestNmbr";
            this.txtGuestNmbr.Size = new System.Drawing.Size(148, 23);
            this.txtGuestNmbr.TabIndex = 21;
            this.txtGuestNmbr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGuestNmbr_KeyPress);
            this.txtGuestNmbr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGuestNmbr_KeyDown);
            // 
            // lblPrezime
            // 
            this.lblPrezime.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrezime.Location = new System.Drawing.Point(11, 80);
            this.lblPrezime.Name = "lblPrezime";
            this.lblPrezime.Size = new System.Drawing.Size(100, 24);
            this.lblPrezime.TabIndex = 16;
            this.lblPrezime.Text = "Презиме :";
            this.lblPrezime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrezime
            // 
            this.txtPrezime.BackColor = System.Drawing.Color.White;
            this.txtPrezime.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrezime.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPrezime.Location = new System.Drawing.Point(118, 80);
            this.txtPrezime.MaxLength = 50;
            this.txtPrezime.Name = "txtPrezime";
            this.txtPrezime.Size = new System.Drawing.Size(149, 23);
            this.txtPrezime.TabIndex = 23;
            this.txtPrezime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrezime_KeyPress);
            // 
            // txtAvCredCard
            // 
            this.txtAvCredCard.BackColor = System.Drawing.Color.White;
            this.txtAvCredCard.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAvCredCard.Location = new System.Drawing.Point(443, 177);
            this.txtAvCredCard.Mask = "00.00.0000";
            this.txtAvCredCard.Name = "txtAvCredCard";
            this.txtAvCredCard.Size = new System.Drawing.Size(90, 23);
            this.txtAvCredCard.TabIndex = 32;
            this.txtAvCredCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAvCredCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAvCreditCard_KeyPress);
            // 
            // lblVaznost
            // 
            this.lblVaznost.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVaznost.Location = new System.Drawing.Point(308, 176);
            this.lblVaznost.Name = "lblVaznost";
            this.lblVaznost.Size = new System.Drawing.Size(129, 24);
            this.lblVaznost.TabIndex = 10;
            this.lblVaznost.Text = "Важност:";
            this.lblVaznost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCreditCard
            // 
            this.lblCreditCard.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCreditCard.Location = new System.Drawing.Point(276, 144);
            this.lblCreditCard.Name = "lblCreditCard";
            this.lblCreditCard.Size = new System.Drawing.Size(159, 24);
            this.lblCreditCard.TabIndex = 9;
            this.lblCreditCard.Text = "Кредитна картичка:";
            this.lblCreditCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCreditCard
            // 
            this.txtCreditCard.BackColor = System.Drawing.Color.White;
            this.txtCreditCard.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCreditCard.Location = new System.Drawing.Point(443, 144);
            this.txtCreditCard.MaxLength = 5;
            this.txtCreditCard.Name = "txtCreditCard";
            this.txtCreditCard.Size = new System.Drawing.Size(73, 23);
            this.txtCreditCard.TabIndex = 31;
            this.txtCreditCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCreditCard_KeyPress);
            // 
            // lblLicnaKarta
            // 
            this.lblLicnaKarta.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLicnaKarta.Location = new System.Drawing.Point(2, 113);
            this.lblLicnaKarta.Name = "lblLicnaKarta";
            this.lblLicnaKarta.Size = new System.Drawing.Size(109, 24);
            this.lblLicnaKarta.TabIndex = 5;
            this.lblLicnaKarta.Text = "Лична Карта:";
            this.lblLicnaKarta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLicnaKarta
            // 
            this.txtLicnaKarta.BackColor = System.Drawing.Color.White;
            this.txtLicnaKarta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLicnaKarta.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLicnaKarta.Location = new System.Drawing.Point(118, 113);
            this.txtLicnaKarta.MaxLength = 10;
            this.txtLicnaKarta.Name = "txtLicnaKarta";
            this.txtLicnaKarta.Size = new System.Drawing.Size(149, 23);
            this.txtLicnaKarta.TabIndex = 24;
            this.txtLicnaKarta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLicnaKarta_KeyPress);
            // 
            // lblAdresa
            // 
            this.lblAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAdresa.Location = new System.Drawing.Point(335, 15);
            this.lblAdresa.Name = "lblAdresa";
            this.lblAdresa.Size = new System.Drawing.Size(100, 24);
            this.lblAdresa.TabIndex = 2;
            this.lblAdresa.Text = "Адреса:";
            this.lblAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEmail.Location = new System.Drawing.Point(335, 112);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(100, 24);
            this.lblEmail.TabIndex = 8;
            this.lblEmail.Text = " e-mail:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPasos
            // 
            this.lblPasos.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPasos.Location = new System.Drawing.Point(11, 145);
            this.lblPasos.Name = "lblPasos";
            this.lblPasos.Size = new System.Drawing.Size(100, 24);
            this.lblPasos.TabIndex = 7;
            this.lblPasos.Text = "Пасош:";
            this.lblPasos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTelefon
            // 
            this.lblTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTelefon.Location = new System.Drawing.Point(11, 179);
            this.lblTelefon.Name = "lblTelefon";
            this.lblTelefon.Size = new System.Drawing.Size(100, 24);
            this.lblTelefon.TabIndex = 6;
            this.lblTelefon.Text = "Телефон:";
            this.lblTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPostenskiBroj
            // 
            this.lblPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPostenskiBroj.Location = new System.Drawing.Point(295, 79);
            this.lblPostenskiBroj.Name = "lblPostenskiBroj";
            this.lblPostenskiBroj.Size = new System.Drawing.Size(142, 24);
            this.lblPostenskiBroj.TabIndex = 4;
            this.lblPostenskiBroj.Text = "Поштенски број:";
            this.lblPostenskiBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPasos
            // 
            this.txtPasos.BackColor = System.Drawing.Color.White;
            this.txtPasos.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPasos.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPasos.Location = new System.Drawing.Point(118, 145);
            this.txtPasos.MaxLength = 15;
            this.txtPasos.Name = "txtPasos";
            this.txtPasos.Size = new System.Drawing.Size(149, 23);
            this.txtPasos.TabIndex = 25;
            this.txtPasos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPasos_KeyPress);
            // 
            // txtTelefon
            // 
            this.txtTelefon.BackColor = System.Drawing.Color.White;
            this.txtTelefon.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTelefon.Location = new System.Drawing.Point(119, 179);
            this.txtTelefon.MaxLength = 50;
            this.txtTelefon.Name = "txtTelefon";
            this.txtTelefon.Size = new System.Drawing.Size(148, 23);
            this.txtTelefon.TabIndex = 26;
            this.txtTelefon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefon_KeyPress);
            // 
            // txtPostenskiBroj
            // 
            this.txtPostenskiBroj.BackColor = System.Drawing.Color.White;
            this.txtPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPostenskiBroj.Location = new System.Drawing.Point(444, 79);
            this.txtPostenskiBroj.MaxLength = 50;
            this.txtPostenskiBroj.Name = "txtPostenskiBroj";
            this.txtPostenskiBroj.Size = new System.Drawing.Size(72, 23);
            this.txtPostenskiBroj.TabIndex = 29;
            this.txtPostenskiBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostenskiBroj_KeyPress);
            // 
            // lblMesto
            // 
            this.lblMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMesto.Location = new System.Drawing.Point(338, 47);
            this.lblMesto.Name = "lblMesto";
            this.lblMesto.Size = new System.Drawing.Size(99, 24);
            this.lblMesto.TabIndex = 3;
            this.lblMesto.Text = "Место:";
            this.lblMesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIme
            // 
            this.lblIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIme.Location = new System.Drawing.Point(11, 48);
            this.lblIme.Name = "lblIme";
            this.lblIme.Size = new System.Drawing.Size(100, 24);
            this.lblIme.TabIndex = 1;
            this.lblIme.Text = "Име :";
            this.lblIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtEmail.Location = new System.Drawing.Point(443, 112);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(170, 23);
            this.txtEmail.TabIndex = 30;
            this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmail_KeyPress);
            // 
            // txtIme
            // 
            this.txtIme.BackColor = System.Drawing.Color.White;
            this.txtIme.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtIme.Location = new System.Drawing.Point(118, 48);
            this.txtIme.MaxLength = 50;
            this.txtIme.Name = "txtIme";
            this.txtIme.Size = new System.Drawing.Size(149, 23);
            this.txtIme.TabIndex = 22;
            this.txtIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIme_KeyPress);
            this.txtIme.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIme_KeyDown);
            // 
            // txtAdresa
            // 
            this.txtAdresa.BackColor = System.Drawing.Color.White;
            this.txtAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdresa.Location = new System.Drawing.Point(443, 15);
            this.txtAdresa.MaxLength = 50;
            this.txtAdresa.Name = "txtAdresa";
            this.txtAdresa.Size = new System.Drawing.Size(149, 23);
            this.txtAdresa.TabIndex = 27;
            this.txtAdresa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdresa_KeyPress);
            // 
            // txtMesto
            // 
            this.txtMesto.BackColor = System.Drawing.Color.White;
            this.txtMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMesto.Location = new System.Drawing.Point(443, 47);
            this.txtMesto.MaxLength = 50;
            this.txtMesto.Name = "txtMesto";
            this.txtMesto.Size = new System.Drawing.Size(149, 23);
            this.txtMesto.TabIndex = 28;
            this.txtMesto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMesto_KeyPress);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new System.Drawing.Point(377, 218);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(161, 28);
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
            // ctrlallGosti
            // 
            this.ctrlallGosti.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlallGosti.Location = new System.Drawing.Point(4, 250);
            this.ctrlallGosti.Name = "ctrlallGosti";
            this.ctrlallGosti.Size = new System.Drawing.Size(618, 287);
            this.ctrlallGosti.TabIndex = 6;
            this.ctrlallGosti.SelectOneofAllGosti += new evmeTor.SelectFromAllGostiEventHandler(this.ctrlallGosti_SelectOneofAllGosti);
            this.ctrlallGosti.EscapeFromGosti += new evmeTor.EscapeFromGostiEventHandler(this.ctrlallGosti_EscapeFromGosti);
            // 
            // btnIzmeni
            // 
            this.btnIzmeni.Location = new System.Drawing.Point(299, 220);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.TabIndex = 61;
            this.btnIzmeni.Text = "Измени";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.Visible = false;
            this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(218, 220);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 60;
            this.btnDodaj.Text = "Додај";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Visible = false;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // btnVoGosti
            // 
            this.btnVoGosti.Location = new System.Drawing.Point(137, 220);
            this.btnVoGosti.Name = "btnVoGosti";
            this.btnVoGosti.Size = new System.Drawing.Size(75, 23);
            this.btnVoGosti.TabIndex = 62;
            this.btnVoGosti.Text = "Во гости";
            this.btnVoGosti.UseVisualStyleBackColor = true;
            this.btnVoGosti.Visible = false;
            this.btnVoGosti.Click += new System.EventHandler(this.btnVoGosti_Click);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(542, 220);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 63;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // pnlGostin
            // 
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnVoGosti);
            this.Controls.Add(this.btnIzmeni);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.m_grpFirmaProperties);
            this.Controls.Add(this.ctrlallGosti);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "pnlGostin";
            this.Size = new System.Drawing.Size(625, 540);
            this.m_grpFirmaProperties.ResumeLayout(false);
            this.m_grpFirmaProperties.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Multy Languages
		/// <summary>
		/// Replaces the designer captions with strings that Lang.GetString looks up by key. The
		/// space before the e-mail text and the space after the name text are added around the
		/// looked-up strings.
		/// </summary>
		void LoadControlLanguage()
		{
			lblFirmaAdresa.Text = Lang.GetString("STR_AdresaFirma");
			lblGuestNmbr.Text = Lang.GetString("STR_GostinBroj");
			lblPrezime.Text = Lang.GetString("STR_Prezime");
			lblVaznost.Text = Lang.GetString("STR_Vaznost");
			lblCreditCard.Text = Lang.GetString("CreditCard");
			lblLicnaKarta.Text = Lang.GetString("STR_LicnaKarta");
			lblAdresa.Text = Lang.GetString("korAdresa");
			lblEmail.Text = " " +Lang.GetString("korMail");
			lblPasos.Text = Lang.GetString("STR_Pasos");
			lblTelefon.Text = Lang.GetString("korTelefon");
			lblPostenskiBroj.Text = Lang.GetString("korPostBroj");
			lblMesto.Text = Lang.GetString("korMesto");
			lblIme.Text = Lang.GetString("ime") + " ";
			
			btnDodaj.Text = Lang.GetString("btnDodaj");
			btnIzmeni.Text = Lang.GetString("btnIzmeni");
			btnRecord.Text = Lang.GetString("btnSnimi");
			btnCancel.Text = Lang.GetString("btnOtkazi");
			btnIzlez.Text = Lang.GetString("btnIzlez");
			btnVoGosti.Text = Lang.GetString("STR_VoGosti");
		}
		#endregion 
		#region Search Button
		/// <summary>
		/// Builds the search menu for dropbtnSearch: four items, each wired to one of menu0_Click
		/// to menu3_Click and captioned from Lang. An exception during setup is shown in a message
		/// box instead of being thrown, so the panel's construction carries on.
		/// </summary>
		private void ButtonSearchPoFilter()
		{
			try
			{
				menuItem = new System.Windows.Forms.MenuItem[4];
				menuItem[0] = new System.Windows.Forms.MenuItem();
				menuItem[0].Click += new System.EventHandler(this.menu0_Click);
				menuItem[1] = new System.Windows.Forms.MenuItem();
				menuItem[1].Click += new System.EventHandler(this.menu1_Click);
				menuItem[2] = new System.Windows.Forms.MenuItem();
				menuItem[2].Click += new System.EventHandler(this.menu2_Click);
				menuItem[3] = new System.Windows.Forms.MenuItem();
				menuItem[3].Click += new System.EventHandler(this.menu3_Click);
				
				menuItem[0].Text = Lang.GetString("dropSite");
				menuItem[1].Text = Lang.GetString("dropPoBroj");
				menuItem[2].Text = Lang.GetString("dropPoIme");
				menuItem[3].Text = Lang.GetString("dropPoPrezime");
				
				contextMenu = new System.Windows.Forms.ContextMenu(menuItem);
				this.dropbtnSearch.ContextMenu = contextMenu;
				// Replaces image index 1, set in InitializeComponent, with index 0.
				dropbtnSearch.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Shows the whole collection again: re-initializes it, rebinds the list and returns focus
		/// to the number box so a new search term can be typed.
		/// </summary>
		private void menu0_Click(object sender, System.EventArgs e)
		{

			m_collgostin.Initialize();
			this.ctrlallGosti.Initialize(m_collgostin);
			txtGuestNmbr.Focus();
		}

		/// <summary>
		/// Searches with the text in the number box. An exact match from Findgostin is loaded into
		/// the form and focus moves on with a simulated Tab. Otherwise the collection is narrowed
		/// with FindGostinPoZnaciBroj and shown in the list. An empty box only gets focus back.
		/// </summary>
		private void menu1_Click(object sender, System.EventArgs e)
		{
			if(txtGuestNmbr.Text != "")
			{
				m_collgostin.Initialize();
				string broj = this.txtGuestNmbr.Text.Trim();

				CGostin gos = m_collgostin.Findgostin(broj);
 
			
				// A miss comes back as a record with an empty GuestID; typing "AB12" when no such
				// guest exists takes the else branch.
				if(gos.GuestID != "")
				{
					ObjectToControl(gos);
					SendKeys.Send("\t");
					return;
				}
				else
				{
					m_collgostin.FindGostinPoZnaciBroj(txtGuestNmbr.Text);
					this.ctrlallGosti.Initialize(m_collgostin);
					txtGuestNmbr.Focus();
					return;
				}

			}
			else
			{
				txtGuestNmbr.Focus();
				return;
			}

		}

		/// <summary>
		/// Same pattern as menu1_Click without the exact lookup: the number box text goes to
		/// FindGostinPoZnaciIme and the result is shown in the list.
		/// </summary>
		private void menu2_Click(object sender, System.EventArgs e)
		{
			if(txtGuestNmbr.Text != "")
			{
				m_collgostin.Initialize();
				m_collgostin.FindGostinPoZnaciIme(txtGuestNmbr.Text);
				this.ctrlallGosti.Initialize(m_collgostin);
				txtGuestNmbr.Focus();
				return;
			}
			else
			{
				txtGuestNmbr.Focus();
				return;
			}
		}

		/// <summary>
		/// Same as menu2_Click, but the typed text goes to FindGostinPoZnaciPrezime.
		/// </summary>
		private void menu3_Click(object sender, System.EventArgs e)
		{
			if(txtGuestNmbr.Text != "")
			{
				m_collgostin.Initialize();
				m_collgostin.FindGostinPoZnaciPrezime(txtGuestNmbr.Text);
				this.ctrlallGosti.Initialize(m_collgostin);
				txtGuestNmbr.Focus();
				return;
			}
			else
			{
				txtGuestNmbr.Focus();
				return;
			}

		}
		#endregion
		#region Object ControlInteracion
		/// <summary>
		/// Copies the boxes into m_Gostin and trims each value. GuestID is written only when
		/// m_GuestIDisOK is set. It then comes from the ID card box if that box is not empty,
		/// otherwise from the passport box: an empty ID card and passport "P77" give GuestID "P77".
		/// The else belongs to the inner if, so while the flag is false GuestID keeps its previous
		/// value.
		/// </summary>
		private void ControlToObject()
		{
			if (m_GuestIDisOK == true)
					if(txtLicnaKarta.Text != "")
						m_Gostin.GuestID = txtLicnaKarta.Text;
					else
						m_Gostin.GuestID = txtPasos.Text;
			m_Gostin.Ime				= txtIme.Text.Trim();
			m_Gostin.Prezime			= txtPrezime.Text.Trim();
			m_Gostin.Adresa				= txtAdresa.Text.Trim();
			m_Gostin.Mesto				= txtMesto.Text.Trim();
			m_Gostin.PostenskiBroj		= txtPostenskiBroj.Text.Trim();
			m_Gostin.BrLicnaKarta		= txtLicnaKarta.Text.Trim();
			m_Gostin.Telefon			= txtTelefon.Text.Trim();
			m_Gostin.BrPasos			= txtPasos.Text.Trim();
			m_Gostin.email				= txtEmail.Text.Trim();
			// The card number is stored only when it is non-empty, and its validity date only when
			// the masked box is filled in. Convert.ToDateTime parses with the current culture and
			// throws if the filled-in text is not a valid date.
			if (txtCreditCard.Text != "")
			{
				m_Gostin.CreditCard				= txtCreditCard.Text.Trim();
				if (txtAvCredCard.MaskCompleted)
					m_Gostin.AvalibleCreditCard		= Convert.ToDateTime(txtAvCredCard.Text.Trim());
			}
		}
		
		/// <summary>
		/// Reloads every box from m_Gostin. Each string is trimmed, and the validity date is shown
		/// with ToShortDateString, so its text follows the current culture's short date pattern.
		/// </summary>
		private void ObjectToControl()
		{
			
			this.txtGuestNmbr.Text		= m_Gostin.GuestID.ToString().Trim();
			this.txtIme.Text			= m_Gostin.Ime.Trim();
			this.txtPrezime.Text		= m_Gostin.Prezime.Trim();
			this.txtAdresa.Text			= m_Gostin.Adresa.Trim();
			this.txtMesto.Text			= m_Gostin.Mesto.Trim();
			this.txtPostenskiBroj.Text	= m_Gostin.PostenskiBroj.Trim();
			this.txtLicnaKarta.Text		= m_Gostin.BrLicnaKarta.Trim();
			this.txtTelefon.Text		= m_Gostin.Telefon.Trim();
			this.txtPasos.Text			= m_Gostin.BrPasos.Trim();
			this.txtEmail.Text			= m_Gostin.email.Trim();
			this.txtCreditCard.Text		= m_Gostin.CreditCard.Trim();
            this.txtAvCredCard.Text		= m_Gostin.AvalibleCreditCard.ToShortDateString().Trim();
		}
		/// <summary>
		/// Performs the same copy as the parameterless overload, but from a given record such as a
		/// search result; m_Gostin itself is left unchanged.
		/// </summary>
		private void ObjectToControl(CGostin kor)
		{
			
			this.txtGuestNmbr.Text		= kor.GuestID.ToString().Trim();
			this.txtIme.Text			= kor.Ime.Trim();
			this.txtPrezime.Text		= kor.Prezime.Trim();
			this.txtAdresa.Text			= kor.Adresa.Trim();
			this.txtMesto.Text			= kor.Mesto.Trim();
			this.txtPostenskiBroj.Text	= kor.PostenskiBroj.Trim();
			this.txtLicnaKarta.Text		= kor.BrLicnaKarta.Trim();
			this.txtTelefon.Text		= kor.Telefon.Trim();
			this.txtPasos.Text			= kor.BrPasos.Trim();
			this.txtEmail.Text			= kor.email.Trim();
			this.txtCreditCard.Text		= kor.CreditCard.Trim();
			this.txtAvCredCard.Text		= kor.AvalibleCreditCard.ToShortDateString().Trim();
		}
		#endregion
		
		/// <summary>
		/// Returns the panel to entering a new guest. It clears the ID gate, resets m_Gostin with
		/// New and shows it, then unlocks the form and the number box and focuses the number box.
		/// Dodaj and Izmeni are disabled and VoGosti is enabled. The Escape handlers of the form's
		/// entry boxes other than the number box, btnCancel, btnDodaj and Escape from the list all
		/// end here.
		/// </summary>
		private void NewGostin()
		{
			m_GuestIDisOK = false;
			this.m_Gostin.New();
			ObjectToControl();
			this.m_grpFirmaProperties.Enabled = true;
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled = false;
			this.btnVoGosti.Enabled = true;

			txtGuestNmbr.Enabled = true;
			txtGuestNmbr.Focus();
		}
		
		/// <summary>
		/// Prepares a loaded guest for changes. The number box is disabled so the identifying
		/// number stays as loaded, while the rest of the form is unlocked and focus goes to the
		/// name box.
		/// </summary>
		private void Edit()
		{
			txtGuestNmbr.Enabled = false;
			this.m_grpFirmaProperties.Enabled = true;
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled = false;
			this.btnVoGosti.Enabled = true;
			txtIme.Focus();
		}
		
		/// <summary>
		/// Returns true only when m_Gostin.Save reports success. After copying the boxes into
		/// m_Gostin, it looks up GuestID through CVratiGostin. A null result, or a record with an
		/// empty GuestID, means the ID is free and the guest is saved at once. A found record
		/// raises the frmOtkazi dialog, and the save goes ahead only if its event set DaNe to true.
		/// </summary>
		private bool Save()
		{
			bool result = false;
			ControlToObject();
			CVratiGostin kor = new CVratiGostin();
			CGostin kor1 = kor.FindGostin(m_Gostin.GuestID);
			if (kor1 != null)
			{
				if (kor1.GuestID == "")
				{
					if (this.m_Gostin.Save() == true)
						{
							this.m_grpFirmaProperties.Enabled = true;
							result = true;
						}
				}
				else
				{
					m_frmDaNe = new frmOtkazi(Lang.GetString("STR_PostoiGostinSoBroj") +"\n"+Lang.GetString("btnSnimi"));
					// The dialog gives its answer through this event rather than a DialogResult;
					// the handler stores it in DaNe, which is read right after ShowDialog returns.
					m_frmDaNe.OtkaziRezervacija += new OtkaziRezervacijaEventHandler(m_frmDaNe_OtkaziRezervacija);
					m_frmDaNe.MaximumSize = new Size(220, 100);
					m_frmDaNe.MinimumSize = new Size(220, 100);
								
					m_frmDaNe.StartPosition = FormStartPosition.CenterParent;
					m_frmDaNe.ShowDialog();
					if (DaNe == true)
					{

						if (this.m_Gostin.Save() == true)
						{
							this.m_grpFirmaProperties.Enabled = true;
							result = true;
						}
					}
				}
			}
			else
			{
				if (this.m_Gostin.Save() == true)
					{
						this.m_grpFirmaProperties.Enabled = true;
						result = true;
					}
			}
			return result;
		}

		private void m_frmDaNe_OtkaziRezervacija(object source, OtkaziRezervacijaEventArgs arg)
		{
			DaNe = arg.OtkaziDaNe;

		}

		/// <summary>
		/// Requires a name, a surname, and at least one of ID card or passport, and sets
		/// m_GuestIDisOK to the same outcome so that a later ControlToObject may derive GuestID. It
		/// compares untrimmed text, unlike the name and surname Enter handlers.
		/// </summary>
		private bool ProveriPodatoci()
		{
			bool ProvPodatoci = true;
			m_GuestIDisOK = true;
			if((txtIme.Text == "")||
				(txtPrezime.Text == "")||
				((txtLicnaKarta.Text == "")&&(txtPasos.Text == "")))
			{
				ProvPodatoci = false;
				m_GuestIDisOK = false;
			}
			return ProvPodatoci;
		}
		
		/// <summary>
		/// Puts the boxes back to the values held in m_Gostin and locks the form, leaving Dodaj
		/// enabled to start a new entry.
		/// </summary>
		private void Cancel()
		{
			ObjectToControl();
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = false;
			m_grpFirmaProperties.Enabled = false;
		}

		/// <summary>
		/// Returns true in every case; no check is made.
		/// </summary>
		private bool txtKomintent_Validate()
		{
			bool retVal=true;
			
			return retVal;
		}
		#region Key Press Events

		/// <summary>
		/// Enter on an empty box just moves on. Otherwise the collection is re-initialized and an
		/// exact Findgostin match, if any, is loaded before moving on. Escape here, unlike the
		/// other boxes, raises CloseFrm so the parent can close the panel; it does nothing if no
		/// handler is attached.
		/// </summary>
		private void txtGuestNmbr_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar) 
			{
				case (char)13:
					if(txtGuestNmbr.Text.Trim() == "")
					{
						// SendKeys.Send with a tab character simulates pressing Tab, so focus
						// moves to the next control in tab order.
						SendKeys.Send("\t");
						return;
					}
					m_collgostin.Initialize();
					string broj = this.txtGuestNmbr.Text.Trim();
					CGostin gos = m_collgostin.Findgostin(broj);
					if(gos.GuestID != "")
					{
						ObjectToControl(gos);
					}
					SendKeys.Send("\t");
					break;
				case (char)27:
					if(CloseFrm != null)
					   CloseFrm(this,null);
					return;
			}
			
		}
		
		
		/// <summary>
		/// Enter moves on only when the name still has text after trimming, so Enter cannot skip an
		/// empty name; Escape starts a new guest.
		/// </summary>
		private void txtIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool ProvPodatoci = true;

			switch(e.KeyChar)
			{
				case (char)13:
					if (txtIme.Text.Trim() == "")
					{
						ProvPodatoci = false;
					}
					if (ProvPodatoci == true)
					{
						SendKeys.Send("\t");
					}
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		/// <summary>
		/// Applies the same rule as the name box, to the surname.
		/// </summary>
		private void txtPrezime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool ProvPodatoci = true;
			switch(e.KeyChar)
			{
				case (char)13:
					if (txtPrezime.Text.Trim() == "")
					{
						ProvPodatoci = false;
					}
					if (ProvPodatoci == true)
					{
						SendKeys.Send("\t");
					}
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		/// <summary>
		/// Optional field: Enter always moves on, and Escape starts a new guest.
		/// </summary>
		private void txtAdresa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					SendKeys.Send("\t");
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		private void txtMesto_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					SendKeys.Send("\t");
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		private void txtPostenskiBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					SendKeys.Send("\t");
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		/// <summary>
		/// Enter moves on even when this box is empty; the requirement for an ID card or passport
		/// is enforced later in the passport box.
		/// </summary>
		private void txtLicnaKarta_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					SendKeys.Send("\t");
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		private void txtTelefon_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					SendKeys.Send("\t");
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		/// <summary>
		/// Enter requires an ID card or passport number, because one of them becomes GuestID in
		/// ControlToObject. Without either, a message is shown and focus returns to the ID card
		/// box. When the check passes, m_GuestIDisOK is set.
		/// </summary>
		private void txtPasos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool ProvPodatoci = true;
			switch(e.KeyChar)
			{
				case (char)13:
					if ((txtLicnaKarta.Text == "")&&(txtPasos.Text == ""))
					{
						MessageBox.Show(Lang.GetString("STR_BrojLKORBrojPass"));
						ProvPodatoci = false;
						txtLicnaKarta.Focus();
					}
					if (ProvPodatoci == true)
					{
						SendKeys.Send("\t");
						m_GuestIDisOK = true;
					}
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		private void txtEmail_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					SendKeys.Send("\t");
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		/// <summary>
		/// Enter with a card number moves on to its validity date. With no card, entry ends here:
		/// if ProveriPodatoci passes, focus goes to btnRecord and the form is locked; otherwise the
		/// incomplete-data message is shown.
		/// </summary>
		private void txtCreditCard_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		

			switch(e.KeyChar)
			{
				case (char)13:
					if (txtCreditCard.Text != "")
					{
						SendKeys.Send("\t");
					}
					else
					{
						if(ProveriPodatoci() == true)
						{
							// btnRecord sits in panelButtons, outside the group being disabled, so
							// it keeps focus and stays clickable.
							btnRecord.Focus();
							this.m_grpFirmaProperties.Enabled = false;
						}
					else
					{
						MessageBox.Show(Lang.GetString("messUncompletedData"));
					}
					}
					
					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		/// <summary>
		/// Enter first parses the masked text with Convert.ToDateTime in the current culture. An
		/// unfinished mask or an impossible day or month throws, which shows the wrong-date message
		/// and keeps focus in the box. A valid date leads to the same completion check as an empty
		/// card number.
		/// </summary>
		private void txtAvCreditCard_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:
					try
					{
						DateTime datum = Convert.ToDateTime(txtAvCredCard.Text);

						if(ProveriPodatoci() == true)
						{
							btnRecord.Focus();
							this.m_grpFirmaProperties.Enabled = false;
						}
					else
					{
						MessageBox.Show(Lang.GetString("messUncompletedData"));
					}
					}
					catch (Exception)
					{
						MessageBox.Show(Lang.GetString("wrongDateFormat"));
						txtAvCredCard.Focus();
					}

					break;
				case (char)27:
					NewGostin();
					break;
			}
		}

		private void txtGuestNmbr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		#endregion
		/// <summary>
		/// Switches from the form to the list: focus goes to the list view, the form is locked,
		/// Dodaj and Izmeni become available, and VoGosti itself is disabled.
		/// </summary>
		private void VoGosti()
		{
			this.ctrlallGosti.lstViewAllGosti.Focus();
			this.m_grpFirmaProperties.Enabled = false;
			this.btnDodaj.Enabled = true;
			this.btnIzmeni.Enabled = true;
			this.btnVoGosti.Enabled = false;
		}
		private void txtIme_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		#region ButtonClickEvents

		/// <summary>
		/// Validates, saves, then refreshes. On success the collection is re-initialized and the
		/// list rebound so the saved guest appears, and the form resets to a new guest. On a failed
		/// save or incomplete data the form is unlocked again, because the Enter handlers may have
		/// locked it, and focus goes to the name box.
		/// </summary>
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			if(ProveriPodatoci() == true)
			{
				if (Save() == true)
				{
					m_collgostin.Initialize();
					ctrlallGosti.Initialize(m_collgostin);
					NewGostin();
				}
				else
				{
					this.m_grpFirmaProperties.Enabled = true;
					txtIme.Focus();
					MessageBox.Show(Lang.GetString("STR_NeuspesnoSnimanje"));
				}
			}
			else
			{
				MessageBox.Show(Lang.GetString("messUncompletedData"));
				this.m_grpFirmaProperties.Enabled = true;
				txtIme.Focus();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.NewGostin();
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			this.NewGostin();
		}

		/// <summary>
		/// Leaves the loading of the chosen guest to ctrlallGosti.OnSelectOneOffAllGosti and only
		/// re-enables btnVoGosti.
		/// </summary>
		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
		
			ctrlallGosti.OnSelectOneOffAllGosti();
			btnVoGosti.Enabled = true;
		}

		private void btnVoGosti_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Raises CloseFrm with no event data, and only when a parent has subscribed.
		/// </summary>
		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			if(CloseFrm != null)
				CloseFrm(this,null);
		}
		
		#endregion

		/// <summary>
		/// Loads the guest reported by the list. The full record is read by number through
		/// CVratiGostin and shown in the boxes, and the ID gate is set so ControlToObject derives
		/// GuestID again on save. Edit then locks the number box.
		/// </summary>
		private void ctrlallGosti_SelectOneofAllGosti(object sender, SelectFromAllGostiEventArgs arg)
		{
			CVratiGostin kor = new CVratiGostin();
			CGostin kor1 = kor.FindGostin(arg.GuestNumber);
			ObjectToControl(kor1);
			m_GuestIDisOK = true;
			Edit();
		}

		/// <summary>
		/// Escape in the list returns the panel to entering a new guest.
		/// </summary>
		private void ctrlallGosti_EscapeFromGosti(object sender, EscapeFromGostiEventArgs arg)
		{
			this.NewGostin();
		}





	}
}
