/*
 * A user control that shows and edits one company record: name, address, place, postal code,
 * municipality, phone, fax, e-mail, URL, tax number and court. On construction it fetches the
 * current record through CVratiKorisnik and copies it into the text boxes. Pressing Enter in the
 * name box looks the typed name up in m_collKorisnik and, on a hit, refills the form from the
 * result. Saving copies the trimmed box texts into m_Korisnik and calls its Save. In the text
 * boxes Enter moves forward as if Tab were pressed and Escape returns to the name box, while the
 * exit button raises CloseFrm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using ZalmeDor.IServices;

namespace Accounting
{
	public class pnlKorisnik : System.Windows.Forms.UserControl 
	{
		///Properties
		private IKorisnik m_Korisnik;
		private System.Windows.Forms.Label lblFirmaAdresa;
		private System.Windows.Forms.GroupBox m_grpFirmaProperties;
		private System.Windows.Forms.Label lblAdresa;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblTelefax;
		private System.Windows.Forms.Label lblTelefon;
		private System.Windows.Forms.Label lblPostenskiBroj;
		private System.Windows.Forms.Label lblFirmaMesto;
		private System.Windows.Forms.Label lblFirmaIme;
		private Accounting.txtControl txtTelefax;
		private Accounting.txtControl txtTelefon;
		private Accounting.txtControl txtPostenskiBroj;
		private Accounting.txtControl txtEmail;
		private Accounting.txtControl txtIme;
		private Accounting.txtControl txtAdresa;
		private Accounting.txtControl txtMesto;
		private System.Windows.Forms.Label lblOpstina;
		private Accounting.txtControl txtOpstina;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.Label lblDanocenBroj;
		private System.Windows.Forms.Label lblOsnovenSud;
		private Accounting.txtControl txtURL;
		/// <summary>
		/// Collection searched by company name when Enter is pressed in txtIme. It is initialized
		/// in the constructor and again before every search.
		/// </summary>
		private CColKorisnik m_collKorisnik;
		private Accounting.txtControl txtDanocenBroj;
		private Accounting.txtControl txtOsnovenSud;
		private System.Windows.Forms.Button btnIzlez;

		/// <summary>
		/// Raised with this control as sender and null event data, by the exit button's click and
		/// by Escape in txtIme.
		/// </summary>
		public event Accounting.CloseFrmKorEventHandler CloseFrm;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public pnlKorisnik()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// InitializeComponent must run first, because CurrentKorisnik and LoadControlLanguage
			// write into the controls it creates.
			m_Korisnik = new CKorisnik();
			m_collKorisnik = new CColKorisnik();
			m_collKorisnik.Initialize();
			m_grpFirmaProperties.Enabled = true;
			CurrentKorisnik();
			// Runs last, so the localized strings replace the designer's default label and button
			// texts.
			LoadControlLanguage();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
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
			this.lblFirmaAdresa = new System.Windows.Forms.Label();
			this.m_grpFirmaProperties = new System.Windows.Forms.GroupBox();
			this.txtOsnovenSud = new Accounting.txtControl();
			this.lblOsnovenSud = new System.Windows.Forms.Label();
			this.txtDanocenBroj = new Accounting.txtControl();
			this.lblDanocenBroj = new System.Windows.Forms.Label();
			this.lblURL = new System.Windows.Forms.Label();
			this.txtURL = new Accounting.txtControl();
			this.lblOpstina = new System.Windows.Forms.Label();
			this.txtOpstina = new Accounting.txtControl();
			this.lblAdresa = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblTelefax = new System.Windows.Forms.Label();
			this.lblTelefon = new System.Windows.Forms.Label();
			this.lblPostenskiBroj = new System.Windows.Forms.Label();
			this.txtTelefax = new Accounting.txtControl();
			this.txtTelefon = new Accounting.txtControl();
			this.txtPostenskiBroj = new Accounting.txtControl();
			this.lblFirmaMesto = new System.Windows.Forms.Label();
			this.lblFirmaIme = new System.Windows.Forms.Label();
			this.txtEmail = new Accounting.txtControl();
			this.txtIme = new Accounting.txtControl();
			this.txtAdresa = new Accounting.txtControl();
			this.txtMesto = new Accounting.txtControl();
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
			this.m_grpFirmaProperties.Controls.Add(this.txtOsnovenSud);
			this.m_grpFirmaProperties.Controls.Add(this.lblOsnovenSud);
			this.m_grpFirmaProperties.Controls.Add(this.txtDanocenBroj);
			this.m_grpFirmaProperties.Controls.Add(this.lblDanocenBroj);
			this.m_grpFirmaProperties.Controls.Add(this.lblURL);
			this.m_grpFirmaProperties.Controls.Add(this.txtURL);
			this.m_grpFirmaProperties.Controls.Add(this.lblOpstina);
			this.m_grpFirmaProperties.Controls.Add(this.txtOpstina);
			this.m_grpFirmaProperties.Controls.Add(this.lblAdresa);
			this.m_grpFirmaProperties.Controls.Add(this.lblEmail);
			this.m_grpFirmaProperties.Controls.Add(this.lblTelefax);
			this.m_grpFirmaProperties.Controls.Add(this.lblTelefon);
			this.m_grpFirmaProperties.Controls.Add(this.lblPostenskiBroj);
			this.m_grpFirmaProperties.Controls.Add(this.txtTelefax);
			this.m_grpFirmaProperties.Controls.Add(this.txtTelefon);
			this.m_grpFirmaProperties.Controls.Add(this.txtPostenskiBroj);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaMesto);
			this.m_grpFirmaProperties.Controls.Add(this.lblFirmaIme);
			this.m_grpFirmaProperties.Controls.Add(this.txtEmail);
			this.m_grpFirmaProperties.Controls.Add(this.txtIme);
			this.m_grpFirmaProperties.Controls.Add(this.txtAdresa);
			this.m_grpFirmaProperties.Controls.Add(this.txtMesto);
			this.m_grpFirmaProperties.Location = new System.Drawing.Point(0, 0);
			this.m_grpFirmaProperties.Name = "m_grpFirmaProperties";
			this.m_grpFirmaProperties.Size = new System.Drawing.Size(640, 335);
			this.m_grpFirmaProperties.TabIndex = 0;
			this.m_grpFirmaProperties.TabStop = false;
			// 
			// txtOsnovenSud
			// 
			this.txtOsnovenSud.BackColor = System.Drawing.Color.White;
			this.txtOsnovenSud.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOsnovenSud.Location = new System.Drawing.Point(232, 297);
			this.txtOsnovenSud.MaxLength = 50;
			this.txtOsnovenSud.Name = "txtOsnovenSud";
			this.txtOsnovenSud.Size = new System.Drawing.Size(400, 23);
			this.txtOsnovenSud.TabIndex = 22;
			this.txtOsnovenSud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOsnovenSud_KeyPress);
			// 
			// lblOsnovenSud
			// 
			this.lblOsnovenSud.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblOsnovenSud.Location = new System.Drawing.Point(18, 296);
			this.lblOsnovenSud.Name = "lblOsnovenSud";
			this.lblOsnovenSud.Size = new System.Drawing.Size(208, 24);
			this.lblOsnovenSud.TabIndex = 21;
			this.lblOsnovenSud.Text = "Надлежен Основен Суд:";
			this.lblOsnovenSud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDanocenBroj
			// 
			this.txtDanocenBroj.BackColor = System.Drawing.Color.White;
			this.txtDanocenBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDanocenBroj.Location = new System.Drawing.Point(232, 269);
			this.txtDanocenBroj.MaxLength = 50;
			this.txtDanocenBroj.Name = "txtDanocenBroj";
			this.txtDanocenBroj.Size = new System.Drawing.Size(400, 23);
			this.txtDanocenBroj.TabIndex = 20;
			this.txtDanocenBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDanocenBroj_KeyPress);
			// 
			// lblDanocenBroj
			// 
			this.lblDanocenBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDanocenBroj.Location = new System.Drawing.Point(18, 268);
			this.lblDanocenBroj.Name = "lblDanocenBroj";
			this.lblDanocenBroj.Size = new System.Drawing.Size(208, 24);
			this.lblDanocenBroj.TabIndex = 10;
			this.lblDanocenBroj.Text = "Даночен број:";
			this.lblDanocenBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblURL
			// 
			this.lblURL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblURL.Location = new System.Drawing.Point(16, 241);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(208, 24);
			this.lblURL.TabIndex = 9;
			this.lblURL.Text = "URL:";
			this.lblURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtURL
			// 
			this.txtURL.BackColor = System.Drawing.Color.White;
			this.txtURL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtURL.Location = new System.Drawing.Point(232, 241);
			this.txtURL.MaxLength = 50;
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(400, 23);
			this.txtURL.TabIndex = 19;
			this.txtURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtURL_KeyPress);
			// 
			// lblOpstina
			// 
			this.lblOpstina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblOpstina.Location = new System.Drawing.Point(18, 130);
			this.lblOpstina.Name = "lblOpstina";
			this.lblOpstina.Size = new System.Drawing.Size(208, 24);
			this.lblOpstina.TabIndex = 5;
			this.lblOpstina.Text = "Општина:";
			this.lblOpstina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOpstina
			// 
			this.txtOpstina.BackColor = System.Drawing.Color.White;
			this.txtOpstina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOpstina.Location = new System.Drawing.Point(232, 130);
			this.txtOpstina.MaxLength = 50;
			this.txtOpstina.Name = "txtOpstina";
			this.txtOpstina.Size = new System.Drawing.Size(400, 23);
			this.txtOpstina.TabIndex = 15;
			this.txtOpstina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpstina_KeyPress);
			// 
			// lblAdresa
			// 
			this.lblAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblAdresa.Location = new System.Drawing.Point(40, 48);
			this.lblAdresa.Name = "lblAdresa";
			this.lblAdresa.Size = new System.Drawing.Size(184, 24);
			this.lblAdresa.TabIndex = 2;
			this.lblAdresa.Text = "Адреса:";
			this.lblAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEmail
			// 
			this.lblEmail.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblEmail.Location = new System.Drawing.Point(16, 213);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(208, 24);
			this.lblEmail.TabIndex = 8;
			this.lblEmail.Text = " e-mail:";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTelefax
			// 
			this.lblTelefax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTelefax.Location = new System.Drawing.Point(16, 185);
			this.lblTelefax.Name = "lblTelefax";
			this.lblTelefax.Size = new System.Drawing.Size(208, 24);
			this.lblTelefax.TabIndex = 7;
			this.lblTelefax.Text = "Телефакс:";
			this.lblTelefax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTelefon
			// 
			this.lblTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTelefon.Location = new System.Drawing.Point(16, 158);
			this.lblTelefon.Name = "lblTelefon";
			this.lblTelefon.Size = new System.Drawing.Size(208, 24);
			this.lblTelefon.TabIndex = 6;
			this.lblTelefon.Text = "Телефон:";
			this.lblTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPostenskiBroj
			// 
			this.lblPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPostenskiBroj.Location = new System.Drawing.Point(16, 103);
			this.lblPostenskiBroj.Name = "lblPostenskiBroj";
			this.lblPostenskiBroj.Size = new System.Drawing.Size(208, 24);
			this.lblPostenskiBroj.TabIndex = 4;
			this.lblPostenskiBroj.Text = "Поштенски број:";
			this.lblPostenskiBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTelefax
			// 
			this.txtTelefax.BackColor = System.Drawing.Color.White;
			this.txtTelefax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTelefax.Location = new System.Drawing.Point(232, 185);
			this.txtTelefax.MaxLength = 50;
			this.txtTelefax.Name = "txtTelefax";
			this.txtTelefax.Size = new System.Drawing.Size(400, 23);
			this.txtTelefax.TabIndex = 17;
			this.txtTelefax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefax_KeyPress);
			// 
			// txtTelefon
			// 
			this.txtTelefon.BackColor = System.Drawing.Color.White;
			this.txtTelefon.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTelefon.Location = new System.Drawing.Point(232, 158);
			this.txtTelefon.MaxLength = 50;
			this.txtTelefon.Name = "txtTelefon";
			this.txtTelefon.Size = new System.Drawing.Size(400, 23);
			this.txtTelefon.TabIndex = 16;
			this.txtTelefon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefon_KeyPress);
			// 
			// txtPostenskiBroj
			// 
			this.txtPostenskiBroj.BackColor = System.Drawing.Color.White;
			this.txtPostenskiBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtPostenskiBroj.Location = new System.Drawing.Point(232, 103);
			this.txtPostenskiBroj.MaxLength = 10;
			this.txtPostenskiBroj.Name = "txtPostenskiBroj";
			this.txtPostenskiBroj.Size = new System.Drawing.Size(72, 23);
			this.txtPostenskiBroj.TabIndex = 14;
			this.txtPostenskiBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostenskiBroj_KeyPress);
			// 
			// lblFirmaMesto
			// 
			this.lblFirmaMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaMesto.Location = new System.Drawing.Point(16, 76);
			this.lblFirmaMesto.Name = "lblFirmaMesto";
			this.lblFirmaMesto.Size = new System.Drawing.Size(208, 24);
			this.lblFirmaMesto.TabIndex = 3;
			this.lblFirmaMesto.Text = "Место на фирмата:";
			this.lblFirmaMesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFirmaIme
			// 
			this.lblFirmaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFirmaIme.Location = new System.Drawing.Point(40, 20);
			this.lblFirmaIme.Name = "lblFirmaIme";
			this.lblFirmaIme.Size = new System.Drawing.Size(184, 24);
			this.lblFirmaIme.TabIndex = 1;
			this.lblFirmaIme.Text = "Име на фирмата:";
			this.lblFirmaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = System.Drawing.Color.White;
			this.txtEmail.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtEmail.Location = new System.Drawing.Point(232, 213);
			this.txtEmail.MaxLength = 50;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(400, 23);
			this.txtEmail.TabIndex = 18;
			this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmail_KeyPress);
			// 
			// txtIme
			// 
			this.txtIme.BackColor = System.Drawing.Color.White;
			this.txtIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtIme.Location = new System.Drawing.Point(232, 20);
			this.txtIme.MaxLength = 50;
			this.txtIme.Name = "txtIme";
			this.txtIme.Size = new System.Drawing.Size(400, 23);
			this.txtIme.TabIndex = 11;
			this.txtIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIme_KeyPress);
			// 
			// txtAdresa
			// 
			this.txtAdresa.BackColor = System.Drawing.Color.White;
			this.txtAdresa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtAdresa.Location = new System.Drawing.Point(232, 48);
			this.txtAdresa.MaxLength = 50;
			this.txtAdresa.Name = "txtAdresa";
			this.txtAdresa.Size = new System.Drawing.Size(400, 23);
			this.txtAdresa.TabIndex = 12;
			this.txtAdresa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdresa_KeyPress);
			// 
			// txtMesto
			// 
			this.txtMesto.BackColor = System.Drawing.Color.White;
			this.txtMesto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtMesto.Location = new System.Drawing.Point(232, 76);
			this.txtMesto.MaxLength = 50;
			this.txtMesto.Name = "txtMesto";
			this.txtMesto.Size = new System.Drawing.Size(400, 23);
			this.txtMesto.TabIndex = 13;
			this.txtMesto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMesto_KeyPress);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Location = new System.Drawing.Point(393, 341);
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
			this.btnIzlez.Location = new System.Drawing.Point(557, 343);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 50;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			this.btnIzlez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzlez_KeyPress);
			// 
			// pnlKorisnik
			// 
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpFirmaProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlKorisnik";
			this.Size = new System.Drawing.Size(644, 372);
			this.m_grpFirmaProperties.ResumeLayout(false);
			this.m_grpFirmaProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//********************************************************************************************************
		//********************************************************************************************************
		private void LoadControlLanguage()
		{
			// Each caption is looked up by key in MultiLang.Lang. This covers the three buttons
			// and the eleven labels beside the text boxes.
			btnRecord.Text = MultiLang.Lang.GetString("btnSnimi");
			btnCancel.Text = MultiLang.Lang.GetString("btnOtkazi");
			btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");
			lblAdresa.Text = MultiLang.Lang.GetString("korAdresa");
			lblEmail.Text = MultiLang.Lang.GetString("korMail");
			lblTelefax.Text = MultiLang.Lang.GetString("korFax");
			lblTelefon.Text = MultiLang.Lang.GetString("korTelefon");
			lblPostenskiBroj.Text = MultiLang.Lang.GetString("korPostBroj");
			lblFirmaMesto.Text = MultiLang.Lang.GetString("korMesto");
			lblFirmaIme.Text = MultiLang.Lang.GetString("korIme");
			lblOpstina.Text = MultiLang.Lang.GetString("korOpstina");
			lblURL.Text = MultiLang.Lang.GetString("korURL");
			lblDanocenBroj.Text = MultiLang.Lang.GetString("korDanBroj");
			lblOsnovenSud.Text = MultiLang.Lang.GetString("korSud");
		}

		private void CurrentKorisnik()
		{
			// Fetches the current record and falls back to a new CKorisnik when none comes back.
			// The object is only displayed, not stored in m_Korisnik.
			CVratiKorisnik m_VratiKorisnik = new CVratiKorisnik();
			CKorisnik objKor = m_VratiKorisnik.FindKorisnik();
			if (objKor == null)
			{
				objKor = new CKorisnik();
			}
			ObjectToControl(objKor);
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void ControlToObject()
		{
			// Every value is trimmed before storing, so text typed as "  ABC " is saved as "ABC".
			m_Korisnik.Ime = txtIme.Text.Trim();
			m_Korisnik.Adresa = txtAdresa.Text.Trim();
			m_Korisnik.Mesto = txtMesto.Text.Trim();
			m_Korisnik.PostenskiBroj = txtPostenskiBroj.Text.Trim();
			m_Korisnik.Opstina = txtOpstina.Text.Trim();
			m_Korisnik.Telefon = txtTelefon.Text.Trim();
			m_Korisnik.Telefax = txtTelefax.Text.Trim();
			m_Korisnik.email = txtEmail.Text.Trim();
			m_Korisnik.URL = txtURL.Text.Trim();
			m_Korisnik.DanocenBroj = txtDanocenBroj.Text.Trim();
			m_Korisnik.OsnovenSud = txtOsnovenSud.Text.Trim();
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void ObjectToControl()
		{
			// Shows m_Korisnik, the object Save writes, rather than the record loaded by
			// CurrentKorisnik. Each property is trimmed, so each must be non-null.
			txtIme.Text = m_Korisnik.Ime.Trim();
			txtAdresa.Text = m_Korisnik.Adresa.Trim();
			txtMesto.Text = m_Korisnik.Mesto.Trim();
			txtPostenskiBroj.Text = m_Korisnik.PostenskiBroj.Trim();
			txtOpstina.Text = m_Korisnik.Opstina.Trim();
			txtTelefon.Text = m_Korisnik.Telefon.Trim();
			txtTelefax.Text = m_Korisnik.Telefax.Trim();
			txtEmail.Text = m_Korisnik.email.Trim();
			txtURL.Text = m_Korisnik.URL.Trim();
			txtDanocenBroj.Text = m_Korisnik.DanocenBroj.Trim();
			txtOsnovenSud.Text = m_Korisnik.OsnovenSud.Trim();
		}

		private void ObjectToControl(CKorisnik kor)
		{
			// Same field mapping as the parameterless version, but from a given record: the
			// current record at load time and the result of the name lookup.
			txtIme.Text = kor.Ime.Trim();
			txtAdresa.Text = kor.Adresa.Trim();
			txtMesto.Text = kor.Mesto.Trim();
			txtPostenskiBroj.Text = kor.PostenskiBroj.Trim();
			txtOpstina.Text = kor.Opstina.Trim();
			txtTelefon.Text = kor.Telefon.Trim();
			txtTelefax.Text = kor.Telefax.Trim();
			txtEmail.Text = kor.email.Trim();
			txtURL.Text = kor.URL.Trim();
			txtDanocenBroj.Text = kor.DanocenBroj.Trim();
			txtOsnovenSud.Text = kor.OsnovenSud.Trim();
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void New()
		{
			// Resets m_Korisnik through its own New, then shows the reset values and puts the
			// cursor in the name box.
			m_Korisnik.New();
			ObjectToControl();
			m_grpFirmaProperties.Enabled = true;
			txtIme.Focus();
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void Edit()
		{
			// Only re-enables the group box and focuses the name box; the values in the boxes are
			// not reloaded.
			m_grpFirmaProperties.Enabled = true;
			txtIme.Focus();
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void Save()
		{
			// The box texts must be copied first, otherwise m_Korisnik.Save would write whatever
			// the object held before.
			ControlToObject();
			m_Korisnik.Save();
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void Cancel()
		{
			// Overwrites the boxes with m_Korisnik's values, which drops any unsaved typing.
			ObjectToControl();
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private bool txtKomintent_Validate()
		{
			// Performs no check and returns true in every case.
			bool bRet = true;
			return bRet;
		}
		#region txtControls events
		//********************************************************************************************************
		//********************************************************************************************************
		private void txtIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool validate=true;
			// Enter (13) does nothing if the trimmed name is blank. Otherwise it searches and then
			// moves on. Escape (27) here raises CloseFrm, unlike the other boxes, where it
			// refocuses this box.
			switch (e.KeyChar)
			{
				case (char)13:
					if (txtIme.Text.Trim()== "")
					{
						validate=false;
					}
					if (validate)
					{
						m_collKorisnik.Initialize();
						// The trimmed name is the search key. A hit overwrites every box, while a
						// result whose Ime is empty leaves the typed values in place.
						CKorisnik objKor = m_collKorisnik.FindKorisnik(txtIme.Text.Trim());
						if (objKor.Ime != "")
						{
							this.ObjectToControl(objKor);
						}
						// Tab nadole
						SendKeys.Send("\t");
					}
					break;
				case (char)27:
					CloseFrm(this, null);
					break;
			}
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void txtAdresa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Enter is turned into a Tab through SendKeys, so the next box follows the
					// designer TabIndex order; for example, txtAdresa at 12 leads to txtMesto at
					// 13. Escape jumps back to the name box.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void txtMesto_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Same handling; Tab goes from index 13 to txtPostenskiBroj at 14.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}	

		//********************************************************************************************************
		//********************************************************************************************************
		private void txtPostenskiBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Same handling; Tab goes on to txtOpstina at 15.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		private void txtOpstina_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Same handling; Tab goes on to txtTelefon at 16.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void txtTelefon_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Same handling; Tab goes on to txtTelefax at 17.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void txtTelefax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Same handling; Tab goes on to txtEmail at 18.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		//********************************************************************************************************
		//********************************************************************************************************
		private void txtEmail_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Same handling; Tab goes on to txtURL at 19.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		private void txtURL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Same handling; Tab goes on to txtDanocenBroj at 20.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		private void txtDanocenBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// Tab goes from 20 to txtOsnovenSud at 22, because index 21 belongs to a
					// label, which does not take focus.
					SendKeys.Send("\t");	// Tab nadole
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}

		private void txtOsnovenSud_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					// The last box moves focus straight to the save button instead of tabbing.
					// Enter here therefore does not save; a further Enter on the focused button
					// raises its Click.
					this.btnRecord.Focus();				
					break;
				case (char)27:
					this.txtIme.Focus();
					break;
			}
		}
		#endregion

		#region btnControls
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			// Only a completely empty name is refused with the localized warning. A name of only
			// spaces passes this test, and ControlToObject then trims it to an empty string before
			// Save.
			if((txtIme.Text != string.Empty))
			{
				Save();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(MultiLang.Lang.GetString("messUncompletedData"), MultiLang.Lang.GetString("messWarning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			// Focus returns to the name box whether or not the save ran.
			txtIme.Focus();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Reloads the fetched current record rather than calling Cancel, so the boxes show
			// that record, not m_Korisnik.
			CurrentKorisnik();
			m_grpFirmaProperties.Enabled = true;
			txtIme.Focus();
		}
		#endregion

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			// Leaves closing to whoever handles CloseFrm.
			CloseFrm(this, null);
		}

		private void btnIzlez_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key = e.KeyChar;
			// Escape returns to the name box; other keys get the button's default handling.
			if (key == (char)27)
			{
				this.txtIme.Focus();
				return;
			}
		}

		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key = e.KeyChar;
			// Same Escape handling as the exit button.
			if (key == (char)27)
			{
				this.txtIme.Focus();
				return;
			}
		}

		private void btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key = e.KeyChar;
			// Same Escape handling as the other two buttons.
			if (key == (char)27)
			{
				this.txtIme.Focus();
				return;
			}
		}

	}
}
