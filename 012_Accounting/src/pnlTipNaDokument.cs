/*
 * A WinForms user control for viewing, adding and editing document types, each with a code,
 * numbering, name, two integer fields and a comment. A list control (ctrlAllDok) and the control's
 * own buttons drive it: moving through the list previews an entry, while Add and Edit unlock the
 * field group and the Save/Cancel panel. Escape, Cancel and Save hand control back to the list.
 * Enter moves focus field to field, and Leave handlers check the numeric fields. The shared flags
 * m_isExsist and postoeckiTip record whether the typed code matched a stored entry. Status bar
 * hints go to the host through onStatusBarInformacija, and Exit raises onEscapeTipDokument.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Controls;
using ZalmeDor.Services;
using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	public class pnlTipNaDokument : System.Windows.Forms.UserControl
	{
		#region Event
		public event StatusBarInfTipDokumentEventHandler onStatusBarInformacija;

		public event EscapeTipDokumentEventHandler onEscapeTipDokument;
		#endregion

		#region Promenlivi
		/// <summary>
		/// The entry that Save writes. New resets it, and txtDokument_Validate replaces it with the
		/// stored instance when the code matches one.
		/// </summary>
		private CTipNaDokument      m_TipNaDokument;
		private GroupBox            m_grpTipNaDokumentProperties;
		private Label               lblDefaultKomentar;
		private Label               lblNalogEkstenzija;
		private txtControl          txtIme;
		private Label               lblIme;
		private Label               lblNumeracija;
		private txtControl          txtNumeracija;
		private txtControl          txtNalogEkstenzija;
		private txtControl          txtDefaultKomentar;
		private txtControl          txtRedenBroj;
		private Label               lblRedenBroj;
		private txtControl          txtDokument;
		private Label               lblDokument;
		private Panel               panelButtons;
		private Button              btnRecord;
		private Button              btnCancel;
		/// <summary>
		/// Created in the constructor and initialized with colTipDokument. Its events are what move
		/// this control between browsing and editing.
		/// </summary>
		public CtrlAllDokumenti      ctrlAllDok;
		/// <summary>
		/// Re-initialized before each code lookup and after each save, so lookups and the list see
		/// stored data.
		/// </summary>
		private CColTipNaDokument    colTipDokument;
		private Button              btnIzmeni;
		private Button              btnDodaj;
		/// <summary>
		/// Set by txtDokument_Validate when the typed code matched a stored entry. Cancel reads it
		/// to decide whether to blank the fields.
		/// </summary>
		private bool                m_isExsist;
		private Button              btnIzlez;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// False after New and true once Enter on the code finds an existing entry. While true,
		/// txtNumeracija_Leave skips its divisibility check because numbering is locked anyway.
		/// </summary>
		private bool                postoeckiTip;
		#endregion
		public pnlTipNaDokument()
		{
			// Must run first, because everything below touches controls that it creates.
			InitializeComponent();
			this.m_TipNaDokument = new CTipNaDokument();
			this.colTipDokument = new CColTipNaDokument();
			this.colTipDokument.Initialize();

			this.ctrlAllDok = new CtrlAllDokumenti();
			this.ctrlAllDok.Initialize(this.colTipDokument);
			ctrlAllDok.MoveInAll += new MoveInAllDokumentiEventHandler(ctrlAllDok_MoveInAll);
			ctrlAllDok.SelectOneOffAllDokumenti += new SelectFromAllDokumentiEventHandler(ctrlAllDok_SelectOneOffAllDokumenti);
			ctrlAllDok.NewDokument += new NewDokumentEventHandler(ctrlAllDok_NewDokument);

			this.LoadControlLanguage();
			this.txtDokument.GotFocus += new EventHandler(txtDokument_GotFocus);
			this.txtDokument.LostFocus += new EventHandler(txtDokument_LostFocus);
			this.txtNumeracija.GotFocus += new EventHandler(txtNumeracija_GotFocus);
			this.txtNumeracija.LostFocus += new EventHandler(txtNumeracija_LostFocus);
		}

		#region Variable destruction
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer components; the base class handles the
			// rest either way.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for DesignerDesigner suport - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpTipNaDokumentProperties = new System.Windows.Forms.GroupBox();
			this.txtRedenBroj = new txtControl();
			this.lblRedenBroj = new System.Windows.Forms.Label();
			this.txtDefaultKomentar = new txtControl();
			this.txtNalogEkstenzija = new txtControl();
			this.txtNumeracija = new txtControl();
			this.txtDokument = new txtControl();
			this.lblDefaultKomentar = new System.Windows.Forms.Label();
			this.lblNalogEkstenzija = new System.Windows.Forms.Label();
			this.txtIme = new txtControl();
			this.lblIme = new System.Windows.Forms.Label();
			this.lblNumeracija = new System.Windows.Forms.Label();
			this.lblDokument = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpTipNaDokumentProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpTipNaDokumentProperties
			// 
			this.m_grpTipNaDokumentProperties.Controls.Add(this.txtRedenBroj);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.lblRedenBroj);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.txtDefaultKomentar);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.txtNalogEkstenzija);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.txtNumeracija);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.txtDokument);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.lblDefaultKomentar);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.lblNalogEkstenzija);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.txtIme);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.lblIme);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.lblNumeracija);
			this.m_grpTipNaDokumentProperties.Controls.Add(this.lblDokument);
			this.m_grpTipNaDokumentProperties.Enabled = false;
			this.m_grpTipNaDokumentProperties.Location = new System.Drawing.Point(8, 0);
			this.m_grpTipNaDokumentProperties.Name = "m_grpTipNaDokumentProperties";
			this.m_grpTipNaDokumentProperties.Size = new System.Drawing.Size(637, 208);
			this.m_grpTipNaDokumentProperties.TabIndex = 1;
			this.m_grpTipNaDokumentProperties.TabStop = false;
			// 
			// txtRedenBroj
			// 
			this.txtRedenBroj.BackColor = System.Drawing.Color.White;
			this.txtRedenBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtRedenBroj.Location = new System.Drawing.Point(288, 176);
			this.txtRedenBroj.MaxLength = 50;
			this.txtRedenBroj.Name = "txtRedenBroj";
			this.txtRedenBroj.Size = new System.Drawing.Size(80, 23);
			this.txtRedenBroj.TabIndex = 11;
			this.txtRedenBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRedenBroj.Leave += new System.EventHandler(this.txtRedenBroj_Leave);
			this.txtRedenBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRedenBroj_KeyPress);
			// 
			// lblRedenBroj
			// 
			this.lblRedenBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblRedenBroj.Location = new System.Drawing.Point(8, 176);
			this.lblRedenBroj.Name = "lblRedenBroj";
			this.lblRedenBroj.Size = new System.Drawing.Size(275, 23);
			this.lblRedenBroj.TabIndex = 5;
			this.lblRedenBroj.Text = "Реден број:";
			this.lblRedenBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDefaultKomentar
			// 
			this.txtDefaultKomentar.BackColor = System.Drawing.Color.White;
			this.txtDefaultKomentar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDefaultKomentar.Location = new System.Drawing.Point(288, 144);
			this.txtDefaultKomentar.MaxLength = 50;
			this.txtDefaultKomentar.Name = "txtDefaultKomentar";
			this.txtDefaultKomentar.Size = new System.Drawing.Size(344, 23);
			this.txtDefaultKomentar.TabIndex = 10;
			this.txtDefaultKomentar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultKomentar_KeyPress);
			// 
			// txtNalogEkstenzija
			// 
			this.txtNalogEkstenzija.BackColor = System.Drawing.Color.White;
			this.txtNalogEkstenzija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtNalogEkstenzija.Location = new System.Drawing.Point(288, 112);
			this.txtNalogEkstenzija.MaxLength = 2;
			this.txtNalogEkstenzija.Name = "txtNalogEkstenzija";
			this.txtNalogEkstenzija.Size = new System.Drawing.Size(56, 23);
			this.txtNalogEkstenzija.TabIndex = 9;
			this.txtNalogEkstenzija.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNalogEkstenzija.Leave += new System.EventHandler(this.txtNalogEkstenzija_Leave);
			this.txtNalogEkstenzija.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNalogEkstenzija_KeyPress);
			// 
			// txtNumeracija
			// 
			this.txtNumeracija.BackColor = System.Drawing.Color.White;
			this.txtNumeracija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtNumeracija.Location = new System.Drawing.Point(288, 48);
			this.txtNumeracija.MaxLength = 3;
			this.txtNumeracija.Name = "txtNumeracija";
			this.txtNumeracija.Size = new System.Drawing.Size(56, 23);
			this.txtNumeracija.TabIndex = 7;
			this.txtNumeracija.Leave += new System.EventHandler(this.txtNumeracija_Leave);
			this.txtNumeracija.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeracija_KeyPress);
			// 
			// txtDokument
			// 
			this.txtDokument.BackColor = System.Drawing.Color.White;
			this.txtDokument.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDokument.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDokument.Location = new System.Drawing.Point(288, 16);
			this.txtDokument.MaxLength = 2;
			this.txtDokument.Name = "txtDokument";
			this.txtDokument.Size = new System.Drawing.Size(56, 23);
			this.txtDokument.TabIndex = 6;
			this.txtDokument.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDokument_KeyPress);
			// 
			// lblDefaultKomentar
			// 
			this.lblDefaultKomentar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblDefaultKomentar.Location = new System.Drawing.Point(8, 144);
			this.lblDefaultKomentar.Name = "lblDefaultKomentar";
			this.lblDefaultKomentar.Size = new System.Drawing.Size(275, 23);
			this.lblDefaultKomentar.TabIndex = 4;
			this.lblDefaultKomentar.Text = "Коментар на налогот:";
			this.lblDefaultKomentar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNalogEkstenzija
			// 
			this.lblNalogEkstenzija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblNalogEkstenzija.Location = new System.Drawing.Point(8, 112);
			this.lblNalogEkstenzija.Name = "lblNalogEkstenzija";
			this.lblNalogEkstenzija.Size = new System.Drawing.Size(275, 23);
			this.lblNalogEkstenzija.TabIndex = 3;
			this.lblNalogEkstenzija.Text = "Екстензија на налогот:";
			this.lblNalogEkstenzija.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtIme
			// 
			this.txtIme.BackColor = System.Drawing.Color.White;
			this.txtIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtIme.Location = new System.Drawing.Point(288, 80);
			this.txtIme.MaxLength = 50;
			this.txtIme.Name = "txtIme";
			this.txtIme.Size = new System.Drawing.Size(344, 23);
			this.txtIme.TabIndex = 8;
			this.txtIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIme_KeyPress);
			// 
			// lblIme
			// 
			this.lblIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblIme.Location = new System.Drawing.Point(8, 80);
			this.lblIme.Name = "lblIme";
			this.lblIme.Size = new System.Drawing.Size(275, 23);
			this.lblIme.TabIndex = 2;
			this.lblIme.Text = "Име:";
			this.lblIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNumeracija
			// 
			this.lblNumeracija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblNumeracija.Location = new System.Drawing.Point(8, 48);
			this.lblNumeracija.Name = "lblNumeracija";
			this.lblNumeracija.Size = new System.Drawing.Size(275, 23);
			this.lblNumeracija.TabIndex = 1;
			this.lblNumeracija.Text = "Нумерација:";
			this.lblNumeracija.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDokument
			// 
			this.lblDokument.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblDokument.Location = new System.Drawing.Point(8, 16);
			this.lblDokument.Name = "lblDokument";
			this.lblDokument.Size = new System.Drawing.Size(275, 23);
			this.lblDokument.TabIndex = 0;
			this.lblDokument.Text = "Документ:";
			this.lblDokument.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Location = new System.Drawing.Point(406, 214);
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
			this.btnIzmeni.Location = new System.Drawing.Point(330, 216);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 55;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(249, 216);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(75, 23);
			this.btnDodaj.TabIndex = 54;
			this.btnDodaj.Text = "Додај";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(570, 216);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 56;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlTipNaDokument
			// 
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpTipNaDokumentProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlTipNaDokument";
			this.Size = new System.Drawing.Size(648, 244);
			this.m_grpTipNaDokumentProperties.ResumeLayout(false);
			this.m_grpTipNaDokumentProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion

		#region CONTROL LOAD

		#region Control Language
		/// <summary>
		/// Replaces the designer's captions with localized strings, looked up by key.
		/// </summary>
		private void LoadControlLanguage()
		{
			btnDodaj.Text			= Lang.GetString("btnDodaj");
			btnIzmeni.Text			= Lang.GetString("btnIzmeni");
			btnRecord.Text			= Lang.GetString("btnSnimi");
			btnCancel.Text			= Lang.GetString("btnOtkazi");
			btnIzlez.Text			= Lang.GetString("btnIzlez");
			lblDefaultKomentar.Text	= Lang.GetString("nalogKomentar");
			lblNalogEkstenzija.Text	= Lang.GetString("nalogEkstenzija");
			lblRedenBroj.Text		= Lang.GetString("redenBroj");
			lblDokument.Text		= Lang.GetString("dokument");
			lblIme.Text				= Lang.GetString("ime");
			lblNumeracija.Text		= Lang.GetString("numeracija");
		}

		#endregion
		#endregion

		#region Metodi

		#region ForStatusInformacija
		/// <summary>
		/// Does nothing when passed false. When passed true, it posts the key hints for browsing:
		/// Esc, Insert and Enter.
		/// </summary>
		private void ForStatusInformacija(bool param)
		{
			if (param)
			{
				if(this.onStatusBarInformacija != null)
					this.onStatusBarInformacija(this, new StatusBarInfTipDokumentEventArgs("<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <Insert>-" + Lang.GetString("btnDodaj") + ", <Enter>-" + Lang.GetString("changeSelected")));
			}
		}

		#endregion

		#region ControlToObject
		/// <summary>
		/// Convert.ToInt32 throws on empty or non-integer text, so this is only called from Save
		/// after btnRecord_Click has checked that those fields are not empty.
		/// </summary>
		private void ControlToObject() 
		{
			this.m_TipNaDokument.Dokument		    = this.txtDokument.Text.Trim();
			this.m_TipNaDokument.Numeracija		    = this.txtNumeracija.Text.Trim();
			this.m_TipNaDokument.Ime				= this.txtIme.Text.Trim();
			this.m_TipNaDokument.NalogEkstenzija    = Convert.ToInt32(this.txtNalogEkstenzija.Text.Trim());
			this.m_TipNaDokument.DefaultKomentar	= this.txtDefaultKomentar.Text.Trim();
			this.m_TipNaDokument.RedenBroj			= Convert.ToInt32(this.txtRedenBroj.Text.Trim());
		}
		#endregion
		#region ObjectToControl
		/// <summary>
		/// Fills the fields from m_TipNaDokument, the entry that Save will write.
		/// </summary>
		private void ObjectToControl() 
		{
			this.txtDokument.Text			= this.m_TipNaDokument.Dokument.Trim();
			this.txtNumeracija.Text		    = this.m_TipNaDokument.Numeracija.Trim();
			this.txtIme.Text				= this.m_TipNaDokument.Ime.ToString();
			this.txtNalogEkstenzija.Text	= this.m_TipNaDokument.NalogEkstenzija.ToString();
			this.txtDefaultKomentar.Text	= this.m_TipNaDokument.DefaultKomentar.ToString();
			this.txtRedenBroj.Text			= this.m_TipNaDokument.RedenBroj.ToString();
		}
		#endregion
		#region ObjectToControl(CTipNaDokument dokument)
		/// <summary>
		/// Shows the given entry without assigning it to m_TipNaDokument, so a later Save still
		/// writes whatever m_TipNaDokument holds.
		/// </summary>
		private void ObjectToControl(CTipNaDokument dokument) 
		{
			this.txtDokument.Text			= dokument.Dokument.Trim();
			this.txtNumeracija.Text		    = dokument.Numeracija.Trim();
			this.txtIme.Text				= dokument.Ime.ToString();
			this.txtNalogEkstenzija.Text	= dokument.NalogEkstenzija.ToString();
			this.txtDefaultKomentar.Text	= dokument.DefaultKomentar.ToString();
			this.txtRedenBroj.Text			= dokument.RedenBroj.ToString();
		}
		#endregion

		#region New()
		/// <summary>
		/// Starts a blank entry. The extension field is cleared after ObjectToControl so it shows
		/// empty rather than the reset object's number. Add and Edit are disabled so that only Save
		/// and Cancel remain.
		/// </summary>
		private void New()
		{
			this.m_TipNaDokument.New();
			postoeckiTip = false;
			this.ObjectToControl();
			this.m_grpTipNaDokumentProperties.Enabled = true;
			this.txtDokument.Enabled = true;
			this.txtNumeracija.Enabled = true;
			this.txtNalogEkstenzija.Text = "";
			this.txtDokument.Focus();
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled = false;
			this.panelButtons.Enabled = true;
		}
		#endregion
		#region Edit()
		/// <summary>
		/// The code and numbering stay locked, so only the name, extension, comment and ordinal can
		/// change for an existing entry. The status bar is cleared while editing.
		/// </summary>
		private void Edit()
		{
			this.m_grpTipNaDokumentProperties.Enabled = true;
			this.txtDokument.Enabled = false;
			this.txtNumeracija.Enabled = false;
			this.txtIme.Focus();
			this.btnDodaj.Enabled = false;
			this.btnIzmeni.Enabled = false;
			this.panelButtons.Enabled = true;
			if (this.onStatusBarInformacija != null)
			{
				this.onStatusBarInformacija(this, new StatusBarInfTipDokumentEventArgs(""));
			}
		}
		#endregion
		#region Save()
		/// <summary>
		/// The field group is locked only when the entry's Save returns true. On failure the fields
		/// stay editable, but the browsing hints are posted in both cases.
		/// </summary>
		private void Save()
		{
			this.ControlToObject();
			if (this.m_TipNaDokument.Save())
			{
				this.m_grpTipNaDokumentProperties.Enabled = false;
			}
			ForStatusInformacija(true);
		}
		#endregion
		#region Cancel()
		/// <summary>
		/// Only an unsaved new entry (a code typed but m_isExsist false) has its fields blanked. An
		/// existing entry keeps its values on screen. Either way, the group is locked and Add and
		/// Edit come back.
		/// </summary>
		private void Cancel()
		{
			if ((this.txtDokument.Text != "") && (this.m_isExsist == false))
			{
				this.txtDokument.Text = "";
				this.txtNumeracija.Text = "";
				this.txtIme.Text = "";
				this.txtNalogEkstenzija.Text = "";
				this.txtDefaultKomentar.Text = "";
				this.txtRedenBroj.Text = "";
			}
			this.m_grpTipNaDokumentProperties.Enabled = false;
			this.btnDodaj.Enabled = true;
			this.btnIzmeni.Enabled = true;
			ForStatusInformacija(true);
		}
		#endregion

		#region txtDokument_Validate()
		/// <summary>
		/// Returns false only when the lookup yields null, after a warning. A result with an empty
		/// Dokument counts as a new code and leaves m_TipNaDokument untouched. A non-empty result
		/// becomes m_TipNaDokument, is shown, and sets m_isExsist.
		/// </summary>
		private bool txtDokument_Validate()
		{
			bool isOk = true;

			this.m_isExsist = false;

			this.colTipDokument.Initialize();
			CTipNaDokument TipD = this.colTipDokument.FindTipNaDokument(this.txtDokument.Text.Trim());
			if (TipD == null)
			{
				MessageBox.Show(Lang.GetString("messDBaseProblem"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.txtDokument.Focus();
				isOk = false;
			}
			else if (TipD.Dokument != "")
			{
				this.m_TipNaDokument = TipD;
				this.ObjectToControl();
				this.m_isExsist = true;
			}
			return isOk;
		}
		#endregion

		#endregion

		#region ctrlAlldok_xxx

		#region ctrlAllDok_NewDokument(object sender, NewDokumentEventArgs arg)
		/// <summary>
		/// Same path as the Add button. The list is disabled until Escape, Cancel or Save enables
		/// it again.
		/// </summary>
		private void ctrlAllDok_NewDokument(object sender, NewDokumentEventArgs arg)
		{
			this.New();
			this.txtDokument.Enabled = true;
			this.ctrlAllDok.Enabled = false;
		}
		#endregion
		#region ctrlAllDok_SelectOneOffAllDokumenti(object sender, SelectFromAllDokumentiEventArgs arg)
		/// <summary>
		/// With an empty code, the group is just unlocked and the list disabled. Otherwise the
		/// entry is loaded through the code lookup and then switched to edit mode, and the lookup's
		/// return value is not checked.
		/// </summary>
		private void ctrlAllDok_SelectOneOffAllDokumenti(object sender, SelectFromAllDokumentiEventArgs arg)
		{
			this.m_grpTipNaDokumentProperties.Enabled = true;
			this.txtDokument.Enabled = true;
			if (arg.Dokument != "")
			{
				this.txtDokument.Text = arg.Dokument;
				this.txtDokument_Validate();
				this.Edit();
			}
			this.ctrlAllDok.Enabled = false;
		}
		#endregion
		#region ctrlAllDok_MoveInAll(object sender, MoveInAllDokumentiEventArgs arg)
		/// <summary>
		/// A preview only: the found entry is displayed without becoming m_TipNaDokument, and Add
		/// and Edit are re-enabled.
		/// </summary>
		private void ctrlAllDok_MoveInAll(object sender, MoveInAllDokumentiEventArgs arg)
		{
			CTipNaDokument TipDokum = this.colTipDokument.FindTipNaDokument(arg.Dokument);
			this.ObjectToControl(TipDokum);
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
		}
		#endregion

		#endregion

		#region txt Events

		#region Dokument Events

		private void txtDokument_LostFocus(object sender, EventArgs e)
		{
			if (this.onStatusBarInformacija != null)
				this.onStatusBarInformacija(this, new StatusBarInfTipDokumentEventArgs(""));
		}
		/// <summary>
		/// Shows the prompt for entering a new code while the code box has focus; LostFocus clears
		/// it.
		/// </summary>
		private void txtDokument_GotFocus(object sender, EventArgs e)
		{
			if (this.onStatusBarInformacija != null)
				this.onStatusBarInformacija(this, new StatusBarInfTipDokumentEventArgs(Lang.GetString("newTipDokument") + " " + Lang.GetString("insertCode")));
		}
		#endregion

		#region Numeracija Events
		private void txtNumeracija_LostFocus(object sender, System.EventArgs e)
		{
			if (this.onStatusBarInformacija != null)
			{
				this.onStatusBarInformacija(this, new StatusBarInfTipDokumentEventArgs(""));
			}
		}

		/// <summary>
		/// Shows the numbering rule as a hint while the numbering box has focus.
		/// </summary>
		private void txtNumeracija_GotFocus(object sender, System.EventArgs e)
		{
			if (this.onStatusBarInformacija != null)
			{
				this.onStatusBarInformacija(this, new StatusBarInfTipDokumentEventArgs(Lang.GetString("messCelBrojNedelivSotri")));
			}
		}
		#endregion

		#endregion

		#region txt Leave Events
		/// <summary>
		/// Accepts only positive integers not divisible by 3. For example, 10 gives remainder 1 and
		/// passes, while 9 gives remainder 0, warns and keeps focus. 0 or a negative value
		/// refocuses without a message. "2.5" passes Convert.ToSingle, but Convert.ToInt32 throws
		/// and lands in the catch.
		/// </summary>
		private void txtNumeracija_Leave(object sender, System.EventArgs e)
		{
			int cel = 0;
			if (((TextBox)sender).Text.Trim() != "" && this.postoeckiTip == false)	
			{
				try
				{
					if (Convert.ToSingle(((TextBox)sender).Text.Trim()) <= 0)
					{
						this.txtNumeracija.Focus();
					}
					else
					{
						Math.DivRem(Convert.ToInt32(((TextBox)sender).Text.Trim()), 3, out cel);
						if (cel == 0) 
						{
							MessageBox.Show(Lang.GetString("brojDelivSoTri"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							this.txtNumeracija.Focus();
						}
					}
				}
				catch(Exception)
				{
					MessageBox.Show(Lang.GetString("messCelBrojNedelivSotri"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.txtNumeracija.Focus();
				}
			}
		}

		/// <summary>
		/// Accepts 11 through 98. For example, 10 or 99 silently refocuses, while 11 passes.
		/// Non-integer text shows a warning.
		/// </summary>
		private void txtNalogEkstenzija_Leave(object sender, System.EventArgs e)
		{
			if(((TextBox)sender).Text.Trim() != "")
			{
				try
				{
					if(Convert.ToInt32(((TextBox)sender).Text.Trim()) <= 10 || Convert.ToInt32(((TextBox)sender).Text.Trim()) >= 99)
					{
						this.txtNalogEkstenzija.Focus();
			
					}
				}
				catch(Exception)
				{
					MessageBox.Show(Lang.GetString("messCelBroj"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.txtNalogEkstenzija.Focus();
				}
			}
		}
		#endregion
		#region txtRedenBroj_Leave(object sender, System.EventArgs e)
		/// <summary>
		/// Rejects only negative values by refocusing, so 0 is accepted. Non-integer text shows a
		/// warning.
		/// </summary>
		private void txtRedenBroj_Leave(object sender, System.EventArgs e)
		{
			if(((TextBox)sender).Text.Trim() != "")
			{
				try
				{
					if(Convert.ToInt32(((TextBox)sender).Text.Trim()) < 0)
					{
						this.txtRedenBroj.Focus();
			
					}
				}
				catch(Exception)
				{
					MessageBox.Show(Lang.GetString("messCelBroj"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.txtRedenBroj.Focus();
				}
			}
		}
		#endregion

		#region txt KeyPress Events

		#region txtDokument_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		/// <summary>
		/// Enter runs the lookup even on an empty code, then treats empty as failure. On success,
		/// an existing code is shown and its code and numbering are locked, with postoeckiTip set.
		/// A new code unlocks numbering and sends Tab so that focus moves on. Escape cancels back
		/// to the list.
		/// </summary>
		private void txtDokument_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool isOk = false;

			switch(e.KeyChar)
			{
				case (char)(Keys.Enter):
				{
					isOk = this.txtDokument_Validate();
					if (this.txtDokument.Text.Trim() == "")
					{
						isOk = false;
					}

					if (isOk)
					{
						CTipNaDokument TipD = this.colTipDokument.FindTipNaDokument(this.txtDokument.Text.Trim());
						if (TipD.Dokument != "")
						{
							this.ObjectToControl(TipD);
							this.postoeckiTip = true;
							this.txtDokument.Enabled = false;
							this.txtNumeracija.Enabled = false;
						}
						else
						{
							this.txtNumeracija.Enabled = true;
							SendKeys.Send("\t");
						}
						break;
					}
					else
					{
						break;
					}
				}
				case (char)(Keys.Escape):// esc
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}

			}			
		}
		#endregion
		#region txtNumeracija_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		/// <summary>
		/// Enter sends Tab only when numbering is non-empty, so the Leave check then runs. An empty
		/// field keeps focus.
		/// </summary>
		private void txtNumeracija_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool isOk = true;

			switch(e.KeyChar)
			{
				case (char)(Keys.Enter):
				{
					if (this.txtNumeracija.Text.Trim() == "")
					{
						isOk = false;
					}

					if (isOk)
					{						
						SendKeys.Send("\t");
						break;
					}
					else
					{
						break;
					}
				}
				case (char)(Keys.Escape):// esc
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}				
			}
		}
		#endregion

		#region txtIme_KeyPress
		/// <summary>
		/// Same Enter rule as numbering: an empty name keeps focus.
		/// </summary>
		private void txtIme_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool isOk = true;

			switch(e.KeyChar)
			{
				case (char)(Keys.Enter):
				{
					if (this.txtIme.Text.Trim() == "")
					{
						isOk = false;
					}

					if (isOk)
					{						
						SendKeys.Send("\t");
						break;
					}
					else
					{
						break;
					}
				}
				case (char)(Keys.Escape):// esc
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}				
			}
		}
		#endregion

		#region txtNalogEkstenzija_KeyPress
		/// <summary>
		/// Enter always tabs on; the range check happens in the Leave handler.
		/// </summary>
		private void txtNalogEkstenzija_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)(Keys.Enter):
				{
					SendKeys.Send("\t");
					break;
				}

				case (char)(Keys.Escape):// esc
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}
			}	
		}
		#endregion

		#region txtDefaultKomentar_KeyPress
		private void txtDefaultKomentar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)(Keys.Enter):
				{
					SendKeys.Send("\t");
					break;
				}

				case (char)(Keys.Escape):
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}
			}
		}
		#endregion

		#region txtRedenBroj_KeyPress
		/// <summary>
		/// Enter jumps to Save when the text is non-empty, without trimming, which triggers the
		/// Leave check. Escape cancels.
		/// </summary>
		private void txtRedenBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)(Keys.Enter):
				{
					if (this.txtRedenBroj.Text != "")
					{
						this.btnRecord.Focus();
					}
					break;
				}

				case (char)(Keys.Escape):
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}
			}
		}
		#endregion

		#endregion

		#region EscapeFromTextBox()
		/// <summary>
		/// Shared by every Escape path and the Cancel button: cancels the current edit, then
		/// re-enables the list and focuses its list view.
		/// </summary>
		private void EscapeFromTextBox()
		{
			this.Cancel();
			this.ctrlAllDok.Enabled = true;
			this.ctrlAllDok.lstViewAllDokumenti.Focus();
		}
		#endregion

		#region Button Events

		#region btnRecord_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Every field except the comment must be non-empty; only the ordinal and extension are
		/// trimmed for this check. After Save, the collection and list are reloaded whatever Save
		/// returned, and the list gets focus back.
		/// </summary>
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			if (this.txtRedenBroj.Text.Trim() != "" && this.txtNumeracija.Text != "" && this.txtNalogEkstenzija.Text.Trim() != "" && this.txtIme.Text != "" && this.txtDokument.Text != "")
			{
				this.Save();
				this.colTipDokument.Initialize();
				this.ctrlAllDok.Initialize(this.colTipDokument);
				this.panelButtons.Enabled = false;
				this.ctrlAllDok.Enabled = true;
				this.ctrlAllDok.lstViewAllDokumenti.Focus();
			}
			else
			{
				MessageBox.Show(Lang.GetString("messUncompletedData"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.txtIme.Focus();
			}
		}
		#endregion
		#region btnCancel_Click(object sender, System.EventArgs e)
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.EscapeFromTextBox();
			this.panelButtons.Enabled = false;
		}
		#endregion

		#region btnDodaj_Click
		/// <summary>
		/// Same path as the list's new-entry event: start a blank entry and disable the list.
		/// </summary>
		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			this.New();
			this.txtDokument.Enabled = true;
			this.ctrlAllDok.Enabled = false;
		}
		#endregion

		#region btnIzmeni_Click(object sender, EventArgs e)

		/// <summary>
		/// Calls the list control's OnSelectOneOffAllDokumenti instead of Edit, so no fields are
		/// loaded or unlocked here.
		/// </summary>
		private void btnIzmeni_Click(object sender, EventArgs e)
		{
			this.ctrlAllDok.OnSelectOneOffAllDokumenti();
		}
		#endregion
		#region btnIzlez_Click(object sender, EventArgs e)
		/// <summary>
		/// Subscribers receive null event arguments.
		/// </summary>
		private void btnIzlez_Click(object sender, EventArgs e)
		{
			if(this.onEscapeTipDokument != null)
				this.onEscapeTipDokument(this, null);
		}
		#endregion

		#region Keypress So Esc

		#region btnDodaj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		/// <summary>
		/// On the Add, Edit, Save and Cancel buttons, Escape behaves like the Cancel button.
		/// </summary>
		private void btnDodaj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)(Keys.Escape):
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}
			}
		}
		#endregion
		#region btnIzmeni_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		private void btnIzmeni_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)(Keys.Escape):
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}			
			}
		}
		#endregion
		#region btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		private void btnRecord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)(Keys.Escape):
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}
			}		
		}
		#endregion
		#region btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		private void btnCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)(Keys.Escape):
				{
					this.EscapeFromTextBox();
					this.panelButtons.Enabled = false;
					break;
				}			
			}		
		}
		#endregion
		
		#endregion

		#endregion
	}
}
