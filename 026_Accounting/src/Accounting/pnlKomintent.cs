/*
 * Provides a WinForms control for entering and editing a single business partner record. The text
 * boxes are copied to and from one IKomintent held in m_Komintent, and that object's Save persists
 * the record. A shared CColKomintent collection feeds a list control (ctrlAllKom) hosted in a
 * hidden panel over the form: each lookup fills the collection, reinitializes the list and shows
 * the panel, and the list's events either load the chosen partner into the fields or reset the
 * form. Keyboard handlers drive the flow: Enter usually moves focus with a simulated Tab, and Esc
 * either resets through New or returns focus to the name box. Captions are replaced by Lang
 * lookups at construction, and focus changes on the code box raise a status-bar event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.Controls;
using System.Xml.Serialization;
using ZalmeDor.Services;
using System.Xml.Schema; 
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	public class pnlKomintent : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The record being edited: ControlToObject writes into it, the parameterless
		/// ObjectToControl reads from it, and New resets it.
		/// </summary>
		private IKomintent m_Komintent;
		private System.Windows.Forms.Label lblFirmaAdresa;
		private System.Windows.Forms.GroupBox m_grpFirmaProperties;
		/// <summary>
		/// Raised with null event args by the exit button and by Esc on an empty code box.
		/// </summary>
		public event CloseFrmKomEventHandler CloseFrm;
		private System.Windows.Forms.Label lblAdresa;
		private System.Windows.Forms.Label lblDistributer;
		private System.Windows.Forms.Label lblOdZemjata;
		private System.Windows.Forms.Label lblKontakt;
		private System.Windows.Forms.Label lblTelefax;
		private System.Windows.Forms.Label lblTelefon;
		private System.Windows.Forms.Label lblDepBanka;
		private System.Windows.Forms.Label lblPostenskiBroj;
		private System.Windows.Forms.Label lblFirmaSifra;
		private System.Windows.Forms.Label lblFirmaMesto;
		private System.Windows.Forms.Label lblFirmaIme;
		private System.Windows.Forms.Label lblZiroSmetka;
		private txtControl txtDistributer;
		private txtControl txtTelefax;
		private txtControl txtTelefon;
		private txtControl txtDeponentnaBanka;
		private txtControl txtPostenskiBroj;
		private txtControl txtFirmaSifra;
		private txtControl txtKontakt;
		private txtControl txtIme;
		private txtControl txtAdresa;
		private txtControl txtMesto;
		private txtControl txtOdZemjata;
		private txtControl txtZiroSmetka;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		public ctrlAllKOmintenti ctrlAllKom;
		/// <summary>
		/// Shared by every lookup: each search reloads or narrows it and then reinitializes
		/// ctrlAllKom from it, so the list shows whatever the last call left in it.
		/// </summary>
		private CColKomintent colKomintent;
		private System.Windows.Forms.Panel pnlAddCtrl;
		private System.Windows.Forms.Label lblOznaka;
		private txtControl txtOznaka;
		private System.Windows.Forms.Button btnIzlez;
		private evveVio.Controls.DropDownButton dropBtnKomitent;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenuKomitent;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Label lblDrzava;
		private txtControl txtDrzava;
		/// <summary>
		/// The three entries of the drop-down search button, built in ButtonSearchPoFilterKomitent.
		/// </summary>
		private System.Windows.Forms.MenuItem[] menuItemKomitent;
		public event StatusBarKomitentInfEventHandler onStatusBarInformacija;

		public pnlKomintent()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must exist before ObjectToControl runs below, because that method reads every field
			// of it.
			m_Komintent=new CKomintent();

			//poziv tuka nagore za da se izvrsi konstruktor i da se instancira klasa
			colKomintent=new CColKomintent();
			// The collection is loaded before the list is initialized from it, so the list starts
			// with the full set.
			colKomintent.Initialize();

			ctrlAllKom=new ctrlAllKOmintenti();

			ctrlAllKom.Initialize(colKomintent);

			// The designer creates the group box disabled; enabling it here makes the fields
			// editable from the start.
			m_grpFirmaProperties.Enabled=true;
			txtFirmaSifra.Focus();

			// Sprati hendler za da odi u firma od site komintenti i da izlegne txt search na svi komintenti
			ctrlAllKom.MoveInAll +=new MoveInAllKomintentiEventHandler(ctrlAllKom_MoveInAll);

			ctrlAllKom.SelectOneOffAllKomintenti+=new SelectFromAllKomintentiEventHandler(ctrlAllKom_SelectOneOffAllKomintenti);

			ctrlAllKom.NewKomintent +=new NewKomintentEventHandler(ctrlAllKom_NewKomintent);

			ctrlAllKom.EscapeFromKomintenti +=new EscapeFromKomintentiEventHandler(ctrlAllKom_EscapeFromKomintenti);


			// The list lives inside this panel, so showing or hiding the panel shows or hides the
			// list; it stays hidden until a search is made.
			pnlAddCtrl.Visible=false; 
			pnlAddCtrl.Controls.Add(ctrlAllKom);

			// Menu, field values and captions are set after the list is wired, each depending only
			// on objects created above.
			ButtonSearchPoFilterKomitent();
			ObjectToControl();
			LoadControlLanguage();

			// za status bar
			this.txtFirmaSifra.GotFocus +=new EventHandler(txtFirmaSifra_GotFocus);
			this.txtFirmaSifra.LostFocus +=new EventHandler(txtFirmaSifra_LostFocus);

		}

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlKomintent));
			this.lblFirmaAdresa = new System.Windows.Forms.Label();
			this.m_grpFirmaProperties = new System.Windows.Forms.GroupBox();
			this.lblDrzava = new System.Windows.Forms.Label();
			this.txtDrzava = new Accounting.txtControl();
			this.btnNew = new System.Windows.Forms.Button();
			this.dropBtnKomitent = new evveVio.Controls.DropDownButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.lblOznaka = new System.Windows.Forms.Label();
			this.txtOznaka = new Accounting.txtControl();
			this.txtOdZemjata = new Accounting.txtControl();
			this.lblZiroSmetka = new System.Windows.Forms.Label();
			this.txtZiroSmetka = new Accounting.txtControl();
			this.lblAdresa = new System.Windows.Forms.Label();
			this.lblDistributer = new System.Windows.Forms.Label();
			this.lblOdZemjata = new System.Windows.Forms.Label();
			this.lblKontakt = new System.Windows.Forms.Label();
			this.lblTelefax = new System.Windows.Forms.Label();
			this.lblTelefon = new System.Windows.Forms.Label();
			this.lblDepBanka = new System.Windows.Forms.Label();
			this.lblPostenskiBroj = new System.Windows.Forms.Label();
			this.txtDistributer = new Accounting.txtControl();
			this.txtTelefax = new Accounting.txtControl();
			this.txtTelefon = new Accounting.txtControl();
			this.txtDeponentnaBanka = new Accounting.txtControl();
			this.txtPostenskiBroj = new Accounting.txtControl();
			this.lblFirmaSifra = new System.Windows.Forms.Label();
			this.txtFirmaSifra = new Accounting.txtControl();
			this.lblFirmaMesto = new System.Windows.Forms.Label();
			this.lblFirmaIme = new System.Windows.Forms.Label();
			this.txtKontakt = new Accounting.txtControl();
			this.txtIme = new Accounting.txtControl();
			this.txtAdresa = new Accounting.txtControl();
			this.txtMesto = new Accounting.txtControl();
			this.pnlAddCtrl = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpFirmaProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFirmaAdresa
			// 
			this.lblFirmaAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaAdresa.Location = new System.Drawing.Point(16, 120);
			this.lblFirmaAdresa.Name = "lblFirmaAdresa";
			this.lblFirmaAdresa.Size = new System.Drawing.Size(208, 24);
			this.lblFirmaAdresa.TabIndex = 6;
			this.lblFirmaAdresa.Text = "Адреса на фирмата:";
			this.lblFirmaAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_grpFirmaProperties
			// 
			this.m_grpFirmaProperties.Controls.Add(this.lblDrzava);
			this.m_grpFirmaProperties.Controls.Add(this.txtDrzava);
			this.m_grpFirmaProperties.Controls.Add(this.btnNew);
			this.m_grpFirmaProperties.Controls.Add(this.dropBtnKomitent);
			this.m_grpFirmaProperties.Controls.Add(this.lblOznaka);
			this.m_grpFirmaProperties.Controls.Add(this.txtOznaka);
			this.m_grpFirmaProperties.Controls.Add(this.txtOdZemjata);
			this.m_grpFirmaProperties.Controls.Add(this.lblZiroSmetka);
			this.m_grpFirmaProperties.Controls.Add(this.txtZiroSmetka);
			this.m_grpFirmaProperties.Controls.Add(this.lblAdresa);
			this.m_grpFirmaProperties.Controls.Add(this.lblDistributer);
			this.m_grpFirmaProperties.Controls.Add(this.lblOdZemjata);
			this.m_grpFirmaProperties.Controls.Add(this.lblKontakt);
			this.m_grpFirmaProperties.Controls.Add(this.lblTelefax);
			this.m_grpFirmaProperties.Controls.Add(this.lblTelefon);
			this.m_grpFirmaProperties.Controls.Add(this.lblDepBanka);
			this.m_grpFirmaProperties.Controls.Add(this.lblPostenskiBroj);
			this.m_grpFirmaProperties.Controls.Add(this.txtDistributer);
			this.m_grpFirmaProperties.Controls.Add(this.txtTelefax);
			this.m_grpFirmaProperties.Controls.Add(this.txtTelefon);
			this.m_grpFirmaProperties.Controls.Add(this.txtDeponentnaBanka);
			this.m_grpFirmaProperties.Controls.Add(this.txtPostenskiBroj);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaSifra);
			this.m_grpFirmaProperties.Controls.Add(this.txtFirmaSifra);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaMesto);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaIme);
			this.m_grpFirmaProperties.Controls.Add(this.txtKontakt);
			this.m_grpFirmaProperties.Controls.Add(this.txtIme);
			this.m_grpFirmaProperties.Controls.Add(this.txtAdresa);
			this.m_grpFirmaProperties.Controls.Add(this.txtMesto);
			this.m_grpFirmaProperties.Enabled = false;
			this.m_grpFirmaProperties.Location = new System.Drawing.Point(0, 0);
			this.m_grpFirmaProperties.Name = "m_grpFirmaProperties";
			this.m_grpFirmaProperties.Size = new System.Drawing.Size(640, 400);
			this.m_grpFirmaProperties.TabIndex = 0;
			this.m_grpFirmaProperties.TabStop = false;
			// 
			// lblDrzava
			// 
			this.lblDrzava.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDrzava.Location = new System.Drawing.Point(16, 165);
			this.lblDrzava.Name = "lblDrzava";
			this.lblDrzava.Size = new System.Drawing.Size(208, 24);
			this.lblDrzava.TabIndex = 64;
			this.lblDrzava.Text = "Држава:";
			this.lblDrzava.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDrzava
			// 
			this.txtDrzava.BackColor = System.Drawing.Color.White;
			this.txtDrzava.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDrzava.Location = new System.Drawing.Point(232, 165);
			this.txtDrzava.MaxLength = 100;
			this.txtDrzava.Name = "txtDrzava";
			this.txtDrzava.Size = new System.Drawing.Size(400, 23);
			this.txtDrzava.TabIndex = 7;
			this.txtDrzava.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDrzava_KeyPress);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(344, 24);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 23);
			this.btnNew.TabIndex = 62;
			this.btnNew.TabStop = false;
			this.btnNew.Text = "нов";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// dropBtnKomitent
			// 
			this.dropBtnKomitent.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnKomitent.Image")));
			this.dropBtnKomitent.ImageIndex = 0;
			this.dropBtnKomitent.ImageList = this.imageListIcons;
			this.dropBtnKomitent.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnKomitent.Location = new System.Drawing.Point(306, 24);
			this.dropBtnKomitent.Name = "dropBtnKomitent";
			this.dropBtnKomitent.Size = new System.Drawing.Size(36, 23);
			this.dropBtnKomitent.TabIndex = 61;
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
			// 
			// lblOznaka
			// 
			this.lblOznaka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblOznaka.Location = new System.Drawing.Point(377, 24);
			this.lblOznaka.Name = "lblOznaka";
			this.lblOznaka.Size = new System.Drawing.Size(89, 24);
			this.lblOznaka.TabIndex = 60;
			this.lblOznaka.Text = "Ознака:";
			this.lblOznaka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOznaka
			// 
			this.txtOznaka.BackColor = System.Drawing.Color.White;
			this.txtOznaka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOznaka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOznaka.Location = new System.Drawing.Point(474, 24);
			this.txtOznaka.MaxLength = 10;
			this.txtOznaka.Name = "txtOznaka";
			this.txtOznaka.Size = new System.Drawing.Size(158, 23);
			this.txtOznaka.TabIndex = 2;
			this.txtOznaka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOznaka_KeyPress);
			// 
			// txtOdZemjata
			// 
			this.txtOdZemjata.BackColor = System.Drawing.Color.White;
			this.txtOdZemjata.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOdZemjata.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOdZemjata.Location = new System.Drawing.Point(232, 332);
			this.txtOdZemjata.MaxLength = 1;
			this.txtOdZemjata.Name = "txtOdZemjata";
			this.txtOdZemjata.Size = new System.Drawing.Size(72, 23);
			this.txtOdZemjata.TabIndex = 13;
			this.txtOdZemjata.Leave += new System.EventHandler(this.txtOdZemjata_Leave);
			this.txtOdZemjata.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOdZemjata_KeyPress);
			// 
			// lblZiroSmetka
			// 
			this.lblZiroSmetka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblZiroSmetka.Location = new System.Drawing.Point(18, 192);
			this.lblZiroSmetka.Name = "lblZiroSmetka";
			this.lblZiroSmetka.Size = new System.Drawing.Size(208, 24);
			this.lblZiroSmetka.TabIndex = 56;
			this.lblZiroSmetka.Text = "Жиро сметка:";
			this.lblZiroSmetka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtZiroSmetka
			// 
			this.txtZiroSmetka.BackColor = System.Drawing.Color.White;
			this.txtZiroSmetka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtZiroSmetka.Location = new System.Drawing.Point(232, 192);
			this.txtZiroSmetka.MaxLength = 50;
			this.txtZiroSmetka.Name = "txtZiroSmetka";
			this.txtZiroSmetka.Size = new System.Drawing.Size(400, 23);
			this.txtZiroSmetka.TabIndex = 8;
			this.txtZiroSmetka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZiroSmetka_KeyPress);
			// 
			// lblAdresa
			// 
			this.lblAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblAdresa.Location = new System.Drawing.Point(40, 80);
			this.lblAdresa.Name = "lblAdresa";
			this.lblAdresa.Size = new System.Drawing.Size(184, 24);
			this.lblAdresa.TabIndex = 54;
			this.lblAdresa.Text = "Адреса:";
			this.lblAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDistributer
			// 
			this.lblDistributer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDistributer.Location = new System.Drawing.Point(16, 360);
			this.lblDistributer.Name = "lblDistributer";
			this.lblDistributer.Size = new System.Drawing.Size(208, 24);
			this.lblDistributer.TabIndex = 53;
			this.lblDistributer.Text = "Дистрибутер:";
			this.lblDistributer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOdZemjata
			// 
			this.lblOdZemjata.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblOdZemjata.Location = new System.Drawing.Point(16, 332);
			this.lblOdZemjata.Name = "lblOdZemjata";
			this.lblOdZemjata.Size = new System.Drawing.Size(208, 24);
			this.lblOdZemjata.TabIndex = 52;
			this.lblOdZemjata.Text = "Фирма од земјата?:";
			this.lblOdZemjata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKontakt
			// 
			this.lblKontakt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblKontakt.Location = new System.Drawing.Point(16, 304);
			this.lblKontakt.Name = "lblKontakt";
			this.lblKontakt.Size = new System.Drawing.Size(208, 24);
			this.lblKontakt.TabIndex = 51;
			this.lblKontakt.Text = "Контакт:";
			this.lblKontakt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTelefax
			// 
			this.lblTelefax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTelefax.Location = new System.Drawing.Point(16, 276);
			this.lblTelefax.Name = "lblTelefax";
			this.lblTelefax.Size = new System.Drawing.Size(208, 24);
			this.lblTelefax.TabIndex = 50;
			this.lblTelefax.Text = "Телефакс:";
			this.lblTelefax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTelefon
			// 
			this.lblTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTelefon.Location = new System.Drawing.Point(16, 248);
			this.lblTelefon.Name = "lblTelefon";
			this.lblTelefon.Size = new System.Drawing.Size(208, 24);
			this.lblTelefon.TabIndex = 49;
			this.lblTelefon.Text = "Телефон:";
			this.lblTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDepBanka
			// 
			this.lblDepBanka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDepBanka.Location = new System.Drawing.Point(16, 220);
			this.lblDepBanka.Name = "lblDepBanka";
			this.lblDepBanka.Size = new System.Drawing.Size(208, 24);
			this.lblDepBanka.TabIndex = 48;
			this.lblDepBanka.Text = "Депонентна банка:";
			this.lblDepBanka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPostenskiBroj
			// 
			this.lblPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPostenskiBroj.Location = new System.Drawing.Point(16, 136);
			this.lblPostenskiBroj.Name = "lblPostenskiBroj";
			this.lblPostenskiBroj.Size = new System.Drawing.Size(208, 24);
			this.lblPostenskiBroj.TabIndex = 47;
			this.lblPostenskiBroj.Text = "Поштенски број:";
			this.lblPostenskiBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDistributer
			// 
			this.txtDistributer.BackColor = System.Drawing.Color.White;
			this.txtDistributer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDistributer.Location = new System.Drawing.Point(232, 360);
			this.txtDistributer.MaxLength = 5;
			this.txtDistributer.Name = "txtDistributer";
			this.txtDistributer.Size = new System.Drawing.Size(72, 23);
			this.txtDistributer.TabIndex = 14;
			this.txtDistributer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDistributer_KeyPress);
			// 
			// txtTelefax
			// 
			this.txtTelefax.BackColor = System.Drawing.Color.White;
			this.txtTelefax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTelefax.Location = new System.Drawing.Point(232, 276);
			this.txtTelefax.MaxLength = 50;
			this.txtTelefax.Name = "txtTelefax";
			this.txtTelefax.Size = new System.Drawing.Size(400, 23);
			this.txtTelefax.TabIndex = 11;
			this.txtTelefax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefax_KeyPress);
			// 
			// txtTelefon
			// 
			this.txtTelefon.BackColor = System.Drawing.Color.White;
			this.txtTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTelefon.Location = new System.Drawing.Point(232, 248);
			this.txtTelefon.MaxLength = 50;
			this.txtTelefon.Name = "txtTelefon";
			this.txtTelefon.Size = new System.Drawing.Size(400, 23);
			this.txtTelefon.TabIndex = 10;
			this.txtTelefon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefon_KeyPress);
			// 
			// txtDeponentnaBanka
			// 
			this.txtDeponentnaBanka.BackColor = System.Drawing.Color.White;
			this.txtDeponentnaBanka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDeponentnaBanka.Location = new System.Drawing.Point(232, 220);
			this.txtDeponentnaBanka.MaxLength = 50;
			this.txtDeponentnaBanka.Name = "txtDeponentnaBanka";
			this.txtDeponentnaBanka.Size = new System.Drawing.Size(400, 23);
			this.txtDeponentnaBanka.TabIndex = 9;
			this.txtDeponentnaBanka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeponentnaBanka_KeyPress);
			// 
			// txtPostenskiBroj
			// 
			this.txtPostenskiBroj.BackColor = System.Drawing.Color.White;
			this.txtPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtPostenskiBroj.Location = new System.Drawing.Point(232, 136);
			this.txtPostenskiBroj.MaxLength = 25;
			this.txtPostenskiBroj.Name = "txtPostenskiBroj";
			this.txtPostenskiBroj.Size = new System.Drawing.Size(72, 23);
			this.txtPostenskiBroj.TabIndex = 6;
			this.txtPostenskiBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostenskiBroj_KeyPress);
			// 
			// lblFirmaSifra
			// 
			this.lblFirmaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaSifra.Location = new System.Drawing.Point(8, 24);
			this.lblFirmaSifra.Name = "lblFirmaSifra";
			this.lblFirmaSifra.Size = new System.Drawing.Size(216, 24);
			this.lblFirmaSifra.TabIndex = 39;
			this.lblFirmaSifra.Text = "Шифра на фирмата:";
			this.lblFirmaSifra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFirmaSifra
			// 
			this.txtFirmaSifra.BackColor = System.Drawing.Color.White;
			this.txtFirmaSifra.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtFirmaSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtFirmaSifra.Location = new System.Drawing.Point(232, 24);
			this.txtFirmaSifra.MaxLength = 5;
			this.txtFirmaSifra.Name = "txtFirmaSifra";
			this.txtFirmaSifra.Size = new System.Drawing.Size(72, 23);
			this.txtFirmaSifra.TabIndex = 1;
			this.txtFirmaSifra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmaSifra_KeyPress);
			this.txtFirmaSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFirmaSifra_KeyDown);
			// 
			// lblFirmaMesto
			// 
			this.lblFirmaMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaMesto.Location = new System.Drawing.Point(16, 107);
			this.lblFirmaMesto.Name = "lblFirmaMesto";
			this.lblFirmaMesto.Size = new System.Drawing.Size(208, 24);
			this.lblFirmaMesto.TabIndex = 38;
			this.lblFirmaMesto.Text = "Место на фирмата:";
			this.lblFirmaMesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFirmaIme
			// 
			this.lblFirmaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaIme.Location = new System.Drawing.Point(40, 52);
			this.lblFirmaIme.Name = "lblFirmaIme";
			this.lblFirmaIme.Size = new System.Drawing.Size(184, 24);
			this.lblFirmaIme.TabIndex = 37;
			this.lblFirmaIme.Text = "Име на фирмата:";
			this.lblFirmaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtKontakt
			// 
			this.txtKontakt.BackColor = System.Drawing.Color.White;
			this.txtKontakt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtKontakt.Location = new System.Drawing.Point(232, 304);
			this.txtKontakt.MaxLength = 50;
			this.txtKontakt.Name = "txtKontakt";
			this.txtKontakt.Size = new System.Drawing.Size(400, 23);
			this.txtKontakt.TabIndex = 12;
			this.txtKontakt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKontakt_KeyPress);
			// 
			// txtIme
			// 
			this.txtIme.BackColor = System.Drawing.Color.White;
			this.txtIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtIme.Location = new System.Drawing.Point(232, 52);
			this.txtIme.MaxLength = 50;
			this.txtIme.Name = "txtIme";
			this.txtIme.Size = new System.Drawing.Size(400, 23);
			this.txtIme.TabIndex = 3;
			this.txtIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIme_KeyPress);
			// 
			// txtAdresa
			// 
			this.txtAdresa.BackColor = System.Drawing.Color.White;
			this.txtAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtAdresa.Location = new System.Drawing.Point(232, 80);
			this.txtAdresa.MaxLength = 50;
			this.txtAdresa.Name = "txtAdresa";
			this.txtAdresa.Size = new System.Drawing.Size(400, 23);
			this.txtAdresa.TabIndex = 4;
			this.txtAdresa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdresa_KeyPress);
			// 
			// txtMesto
			// 
			this.txtMesto.BackColor = System.Drawing.Color.White;
			this.txtMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtMesto.Location = new System.Drawing.Point(232, 107);
			this.txtMesto.MaxLength = 25;
			this.txtMesto.Name = "txtMesto";
			this.txtMesto.Size = new System.Drawing.Size(400, 23);
			this.txtMesto.TabIndex = 5;
			this.txtMesto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMesto_KeyPress);
			// 
			// pnlAddCtrl
			// 
			this.pnlAddCtrl.Location = new System.Drawing.Point(225, 15);
			this.pnlAddCtrl.Name = "pnlAddCtrl";
			this.pnlAddCtrl.Size = new System.Drawing.Size(320, 378);
			this.pnlAddCtrl.TabIndex = 58;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Location = new System.Drawing.Point(392, 406);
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
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(557, 408);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 51;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			this.btnIzlez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzlez_KeyPress);
			// 
			// pnlKomintent
			// 
			this.Controls.Add(this.pnlAddCtrl);
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpFirmaProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlKomintent";
			this.Size = new System.Drawing.Size(644, 440);
			this.m_grpFirmaProperties.ResumeLayout(false);
			this.m_grpFirmaProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Builds the drop-down button's context menu; any exception is shown in a message box
		/// instead of propagating out of the constructor.
		/// </summary>
		private void ButtonSearchPoFilterKomitent()
		{
			// kreiranje na meni za dropButton
			try
			{
				//komintent
				menuItemKomitent=new MenuItem[3];

				menuItemKomitent[0]=new MenuItem();
				menuItemKomitent[0].Click +=new EventHandler(menuKomitent0_Click);

				menuItemKomitent[1]=new MenuItem();
				menuItemKomitent[1].Click +=new EventHandler(menuKomitent1_Click);

				menuItemKomitent[2]=new MenuItem();
				menuItemKomitent[2].Click +=new EventHandler(menuKomitent2_Click);

				// morame dole da go smestime ovoj tekst 
				menuItemKomitent[0].Text=Lang.GetString("dropSite");
				menuItemKomitent[1].Text=Lang.GetString("dropPoSifr");
				menuItemKomitent[2].Text=Lang.GetString("dropPoIme");

				contextMenuKomitent = new ContextMenu(menuItemKomitent);

				dropBtnKomitent.ContextMenu = contextMenuKomitent;
				dropBtnKomitent.ImageIndex = 0;
			}
			catch(Exception ef)
			{
				MessageBox.Show(ef.ToString());
			}
		}

		/// <summary>
		/// "All" entry: reloads the whole collection and opens the list with focus on it.
		/// </summary>
		private void menuKomitent0_Click(object sender,EventArgs e)
		{
			colKomintent.Initialize();
			ctrlAllKom.Initialize(colKomintent);
			pnlAddCtrl.Visible=true;
			ctrlAllKom.lstViewAllKomintenti.Focus(); 
		}

		/// <summary>
		/// Same lookup as Enter in the code box, but without the validation step: an exact match is
		/// loaded for editing; otherwise a prefix search either opens the list or Tab moves on.
		/// </summary>
		private void menuKomitent1_Click(object sender,EventArgs e)
		{
			if (txtFirmaSifra.Text!="") 
			{
				colKomintent.Initialize();
				CKomintent kom=colKomintent.FindKomintent(txtFirmaSifra.Text.Trim());
				// An empty Firma on the returned record is treated as "no exact match".
				if (kom.Firma!="")  // ako najde odi dole
				{
					ObjectToControl (kom);
					Edit();
				}
				else
				{
					string dokSifraZapocnuvaSo=txtFirmaSifra.Text.Trim();
					bool naso = colKomintent .FindKomintentPoSifa(dokSifraZapocnuvaSo);
					if (naso==true)
					{
						FindPoSifra();
						return;
					}
					SendKeys.Send ("{TAB}");
				}

			}
			else
			{txtFirmaSifra.Focus();}

		}

		/// <summary>
		/// Name search from the typed characters; with an empty code box it only returns focus
		/// there.
		/// </summary>
		private void menuKomitent2_Click(object sender,EventArgs e)
		{
			if (txtFirmaSifra.Text.Trim()!="") 
			{

				// od txtFirmaSifra - pocetok bukvi od ime, moze i od sifra
				string pocetniKarakteri=txtFirmaSifra.Text.Trim();
				FindPoIme(pocetniKarakteri); 
				// odi na (Find pokaze grid!!)
			}
			else
			{txtFirmaSifra.Focus();}


		}

		/// <summary>
		/// Both this handler and the Esc handler below reset the form to a blank record and hide
		/// the list.
		/// </summary>
		private void ctrlAllKom_NewKomintent(object sender, NewKomintentEventArgs arg)
		{
			New();
			txtIme.Enabled=true;
			pnlAddCtrl.Visible=false;

		}

		// hendler za esc i view all na komintenti
		private void ctrlAllKom_EscapeFromKomintenti(object sender, EscapeFromKomintentiEventArgs arg)
		{
			New();
			txtIme.Enabled=true;
			pnlAddCtrl.Visible=false;

		}

		/// <summary>
		/// A non-empty key is looked up in the collection's current contents and loaded with the
		/// code box locked; an empty key only closes the list.
		/// </summary>
		private void ctrlAllKom_SelectOneOffAllKomintenti(object sender,SelectFromAllKomintentiEventArgs arg)
		{
			m_grpFirmaProperties.Enabled=true;
			txtIme.Enabled =true;

			if(arg.Komintent !="")
			{
				txtFirmaSifra .Text =arg.Komintent;

				CKomintent kom=colKomintent.FindKomintent(arg.Komintent);
				ObjectToControl (kom);

				Edit();

			}
			pnlAddCtrl.Visible=false ;
		}


		/// <summary>
		/// Copies only the code and name carried by the event into the two boxes; the other fields
		/// and m_Komintent are left untouched.
		/// </summary>
		private void ctrlAllKom_MoveInAll(object sender, MoveInAllKomintentiEventArgs arg)
		{ 
			txtFirmaSifra.Text =arg.Firma.Trim();
			txtIme.Text=arg.FirmaIme.Trim ();
		}
		/// <summary>
		/// Overrides the designer's fixed captions with Lang strings.
		/// </summary>
		private void LoadControlLanguage()
		{
			btnRecord.Text		= Lang.GetString("btnSnimi");
			btnCancel.Text		= Lang.GetString("btnOtkazi");
			btnIzlez.Text		  = Lang.GetString("btnIzlez");

			btnNew.Text			     = Lang.GetString("btnNov");
			lblAdresa.Text		 = Lang.GetString("korAdresa");
			lblDepBanka.Text = Lang.GetString("DepBanka");
			lblTelefax.Text		=	Lang.GetString("korFax");
			lblTelefon.Text=	Lang.GetString("korTelefon");
			lblPostenskiBroj.Text	=		Lang.GetString("korPostBroj");
			lblFirmaMesto.Text=Lang.GetString("korMesto");
			lblFirmaIme.Text=Lang.GetString("korIme");
			lblDrzava.Text=Lang.GetString("Drzava");

			// od MultiLangKomintent.txt
			lblDistributer.Text=Lang.GetString("firmaDistributer");
			lblFirmaSifra.Text=Lang.GetString("firmaCode");
			lblKontakt.Text=Lang.GetString("Kontakt");
			lblOdZemjata .Text=Lang.GetString("firmaOdZemjata");
			lblOznaka.Text =Lang.GetString("Oznaka");

			lblZiroSmetka.Text=Lang.GetString("ZiroSmetka");
		}

		/// <summary>
		/// All values are trimmed. OdZemjata changes only when the text equals the Lang "D" or "N"
		/// string exactly; any other text keeps the previous value.
		/// </summary>
		private void ControlToObject()
		{
			this.m_Komintent.Oznaka =this.txtOznaka.Text.Trim();

			this.m_Komintent.Firma=this.txtFirmaSifra.Text.Trim();

			this.m_Komintent.Ime=this.txtIme.Text.Trim();
			this.m_Komintent.Adresa=this.txtAdresa.Text.Trim();
			this.m_Komintent.Mesto=this.txtMesto.Text.Trim();
			this.m_Komintent.PostenskiBroj=this.txtPostenskiBroj.Text.Trim();
			this.m_Komintent.Drzava=this.txtDrzava.Text.Trim();
			this.m_Komintent.ZiroSmetka=this.txtZiroSmetka.Text.Trim();
			this.m_Komintent.DeponentnaBanka=this.txtDeponentnaBanka.Text.Trim();
			this.m_Komintent.Telefon=this.txtTelefon.Text.Trim();
			this.m_Komintent.Telefax=this.txtTelefax.Text.Trim();
			this.m_Komintent.Kontakt=this.txtKontakt.Text.Trim();
			this.m_Komintent.Distributer=this.txtDistributer.Text.Trim();
			if (this.txtOdZemjata.Text==Lang.GetString("D"))
			{this.m_Komintent.OdZemjata=true;}
			else if (this.txtOdZemjata.Text==Lang.GetString("N"))
			{this.m_Komintent.OdZemjata=false;}
		}


		/// <summary>
		/// Fills the fields from m_Komintent; the D/N strings written for OdZemjata are the same
		/// ones ControlToObject and txtOdZemjata_Leave accept.
		/// </summary>
		private void ObjectToControl()
		{
			this.txtOznaka.Text=this.m_Komintent.Oznaka.Trim();

			txtFirmaSifra.Text = this.m_Komintent.Firma.Trim();

			txtIme.Text = this.m_Komintent.Ime.Trim();
			txtAdresa.Text = this.m_Komintent.Adresa.Trim();
			txtMesto.Text = this.m_Komintent.Mesto.Trim();
			txtPostenskiBroj.Text = this.m_Komintent.PostenskiBroj.Trim();
			txtDrzava.Text = this.m_Komintent.Drzava.Trim();
			txtZiroSmetka.Text = this.m_Komintent.ZiroSmetka.Trim();
			txtDeponentnaBanka.Text = this.m_Komintent.DeponentnaBanka.Trim();
			txtTelefon.Text = this.m_Komintent.Telefon.Trim();
			txtTelefax.Text = this.m_Komintent.Telefax.Trim();
			txtKontakt.Text = this.m_Komintent.Kontakt.Trim();
			txtDistributer.Text = this.m_Komintent.Distributer.Trim();
			if(this.m_Komintent.OdZemjata==true)
			{txtOdZemjata.Text=Lang.GetString("D");}
			else
			{txtOdZemjata.Text=Lang.GetString("N");}

		}

		/// <summary>
		/// Fills the fields from a looked-up record without assigning it to m_Komintent; a later
		/// Save copies the fields into m_Komintent through ControlToObject.
		/// </summary>
		private void ObjectToControl(CKomintent comintent)
		{ 
			txtOznaka.Text = comintent.Oznaka.Trim(); 
			txtFirmaSifra.Text = comintent.Firma.Trim();
			txtIme.Text = comintent.Ime.Trim();
			txtAdresa.Text = comintent.Adresa.Trim();
			txtMesto.Text = comintent.Mesto.Trim();
			txtPostenskiBroj.Text = comintent.PostenskiBroj.Trim();
			txtDrzava.Text = comintent.Drzava.Trim();
			txtZiroSmetka.Text = comintent.ZiroSmetka.Trim();
			txtDeponentnaBanka.Text = comintent.DeponentnaBanka.Trim();
			txtTelefon.Text = comintent.Telefon.Trim();
			txtTelefax.Text = comintent.Telefax.Trim();
			txtKontakt.Text = comintent.Kontakt.Trim();
			txtDistributer.Text = comintent.Distributer.Trim();
			if(comintent.OdZemjata==true)
			{txtOdZemjata.Text=Lang.GetString("D");}
			else
			{txtOdZemjata.Text=Lang.GetString("N");}
		}  



		/// <summary>
		/// Resets the record, clears the fields from it and re-enables the code box so a new code
		/// can be typed.
		/// </summary>
		private void New()
		{
			m_Komintent.New();
			ObjectToControl();
			m_grpFirmaProperties.Enabled = true;
			txtFirmaSifra.Enabled = true;
			txtFirmaSifra.Focus();
		}



		/// <summary>
		/// Locks the code box so the key of a loaded record cannot be changed, then starts editing
		/// at the mark field.
		/// </summary>
		private void Edit()
		{
			m_grpFirmaProperties .Enabled =true;
			txtFirmaSifra .Enabled =false;
			this.txtOznaka .Focus ();
		}

		/// <summary>
		/// The group box is disabled only when Save returns true; btnRecord_Click checks that state
		/// to decide whether to clear the form.
		/// </summary>
		private void Save()
		{
			ControlToObject();
			if(m_Komintent.Save())
			{
				m_grpFirmaProperties.Enabled = false;
			}
			panelButtons.Enabled = true;
		}

		/// <summary>
		/// Restores the fields from m_Komintent, discarding typed changes.
		/// </summary>
		private void Cancel()
		{
			ObjectToControl();
			m_grpFirmaProperties.Enabled = true;
		}



		////////////////////////////////////////////////////////////////////////////////////
		private bool txtKomintent_Validate()
		{
			//dok fokusot pominuva poleto za komintent vo pnlPromenaKomintent 
			bool isValid = true;

			// Reloads the collection and looks up the exact trimmed code; a null result is
			// reported as a database problem and returns false.
			colKomintent.Initialize ();
			CKomintent kom=colKomintent.FindKomintent(txtFirmaSifra.Text.Trim ().ToString());

			if (kom==null)
			{
				MessageBox.Show(Lang.GetString("messDBaseProblem"),  // "Проблем со податочна база.",
					Lang.GetString("messWarning"), // Предупредување
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				txtFirmaSifra.Focus ();
				isValid = false;
			}
			else
			{

				// On a match, the box shows the stored code and m_Komintent.Firma takes it. An
				// empty Firma still returns true, so the caller goes on to the prefix search.
				if (kom.Firma!="")
				{
					// ovde veke znaeme deka sifrata bila najdena
					txtFirmaSifra.Text=kom.Firma;
					m_Komintent.Firma=kom.Firma;

				}

			}			

			return isValid; 
		}

		/// <summary>
		/// Narrows colKomintent with FindKomintentPoIme on the typed characters, then shows the
		/// list focused.
		/// </summary>
		private void FindPoIme(string znaci)
		{
			colKomintent.FindKomintentPoIme(znaci);
			ctrlAllKom.Initialize(colKomintent);
			pnlAddCtrl.Visible=true;
			ctrlAllKom.lstViewAllKomintenti.Focus();
		}
		/// <summary>
		/// Does no search of its own; it relies on the caller's FindKomintentPoSifa having already
		/// narrowed colKomintent.
		/// </summary>
		private void FindPoSifra()
		{
			ctrlAllKom.Initialize(colKomintent); 
			pnlAddCtrl.Visible=true;
			ctrlAllKom.lstViewAllKomintenti.Focus(); 
		}

		////////////////////////////////////////////////////////////////////////////////////

		private void txtFirmaSifra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool isValid = false; 
			switch(e.KeyChar)
			{
				case (char)13:  // enter
					// Example: typing "12" and pressing Enter validates first. If no exact record
					// has code "12", the prefix search runs; if it finds matches the list opens,
					// otherwise Tab moves on to the next field.
					isValid = txtKomintent_Validate();

					// An empty code opens the full list and stops here, even when validation
					// succeeded.
					if (this.txtFirmaSifra.Text.Trim ()=="")
					{		    
						colKomintent.Initialize();
						ctrlAllKom.Initialize (colKomintent);
						pnlAddCtrl.Visible  = true ;
						ctrlAllKom.lstViewAllKomintenti.Focus();
						isValid = false;
					}
					if (isValid==false)
					{
						// slucaj ako sifrata ne postoi i ako se pritisne enter
						return; 
					}

					CKomintent kom=colKomintent.FindKomintent(this.txtFirmaSifra.Text.Trim ());
					if (kom.Firma!="")  // ako najde odi dole
					{
						ObjectToControl (kom);
						Edit();
					}
					else
					{
						string dokSifraZapocnuvaSo=txtFirmaSifra.Text.Trim();
						bool naso = colKomintent .FindKomintentPoSifa(dokSifraZapocnuvaSo);

						if (naso==true)
						{
							FindPoSifra();
							return; 
						}

						SendKeys.Send ("{TAB}");
					}

					break;

				// Esc clears a filled form; on an empty code box it closes instead.
				case (char)27:	// esc
					if (this.txtFirmaSifra.Text !="")
					{New ();}
					else
					{CloseFrm(this, null);}
					break;

			}
		}

		private void txtOznaka_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					// Unlike the later fields, Esc here resets the whole form.
					New ();
					break;
			}
		}


		private void txtIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool isValid = true;
			switch(e.KeyChar)
			{
				case (char)13:  // enter 
					// The name is required: Enter on an empty name leaves focus where it is;
					// btnRecord_Click checks the same field again.
					if (this.txtIme.Text.Trim ()=="") 
					{isValid = false;}
					if (isValid==false)
					{return; }
					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					New ();
					break;
			}
		}


		private void txtAdresa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					// In this and the following detail fields, Esc only returns focus to the name
					// box and keeps the typed values.
					txtIme.Focus();
					break;
			}
		}

		private void txtMesto_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtPostenskiBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtDrzava_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtZiroSmetka_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtDeponentnaBanka_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtTelefon_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtTelefax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtKontakt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter

					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}

		}

		private void txtOdZemjata_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool isValid = true;
			switch(e.KeyChar)
			{
				case (char)13:  // enter 
					// Enter rejects an empty value; other wrong values are caught by
					// txtOdZemjata_Leave when focus moves on.
					if (this.txtOdZemjata.Text.Trim ()=="") 
					{
						isValid = false;
						MessageBox.Show(Lang.GetString("messTypeDN"), // "Потребно е да ја внесете можноста со д или н",
							Lang.GetString("messWarning"), // Предупредување
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
					}
					if (isValid==false)
					{return; }
					SendKeys.Send("{TAB}");
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}

		private void txtDistributer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)13:  // enter 

					// Enter on the last field ends data entry: it locks the fields and hands focus
					// to the save button, whose Esc handler unlocks them again.
					m_grpFirmaProperties   .Enabled =false;
					panelButtons .Enabled =true;
					this.btnRecord   .Focus ();
					break;
				case (char)27:	// esc
					txtIme.Focus();
					break;
			}
		}



		private void txtFirmaSifra_LostFocus(object sender, EventArgs e)
		{
			// Leaving the code box clears the status-bar hint.
			if (onStatusBarInformacija!=null)
			{
				onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs (""));
			}

		}

		private void txtFirmaSifra_GotFocus(object sender, EventArgs e)
		{
			if (onStatusBarInformacija!=null)
			{
				// Shows which keys act in the code box: Esc, End (next code) and Enter (list of
				// all partners).
				onStatusBarInformacija(this,new StatusBarKomitentInfEventArgs ("<Esc>-"+Lang.GetString("STR_IZLEZ")+", <End>-"+Lang.GetString("firmaSlednaSifra")+", <Enter>-"+Lang.GetString("firmaSiteKomitenti") ));
			}

		}

		private void txtOdZemjata_Leave(object sender, EventArgs e)
		{
			// za da prima samo d ili n

			string s=this.txtOdZemjata.Text;
			// Only an exact match with the Lang "D" or "N" string passes; anything else warns and
			// pulls focus back to the box.
			if ((s==Lang.GetString("D"))|(s==Lang.GetString("N")))
			{

			}
			else
			{
				MessageBox.Show(Lang.GetString("messTypeDN"), // "Потребно е да ја внесете можноста со д или н",
					Lang.GetString("messWarning"), // Предупредување
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				this.txtOdZemjata .Focus ();
			}
		}

		private void txtFirmaSifra_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode )
			{
				// The Down arrow runs the name search on the typed characters; an empty box does
				// nothing.
				case Keys.Down:
					if  (this.txtFirmaSifra.Text.Trim ()!="")
					{
						// od txtFirmaSifra - pocetok bukvi od ime, moze i od sifra
						string pocetniKarakteri=txtFirmaSifra.Text.Trim();
						FindPoIme(pocetniKarakteri); 
						// odi na (Find pokaze grid!!)
					}
					break;
				case Keys.End:
					NovaSifraKomitent();
					break;
			}
		}

		/// <summary>
		/// Reloads the collection and fetches the last code. If that code resolves to a record, all
		/// of its fields are shown; otherwise only the code is placed in the box. With no last
		/// code, the box gets "00001". Focus moves to the mark field without calling Edit, so the
		/// code box stays editable.
		/// </summary>
		private void NovaSifraKomitent()
		{
			colKomintent.Initialize();
			string posledno=colKomintent.FindLastKomintent();
			if (posledno!="")
			{
				CKomintent kom=colKomintent.FindKomintent(posledno.Trim());
				if (kom.Firma!="")
				{
					ObjectToControl (kom);
				}
				else
				{txtFirmaSifra.Text =posledno.Trim();}

			}
			else
			{txtFirmaSifra.Text ="00001";}

			txtOznaka.Focus ();
		}

		private void btnRecord_Click(object sender, System.EventArgs e)
		{

			string ff=this.txtFirmaSifra.Text.Trim();
			string ii=this.txtIme .Text .Trim();		  
			string oz=this.txtOdZemjata.Text.Trim();
			// Code, name and the country flag must all be non-empty; the non-short-circuit & still
			// requires all three.
			if (ff!=""&(ii!="")&(oz!=""))
			{
				m_grpFirmaProperties.Enabled = true;
				Save(); 
				// Save() disables the group box only on success. Only then is the form cleared;
				// after a failed save the entered data stays in the enabled form.
				if (!m_grpFirmaProperties.Enabled)
				{
					New(); 
				}

				panelButtons.Enabled = true;
			}
			else
			{
				MessageBox.Show(Lang.GetString("messUncompletedData"), // "Внесовте некомплементни податоци, доцнитие на полињата означени со *",
					Lang.GetString("messWarning"), // Предупредување
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				// After the warning the form stays editable and focus returns to the code box.
				m_grpFirmaProperties.Enabled = true;
				panelButtons.Enabled = true;
				this.txtFirmaSifra .Focus ();
			}

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Discards the entered data by resetting to a blank record.
			New();
			panelButtons.Enabled = true;
		}

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			CloseFrm(this, null);
		}

		private void btnIzlez_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)27:	// esc
					// Esc on the exit button resets the form but keeps the typed code in the box.
					string sifra = this.txtFirmaSifra.Text.Trim();
					this.New();
					this.txtFirmaSifra.Text = sifra;
					this.panelButtons.Enabled = true;
					break;
			}	
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// end ili button nov
			NovaSifraKomitent();
		}

		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)27:	// esc
					// Esc on either action button unlocks the fields and code box again without
					// clearing any values.
					m_grpFirmaProperties.Enabled = true;
					this.txtFirmaSifra .Enabled=true;
					this.txtFirmaSifra .Focus ();
					break;
			}
		}

		private void btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)27:	// esc
					m_grpFirmaProperties.Enabled = true;
					this.txtFirmaSifra .Enabled=true;
					this.txtFirmaSifra .Focus();
					break;
			}
		}



	}
}
