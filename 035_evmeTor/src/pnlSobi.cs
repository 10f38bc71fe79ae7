/*
 * Provides a Windows Forms panel for viewing, adding and editing one room record: room number,
 * floor, single and double bed counts, TV and minibar flags, category and view codes, and a
 * description. The room being saved lives in m_Soba. ObjectToControl fills the text boxes from a
 * room, and ControlToObject copies them back just before Save. The room list control frmAllSobi
 * drives the panel through three events: one shows a room, one opens it for editing, one starts a
 * new room. Category and view codes are checked with CVratiKategorija and CVratiPogled, and pick
 * lists for them appear in overlay panels. Enter moves focus with a Tab keystroke and Escape
 * cancels, while the isEsc flag keeps the room number's Leave handler from reloading the room
 * right after a cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Accounting;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	public class pnlSobi : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Backing delegate for onEscapeSobi; btnIzlez_Click invokes it with a null EventArgs.
		/// </summary>
		private EscapeSobiEventHandler	f;
		/// <summary>
		/// Custom accessors lock on this instance while combining or removing handlers on the
		/// backing delegate.
		/// </summary>
		public event EscapeSobiEventHandler onEscapeSobi
		{ 
			add
			{
				lock(this)
				{
					f += value;
				}
			}
			remove
			{
				lock(this)
				{
					f -= value;
				}
			}
		}
		/// <summary>
		/// Room that Save writes. New resets it, and txtSobaBroj_Leave swaps in a room found in
		/// storage. The list-selection handlers only fill the controls, so a save after them still
		/// goes through this object via ControlToObject.
		/// </summary>
		private ISoba m_Soba;
		private System.Windows.Forms.GroupBox m_grpSobiProperties;
		private System.Windows.Forms.Label lblKategorijaFix;
		private Accounting.txtControl txtPogled;
		private Accounting.txtControl txtKategorija;
		private System.Windows.Forms.Label lblPogledFix;
		/// <summary>
		/// Room collection, re-initialised after every successful record click and handed back to
		/// frmAllSobi so the list shows the change.
		/// </summary>
		private CCollSobi collSobi;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Public room list, wired to this panel through NewSoba, SelectOneofAllSobi and MoveInAll;
		/// focus returns to its list view after save, cancel or Escape.
		/// </summary>
		public ctrlAllSobi frmAllSobi;
		public Accounting.txtControl txtSobaBroj;
		private System.Windows.Forms.Label lblSobaBroj;
		private Accounting.txtControl txtOpis;
		private System.Windows.Forms.Label lblOpis;
		public Accounting.txtControl txtSingleBed;
		private System.Windows.Forms.Label lblEdKrevet;
		private Accounting.txtControl txtDoubleBed;
		private System.Windows.Forms.Label lblDupliKreveti;
		/// <summary>
		/// Looks up stored rooms by number for the list handlers and for Cancel.
		/// </summary>
		private CVratiSoba vratiSoba;
		private Accounting.txtControl txtSprat;
		private System.Windows.Forms.Label lblSprat;
		public Accounting.txtControl txtTV;
		private System.Windows.Forms.Label lblTV;
		private Accounting.txtControl txtMiniBar;
		private System.Windows.Forms.Label lblMinibar;
		private System.Windows.Forms.Label lblKategorija;
		private System.Windows.Forms.Label lblPogled;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
		private System.Windows.Forms.Button btnIzlez;
		private System.Windows.Forms.Panel pnlAllKategorii;
		private System.Windows.Forms.Panel pnlAllPogledi;
		private CCollKategorija m_collKategorija;
		private ctrlAllKategorii m_ctrlAllKategorii;
		private CCollPogledi m_collPogledi;
		private ctrlAllPogledi m_ctrlAllPogledi;
		private System.Windows.Forms.Button btnAllPogledi;
		private System.Windows.Forms.Button btnAllKategorii;
		/// <summary>
		/// Set by Cancel and cleared by New, Edit and Save; txtSobaBroj_Leave reads it to skip one
		/// reload-and-edit after a cancel, then clears it.
		/// </summary>
		private bool isEsc;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public pnlSobi()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it overwrites the designer texts of labels
			// that must already exist.
			LoadControlLanguage();
			m_Soba = new CSobi();
			vratiSoba = new CVratiSoba();
			collSobi = new CCollSobi();
			// The collection is loaded before frmAllSobi.Initialize receives it, and the three
			// list events are subscribed before that call.
			collSobi.Initialize();
			frmAllSobi = new ctrlAllSobi();
			frmAllSobi.NewSoba += new NewSobaEventHandler(frmAllSobi_NewSoba);           
			frmAllSobi.SelectOneofAllSobi += new SelectFromAllSobiEventHandler(frmAllSobi_SelectOneofAllSobi);
			frmAllSobi.MoveInAll += new MoveInAllSobiEventHandler(frmAllSobi_MoveInAll);
			frmAllSobi.Initialize(collSobi);
			btnIzmeni.Enabled = true;
			isEsc = false;

			m_collKategorija = new CCollKategorija();
			m_ctrlAllKategorii = new ctrlAllKategorii();
			m_ctrlAllKategorii.SelectOneofAllKategory += new SelectFromAllKategoriiEventHandler(m_ctrlAllKategorii_SelectOneofAllKategory);
			m_ctrlAllKategorii.EscapeFromKategory += new EscapeFromKategoriiEventHandler(m_ctrlAllKategorii_EscapeFromKategory);
			// The pick list matches its 505x205 overlay panel, and its list view is 10 pixels
			// smaller in each direction.
			m_ctrlAllKategorii.Size = new System.Drawing.Size(505,205);
			m_ctrlAllKategorii.lstViewAllKategorii.Size = new System.Drawing.Size(495,195);
			pnlAllKategorii.Controls.Add(m_ctrlAllKategorii);
			// Stays hidden until FindAllKategorii shows it; the selection and escape handlers hide
			// it again.
			pnlAllKategorii.Visible = false;

			m_collPogledi = new CCollPogledi();
			m_ctrlAllPogledi = new ctrlAllPogledi();
			m_ctrlAllPogledi.SelectOneofAllPogledi += new SelectFromAllPoglediEventHandler(m_ctrlAllPogledi_SelectOneofAllPogledi);
			m_ctrlAllPogledi.EscapeFromPogledi += new EscapeFromPoglediEventHandler(m_ctrlAllPogledi_EscapeFromPogledi);
			m_ctrlAllPogledi.Size = new System.Drawing.Size(505,205);
			// Same sizing as the category pick list, since both overlays share location and size.
			m_ctrlAllPogledi.lstViewAllPogledi.Size = new System.Drawing.Size(495,195);
			pnlAllPogledi.Controls.Add(m_ctrlAllPogledi);
			pnlAllPogledi.Visible = false;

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
       	#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpSobiProperties = new System.Windows.Forms.GroupBox();
			this.btnAllPogledi = new System.Windows.Forms.Button();
			this.btnAllKategorii = new System.Windows.Forms.Button();
			this.lblPogled = new System.Windows.Forms.Label();
			this.lblKategorija = new System.Windows.Forms.Label();
			this.txtTV = new Accounting.txtControl();
			this.lblTV = new System.Windows.Forms.Label();
			this.txtMiniBar = new Accounting.txtControl();
			this.lblMinibar = new System.Windows.Forms.Label();
			this.txtSprat = new Accounting.txtControl();
			this.lblSprat = new System.Windows.Forms.Label();
			this.txtSingleBed = new Accounting.txtControl();
			this.lblEdKrevet = new System.Windows.Forms.Label();
			this.txtDoubleBed = new Accounting.txtControl();
			this.lblDupliKreveti = new System.Windows.Forms.Label();
			this.txtOpis = new Accounting.txtControl();
			this.lblOpis = new System.Windows.Forms.Label();
			this.txtSobaBroj = new Accounting.txtControl();
			this.lblSobaBroj = new System.Windows.Forms.Label();
			this.txtPogled = new Accounting.txtControl();
			this.txtKategorija = new Accounting.txtControl();
			this.lblPogledFix = new System.Windows.Forms.Label();
			this.lblKategorijaFix = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.pnlAllKategorii = new System.Windows.Forms.Panel();
			this.pnlAllPogledi = new System.Windows.Forms.Panel();
			this.m_grpSobiProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpSobiProperties
			// 
			this.m_grpSobiProperties.Controls.Add(this.btnAllPogledi);
			this.m_grpSobiProperties.Controls.Add(this.btnAllKategorii);
			this.m_grpSobiProperties.Controls.Add(this.lblPogled);
			this.m_grpSobiProperties.Controls.Add(this.lblKategorija);
			this.m_grpSobiProperties.Controls.Add(this.txtTV);
			this.m_grpSobiProperties.Controls.Add(this.lblTV);
			this.m_grpSobiProperties.Controls.Add(this.txtMiniBar);
			this.m_grpSobiProperties.Controls.Add(this.lblMinibar);
			this.m_grpSobiProperties.Controls.Add(this.txtSprat);
			this.m_grpSobiProperties.Controls.Add(this.lblSprat);
			this.m_grpSobiProperties.Controls.Add(this.txtSingleBed);
			this.m_grpSobiProperties.Controls.Add(this.lblEdKrevet);
			this.m_grpSobiProperties.Controls.Add(this.txtDoubleBed);
			this.m_grpSobiProperties.Controls.Add(this.lblDupliKreveti);
			this.m_grpSobiProperties.Controls.Add(this.txtOpis);
			this.m_grpSobiProperties.Controls.Add(this.lblOpis);
			this.m_grpSobiProperties.Controls.Add(this.txtSobaBroj);
			this.m_grpSobiProperties.Controls.Add(this.lblSobaBroj);
			this.m_grpSobiProperties.Controls.Add(this.txtPogled);
			this.m_grpSobiProperties.Controls.Add(this.txtKategorija);
			this.m_grpSobiProperties.Controls.Add(this.lblPogledFix);
			this.m_grpSobiProperties.Controls.Add(this.lblKategorijaFix);
			this.m_grpSobiProperties.Enabled = false;
			this.m_grpSobiProperties.Location = new System.Drawing.Point(8, 8);
			this.m_grpSobiProperties.Name = "m_grpSobiProperties";
			this.m_grpSobiProperties.Size = new System.Drawing.Size(615, 173);
			this.m_grpSobiProperties.TabIndex = 0;
			this.m_grpSobiProperties.TabStop = false;
			// 
			// btnAllPogledi
			// 
			this.btnAllPogledi.Location = new System.Drawing.Point(169, 112);
			this.btnAllPogledi.Name = "btnAllPogledi";
			this.btnAllPogledi.Size = new System.Drawing.Size(36, 23);
			this.btnAllPogledi.TabIndex = 76;
			this.btnAllPogledi.TabStop = false;
			this.btnAllPogledi.Text = "...";
			this.btnAllPogledi.UseVisualStyleBackColor = true;
			this.btnAllPogledi.Click += new System.EventHandler(this.btnAllPogledi_Click);
			// 
			// btnAllKategorii
			// 
			this.btnAllKategorii.Location = new System.Drawing.Point(169, 80);
			this.btnAllKategorii.Name = "btnAllKategorii";
			this.btnAllKategorii.Size = new System.Drawing.Size(36, 23);
			this.btnAllKategorii.TabIndex = 75;
			this.btnAllKategorii.TabStop = false;
			this.btnAllKategorii.Text = "...";
			this.btnAllKategorii.UseVisualStyleBackColor = true;
			this.btnAllKategorii.Click += new System.EventHandler(this.btnAllKategorii_Click);
			// 
			// lblPogled
			// 
			this.lblPogled.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPogled.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPogled.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPogled.Location = new System.Drawing.Point(211, 112);
			this.lblPogled.Name = "lblPogled";
			this.lblPogled.Size = new System.Drawing.Size(370, 23);
			this.lblPogled.TabIndex = 51;
			this.lblPogled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKategorija
			// 
			this.lblKategorija.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblKategorija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblKategorija.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblKategorija.Location = new System.Drawing.Point(211, 80);
			this.lblKategorija.Name = "lblKategorija";
			this.lblKategorija.Size = new System.Drawing.Size(370, 23);
			this.lblKategorija.TabIndex = 50;
			this.lblKategorija.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTV
			// 
			this.txtTV.BackColor = System.Drawing.Color.White;
			this.txtTV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTV.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTV.Location = new System.Drawing.Point(534, 16);
			this.txtTV.MaxLength = 1;
			this.txtTV.Name = "txtTV";
			this.txtTV.Size = new System.Drawing.Size(47, 23);
			this.txtTV.TabIndex = 16;
			this.txtTV.Leave += new System.EventHandler(this.txtTV_Leave);
			this.txtTV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTV_KeyPress);
			// 
			// lblTV
			// 
			this.lblTV.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTV.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTV.Location = new System.Drawing.Point(442, 16);
			this.lblTV.Name = "lblTV";
			this.lblTV.Size = new System.Drawing.Size(87, 23);
			this.lblTV.TabIndex = 49;
			this.lblTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblTV.Text = "TV";
			// 
			// txtMiniBar
			// 
			this.txtMiniBar.BackColor = System.Drawing.Color.White;
			this.txtMiniBar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtMiniBar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtMiniBar.Location = new System.Drawing.Point(534, 48);
			this.txtMiniBar.MaxLength = 1;
			this.txtMiniBar.Name = "txtMiniBar";
			this.txtMiniBar.Size = new System.Drawing.Size(47, 23);
			this.txtMiniBar.TabIndex = 17;
			this.txtMiniBar.Leave += new System.EventHandler(this.txtMiniBar_Leave);
			this.txtMiniBar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiniBar_KeyPress);
			// 
			// lblMinibar
			// 
			this.lblMinibar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblMinibar.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblMinibar.Location = new System.Drawing.Point(442, 48);
			this.lblMinibar.Name = "lblMinibar";
			this.lblMinibar.Size = new System.Drawing.Size(87, 23);
			this.lblMinibar.TabIndex = 46;
			this.lblMinibar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMinibar.Text = "Мини бар:";
			// 
			// txtSprat
			// 
			this.txtSprat.BackColor = System.Drawing.Color.White;
			this.txtSprat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSprat.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtSprat.Location = new System.Drawing.Point(110, 48);
			this.txtSprat.MaxLength = 2;
			this.txtSprat.Name = "txtSprat";
			this.txtSprat.Size = new System.Drawing.Size(53, 23);
			this.txtSprat.TabIndex = 11;
			this.txtSprat.Leave += new System.EventHandler(this.txtSprat_Leave);
			this.txtSprat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSprat_KeyPress);
			// 
			// lblSprat
			// 
			this.lblSprat.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSprat.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSprat.Location = new System.Drawing.Point(8, 48);
			this.lblSprat.Name = "lblSprat";
			this.lblSprat.Size = new System.Drawing.Size(102, 23);
			this.lblSprat.TabIndex = 44;
			this.lblSprat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSprat.Text = "Спрат:";
			// 
			// txtSingleBed
			// 
			this.txtSingleBed.BackColor = System.Drawing.Color.White;
			this.txtSingleBed.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSingleBed.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtSingleBed.Location = new System.Drawing.Point(368, 16);
			this.txtSingleBed.MaxLength = 2;
			this.txtSingleBed.Name = "txtSingleBed";
			this.txtSingleBed.Size = new System.Drawing.Size(53, 23);
			this.txtSingleBed.TabIndex = 14;
			this.txtSingleBed.Leave += new System.EventHandler(this.txtSingleBed_Leave);
			this.txtSingleBed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSingleBed_KeyPress);
			// 
			// lblEdKrevet
			// 
			this.lblEdKrevet.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblEdKrevet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEdKrevet.Location = new System.Drawing.Point(211, 16);
			this.lblEdKrevet.Name = "lblEdKrevet";
			this.lblEdKrevet.Size = new System.Drawing.Size(157, 23);
			this.lblEdKrevet.TabIndex = 41;
			this.lblEdKrevet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEdKrevet.Text = "Единечни кревети:";
			// 
			// txtDoubleBed
			// 
			this.txtDoubleBed.BackColor = System.Drawing.Color.White;
			this.txtDoubleBed.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDoubleBed.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDoubleBed.Location = new System.Drawing.Point(368, 48);
			this.txtDoubleBed.MaxLength = 2;
			this.txtDoubleBed.Name = "txtDoubleBed";
			this.txtDoubleBed.Size = new System.Drawing.Size(53, 23);
			this.txtDoubleBed.TabIndex = 15;
			this.txtDoubleBed.Leave += new System.EventHandler(this.txtDoubleBed_Leave);
			this.txtDoubleBed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDoubleBed_KeyPress);
			// 
			// lblDupliKreveti
			// 
			this.lblDupliKreveti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblDupliKreveti.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDupliKreveti.Location = new System.Drawing.Point(214, 48);
			this.lblDupliKreveti.Name = "lblDupliKreveti";
			this.lblDupliKreveti.Size = new System.Drawing.Size(154, 23);
			this.lblDupliKreveti.TabIndex = 34;
			this.lblDupliKreveti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDupliKreveti.Text = "Двојни кревети:";
			// 
			// txtOpis
			// 
			this.txtOpis.BackColor = System.Drawing.Color.White;
			this.txtOpis.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOpis.Location = new System.Drawing.Point(110, 144);
			this.txtOpis.MaxLength = 50;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.Size = new System.Drawing.Size(471, 23);
			this.txtOpis.TabIndex = 18;
			this.txtOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpis_KeyPress);
			// 
			// lblOpis
			// 
			this.lblOpis.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblOpis.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblOpis.Location = new System.Drawing.Point(8, 144);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(102, 23);
			this.lblOpis.TabIndex = 8;
			this.lblOpis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOpis.Text = "Опис:";
			// 
			// txtSobaBroj
			// 
			this.txtSobaBroj.BackColor = System.Drawing.Color.White;
			this.txtSobaBroj.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSobaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtSobaBroj.Location = new System.Drawing.Point(110, 16);
			this.txtSobaBroj.MaxLength = 4;
			this.txtSobaBroj.Name = "txtSobaBroj";
			this.txtSobaBroj.Size = new System.Drawing.Size(53, 23);
			this.txtSobaBroj.TabIndex = 10;
			this.txtSobaBroj.Leave += new System.EventHandler(this.txtSobaBroj_Leave);
			this.txtSobaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSobaBroj_KeyPress);
			// 
			// lblSobaBroj
			// 
			this.lblSobaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSobaBroj.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSobaBroj.Location = new System.Drawing.Point(5, 16);
			this.lblSobaBroj.Name = "lblSobaBroj";
			this.lblSobaBroj.Size = new System.Drawing.Size(105, 23);
			this.lblSobaBroj.TabIndex = 33;
			this.lblSobaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSobaBroj.Text = "Соба број:";
			// 
			// txtPogled
			// 
			this.txtPogled.BackColor = System.Drawing.Color.White;
			this.txtPogled.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtPogled.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtPogled.Location = new System.Drawing.Point(110, 112);
			this.txtPogled.MaxLength = 5;
			this.txtPogled.Name = "txtPogled";
			this.txtPogled.Size = new System.Drawing.Size(53, 23);
			this.txtPogled.TabIndex = 13;
			this.txtPogled.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPogled_KeyPress);
			// 
			// txtKategorija
			// 
			this.txtKategorija.BackColor = System.Drawing.Color.White;
			this.txtKategorija.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKategorija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtKategorija.Location = new System.Drawing.Point(110, 80);
			this.txtKategorija.MaxLength = 5;
			this.txtKategorija.Name = "txtKategorija";
			this.txtKategorija.Size = new System.Drawing.Size(53, 23);
			this.txtKategorija.TabIndex = 12;
			this.txtKategorija.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKategorija_KeyPress);
			// 
			// lblPogledFix
			// 
			this.lblPogledFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPogledFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPogledFix.Location = new System.Drawing.Point(35, 112);
			this.lblPogledFix.Name = "lblPogledFix";
			this.lblPogledFix.Size = new System.Drawing.Size(75, 23);
			this.lblPogledFix.TabIndex = 7;
			this.lblPogledFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblPogledFix.Text = "Поглед:";
			// 
			// lblKategorijaFix
			// 
			this.lblKategorijaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblKategorijaFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblKategorijaFix.Location = new System.Drawing.Point(8, 80);
			this.lblKategorijaFix.Name = "lblKategorijaFix";
			this.lblKategorijaFix.Size = new System.Drawing.Size(102, 23);
			this.lblKategorijaFix.TabIndex = 6;
			this.lblKategorijaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblKategorijaFix.Text = "Категорија:";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelButtons.Location = new System.Drawing.Point(384, 185);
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
			// btnIzmeni
			// 
			this.btnIzmeni.Location = new System.Drawing.Point(307, 187);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 55;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(226, 187);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(75, 23);
			this.btnDodaj.TabIndex = 54;
			this.btnDodaj.Text = "Додај";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(548, 187);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 56;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlAllKategorii
			// 
			this.pnlAllKategorii.Location = new System.Drawing.Point(118, 8);
			this.pnlAllKategorii.Name = "pnlAllKategorii";
			this.pnlAllKategorii.Size = new System.Drawing.Size(505, 205);
			this.pnlAllKategorii.TabIndex = 57;
			this.pnlAllKategorii.Visible = false;
			// 
			// pnlAllPogledi
			// 
			this.pnlAllPogledi.Location = new System.Drawing.Point(118, 8);
			this.pnlAllPogledi.Name = "pnlAllPogledi";
			this.pnlAllPogledi.Size = new System.Drawing.Size(505, 205);
			this.pnlAllPogledi.TabIndex = 58;
			this.pnlAllPogledi.Visible = false;
			// 
			// pnlSobi
			// 
			this.Controls.Add(this.pnlAllPogledi);
			this.Controls.Add(this.pnlAllKategorii);
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpSobiProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlSobi";
			this.Size = new System.Drawing.Size(630, 218);
			this.m_grpSobiProperties.ResumeLayout(false);
			this.m_grpSobiProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Translates the labels, column names and messages in different language. 
		/// </summary>
		private void LoadControlLanguage()
		{ 
			// Replaces the designer's fixed captions with resource strings; lblTV is not listed,
			// so it keeps the designer text.
			lblMinibar.Text = MultiLang.Lang.GetString("STR_MiniBar");
			lblSprat.Text = MultiLang.Lang.GetString("STR_Sprat");
			lblEdKrevet.Text = MultiLang.Lang.GetString("STR_SingleBeds");
			lblDupliKreveti.Text = MultiLang.Lang.GetString("STR_DoubleBeds");
			lblOpis.Text = MultiLang.Lang.GetString("description");
			lblSobaBroj.Text = MultiLang.Lang.GetString("STR_SobaBroj");
			lblPogledFix.Text = MultiLang.Lang.GetString("STR_Pogled");
			lblKategorijaFix.Text = MultiLang.Lang.GetString("STR_Kategorija");
			btnDodaj.Text = MultiLang.Lang.GetString("btnDodaj");
			btnIzmeni.Text = MultiLang.Lang.GetString("btnIzmeni");
			btnRecord.Text = MultiLang.Lang.GetString("btnSnimi");
			btnCancel.Text = MultiLang.Lang.GetString("btnOtkazi");
			btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");
		}


		/// <summary>
		/// Browsing: shows the room without entering edit mode, enables Add and Edit, and disables
		/// Save and Cancel.
		/// </summary>
		private void frmAllSobi_MoveInAll(object sender, MoveInAllSobiEventArgs arg)
		{
			// The found room goes straight into the controls; m_Soba is left unchanged.
			CSobi soba = vratiSoba.FindSoba(arg.BrojSoba);
			ObjectToControl(soba);
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			panelButtons.Enabled = false;
		}


		/// <summary>
		/// Opens the selected room for editing: fills the controls, enables Save and Cancel, then
		/// locks number and floor through Edit.
		/// </summary>
		private void frmAllSobi_SelectOneofAllSobi(object sender, SelectFromAllSobiEventArgs arg)
		{
			CSobi soba = vratiSoba.FindSoba(arg.BrojSoba);
			ObjectToControl(soba);
			panelButtons.Enabled = true;
			Edit();
		}

		/// <summary>
		/// Starts a blank room, the same as clicking Add.
		/// </summary>
		private void frmAllSobi_NewSoba(object sender, NewSobaEventArgs arg)
		{
			New();
			panelButtons.Enabled = true;
		}

		/// <summary>
		/// Copies the controls into m_Soba. Convert.ToInt32 throws FormatException for empty or
		/// non-numeric number, floor or bed text, so those fields must already hold integers.
		/// </summary>
		private void ControlToObject()
		{
			m_Soba.BrojSoba		= Convert.ToInt32(this.txtSobaBroj.Text);
			m_Soba.Kategory		= this.txtKategorija.Text.Trim();
			m_Soba.Opis			= this.txtOpis.Text.Trim();
			m_Soba.Pogled		= this.txtPogled.Text.Trim();
			m_Soba.Sprat		= Convert.ToInt32(this.txtSprat.Text);
			m_Soba.SingleBed	= Convert.ToInt32(this.txtSingleBed.Text);
			m_Soba.DoubleBed	= Convert.ToInt32(this.txtDoubleBed.Text);
			// TV is true only when the text equals the localized "D" string exactly; "N", empty or
			// any other text gives false.
			if (txtTV.Text == MultiLang.Lang.GetString("D"))
			{
				m_Soba.TV = true;
			}
			else
			{
				m_Soba.TV = false;
			}
			if (txtMiniBar.Text == MultiLang.Lang.GetString("D"))
			{
				m_Soba.MiniBar = true;
			}
			else
			{
				m_Soba.MiniBar = false;
			}
		}

		/// <summary>
		/// Fills the controls from m_Soba. The category and view description labels change only
		/// when the lookup succeeds and finds the code. With an empty or unknown code they keep
		/// whatever description they showed before.
		/// </summary>
		private void ObjectToControl()
		{
			txtSobaBroj.Text	= m_Soba.BrojSoba.ToString().Trim();
			txtKategorija.Text	= m_Soba.Kategory.Trim();
			txtOpis.Text		= m_Soba.Opis.Trim();
			txtPogled.Text		= m_Soba.Pogled.Trim();
			txtSprat.Text		= m_Soba.Sprat.ToString().Trim();
			txtSingleBed.Text	= m_Soba.SingleBed.ToString().Trim();
			txtDoubleBed.Text	= m_Soba.DoubleBed.ToString().Trim();
			if (m_Soba.TV)
			{
				txtTV.Text = MultiLang.Lang.GetString("D");
			}
			else
			{
				txtTV.Text = MultiLang.Lang.GetString("N");
			}
			if (m_Soba.MiniBar)
			{
				txtMiniBar.Text = MultiLang.Lang.GetString("D");
			}
			else
			{
				txtMiniBar.Text = MultiLang.Lang.GetString("N");
			}
			// An empty category skips the lookup entirely; a failed lookup shows a database
			// message and puts focus on the category field.
			if (m_Soba.Kategory.Trim() != "")
			{
				CVratiKategorija vratiKategorija = new CVratiKategorija();
				CSuccesfullNajde sn = vratiKategorija.FindKategorija(m_Soba.Kategory.Trim());
				if (sn.Successful == false)
				{
					MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
					txtKategorija.Focus();
				}
				else if (sn.Najde == true)
				{
					lblKategorija.Text = sn.Opis.Trim();
				}
			}
			if (m_Soba.Pogled.Trim() != "")
			{
				CVratiPogled vratiPogled = new CVratiPogled();
				CSuccesfullNajde sn = vratiPogled.FindPogled(m_Soba.Pogled.Trim());
				if (sn.Successful == false)
				{
					MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
					txtPogled.Focus();
				}
				else if (sn.Najde == true)
				{
					lblPogled.Text = sn.Opis.Trim();
				}
			}
		}

		/// <summary>
		/// Same steps as the parameterless overload, but for a room passed in; m_Soba is not
		/// touched.
		/// </summary>
		private void ObjectToControl(CSobi Soba)
		{
			txtSobaBroj.Text	= Soba.BrojSoba.ToString().Trim();
			txtKategorija.Text	= Soba.Kategory.Trim();
			txtOpis.Text		= Soba.Opis.Trim();
			txtPogled.Text		= Soba.Pogled.Trim();
			txtSprat.Text		= Soba.Sprat.ToString().Trim();
			txtSingleBed.Text	= Soba.SingleBed.ToString().Trim();
			txtDoubleBed.Text	= Soba.DoubleBed.ToString().Trim();
			if (Soba.TV)
			{
				txtTV.Text = MultiLang.Lang.GetString("D");
			}
			else
			{
				txtTV.Text = MultiLang.Lang.GetString("N");
			}
			if (Soba.MiniBar)
			{
				txtMiniBar.Text = MultiLang.Lang.GetString("D");
			}
			else
			{
				txtMiniBar.Text = MultiLang.Lang.GetString("N");
			}
			if (Soba.Kategory.Trim() != "")
			{
				CVratiKategorija vratiKategorija = new CVratiKategorija();
				CSuccesfullNajde sn = vratiKategorija.FindKategorija(Soba.Kategory.Trim());
				if (sn.Successful == false)
				{
					MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
					txtKategorija.Focus();
				}
				else if (sn.Najde == true)
				{
					lblKategorija.Text = sn.Opis.Trim();
				}
			}
			if (Soba.Pogled.Trim() != "")
			{
				CVratiPogled vratiPogled = new CVratiPogled();
				CSuccesfullNajde sn = vratiPogled.FindPogled(Soba.Pogled.Trim());
				if (sn.Successful == false)
				{
					MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
					txtPogled.Focus();
				}
				else if (sn.Najde == true)
				{
					lblPogled.Text = sn.Opis.Trim();
				}
			}
		}

		/// <summary>
		/// m_Soba.New() must run before ObjectToControl so the fields show the reset room. Number
		/// and floor are re-enabled because Edit disables them.
		/// </summary>
		private void New()
		{
			m_Soba.New();
			ObjectToControl();
			m_grpSobiProperties.Enabled = true;
			txtSobaBroj.Enabled = true;
			txtSprat.Enabled = true;
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;
			txtSobaBroj.Focus();
			isEsc = false;
		}
		/// <summary>
		/// In edit mode the room number and floor are locked and typing starts at the category
		/// field.
		/// </summary>
		private void Edit()
		{
			m_grpSobiProperties.Enabled = true;
			txtSobaBroj.Enabled = false;
			txtSprat.Enabled = false;
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;
			txtKategorija.Focus();
			isEsc = false;
		}
		/// <summary>
		/// If m_Soba.Save() returns false the fields stay enabled so the data can be corrected;
		/// Save and Cancel are disabled either way.
		/// </summary>
		private void Save()
		{
			ControlToObject();
			if (m_Soba.Save())
			{
				m_grpSobiProperties.Enabled = false;				
			}
			panelButtons.Enabled = false;
			isEsc = false;
		}
		/// <summary>
		/// Restores the stored room by reading its number from the field. If the text is not an
		/// integer, the exception is caught and m_Soba is redisplayed instead. If no room has that
		/// number, the controls keep the edited values.
		/// </summary>
		private void Cancel()
		{
			try
			{
				CSobi soba = vratiSoba.FindSoba(Convert.ToInt32(this.txtSobaBroj.Text.Trim()));
				if (soba != null)
				{
					ObjectToControl(soba);
				}
			}
			catch
			{
				ObjectToControl();
			}
			// Set before disabling the fields, because the room number box may then lose focus.
			// Its Leave handler would otherwise reload the room and switch back to edit mode.
			isEsc = true;
			m_grpSobiProperties.Enabled = false;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			panelButtons.Enabled = false;
		}
		/// <summary>
		/// Reloads the category collection on every opening, so codes added elsewhere appear, then
		/// shows and focuses the overlay.
		/// </summary>
		private void FindAllKategorii()
		{
			m_collKategorija.Initialize();
			m_ctrlAllKategorii.Enabled = true;
			pnlAllKategorii.Visible = true;
			m_ctrlAllKategorii.lstViewAllKategorii.Focus();
			m_ctrlAllKategorii.Initialize(m_collKategorija);
		}
		/// <summary>
		/// Same flow as FindAllKategorii for view codes.
		/// </summary>
		private void FindAllPogledi()
		{
			m_collPogledi.Initialize();
			m_ctrlAllPogledi.Enabled = true;
			pnlAllPogledi.Visible = true;
			m_ctrlAllPogledi.lstViewAllPogledi.Focus();
			m_ctrlAllPogledi.Initialize(m_collPogledi);
		}
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			// Requires non-empty category, description and view text and a non-blank room number.
			// Floor and bed counts are not checked here and rely on their Leave handlers to hold
			// integers.
			if (this.txtKategorija.Text != "" && this.txtOpis.Text != "" && this.txtPogled.Text != "" && this.txtSobaBroj.Text.Trim() != "")																		
			{
				Save();
				// Reloads the list after saving so a new or changed room appears in it.
				collSobi.Initialize();
				frmAllSobi.Initialize(collSobi);
				frmAllSobi.Enabled = true;
				frmAllSobi.Focus();
				btnDodaj.Enabled = true;
				btnIzmeni.Enabled = true;
				frmAllSobi.lstViewAllSobi.Focus();
			}
			else
			{
				MessageBox.Show(MultiLang.Lang.GetString("messUncompletedData"));
				m_grpSobiProperties.Enabled = true;
				this.txtSobaBroj.Focus();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel already resets most of this state; this handler also re-enables the room list
			// and moves focus back to it.
			Cancel();
			panelButtons.Enabled = false;
			m_grpSobiProperties.Enabled = false;
			frmAllSobi.Enabled = true;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			frmAllSobi.Focus();
			frmAllSobi.lstViewAllSobi.Focus();
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			New();
			panelButtons.Enabled = true;
		}

		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			// Invokes the list's own selection method first; Edit is then called here as well, so
			// edit mode is set regardless of what that call does.
			frmAllSobi.OnSelectOneOfAllSobi();
			panelButtons.Enabled = true;
			Edit();
		}

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			// Subscribers receive this panel as sender and null as the event arguments.
			if (f != null)
			{
				f(this,null);
			}
		}
		private void btnAllPogledi_Click(object sender, System.EventArgs e)
		{
			FindAllPogledi();
		}

		private void btnAllKategorii_Click(object sender, System.EventArgs e)
		{
			FindAllKategorii();
		}
		#region KeyPress Events

		/// <summary>
		/// Enter (13) sends a Tab so focus moves on in tab order: number 10, floor 11, category 12,
		/// view 13, single 14, double 15, TV 16, minibar 17, description 18. Escape (27) cancels
		/// and returns focus to the room list.
		/// </summary>
		private void txtSobaBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					SendKeys.Send("\t");
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Same Enter and Escape handling as the room number field.
		/// </summary>
		private void txtSprat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					SendKeys.Send("\t");
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Enter checks the category code; b decides whether focus advances. A found code shows its
		/// description and tabs on. An unknown code or failed lookup shows a message and stays. An
		/// empty field opens the pick list instead.
		/// </summary>
		private void txtKategorija_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool b = true;
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					if (txtKategorija.Text != "")
					{
						CVratiKategorija vratiKategorija = new CVratiKategorija();
						CSuccesfullNajde sn = vratiKategorija.FindKategorija(this.txtKategorija.Text.Trim());
						if (sn.Successful == false)
						{
							MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
							txtKategorija.Focus();
							b = false;
						}
						else if (sn.Najde == true)
						{
							lblKategorija.Text = sn.Opis.Trim();
						}
						else
						{
							MessageBox.Show(MultiLang.Lang.GetString("STR_NoRoomCategory"));
							b = false;
						}
					}
					else
					{
						// Empty input opens the category pick list; its selection handler then
						// fills the code and moves focus to the view field.
						FindAllKategorii();
						b = false;
					}
					if (b == true)
					{
						SendKeys.Send("\t");
					}
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Same flow as the category field, using the view lookup and pick list and the
		/// STR_NoRoomView message.
		/// </summary>
		private void txtPogled_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool b = true;
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					if (txtPogled.Text != "")
					{
						CVratiPogled vratiPogled = new CVratiPogled();
						CSuccesfullNajde sn = vratiPogled.FindPogled(this.txtPogled.Text.Trim());
						if (sn.Successful == false)
						{
							MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
							txtPogled.Focus();
							b = false;
						}
						else if (sn.Najde == true)
						{
							lblPogled.Text = sn.Opis.Trim();
						}
						else
						{
							MessageBox.Show(MultiLang.Lang.GetString("STR_NoRoomView"));
							b = false;
						}
					}
					else
					{
						FindAllPogledi();
						b = false;
					}
					if (b == true)
					{
						SendKeys.Send("\t");
					}
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Enter with a non-blank description ends entry: it disables the fields, enables Save and
		/// Cancel, and focuses the record button. A blank description leaves everything as is.
		/// </summary>
		private void txtOpis_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool b = true;
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					if (txtOpis.Text.Trim() == "")
					{
						b = false;
					}
					if (b == true)
					{
						m_grpSobiProperties.Enabled = false;
						panelButtons.Enabled = true;
						btnRecord.Focus();
					}
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Same Enter and Escape handling as the room number field.
		/// </summary>
		private void txtSingleBed_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					SendKeys.Send("\t");
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Same Enter and Escape handling as the room number field.
		/// </summary>
		private void txtDoubleBed_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					SendKeys.Send("\t");
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Accepts only the localized "D" or "N" strings. MaxLength 1 and upper casing limit the
		/// field to one capital character. Anything else shows a message and keeps focus.
		/// </summary>
		private void txtTV_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool b = true;
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					string str1 = txtTV.Text.Trim();
					if ((str1 != MultiLang.Lang.GetString("D")) && (str1 != MultiLang.Lang.GetString("N")))
					{
						MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"));
						txtTV.Focus();
						b = false;
					}
					if (b == true)
					{
						SendKeys.Send("\t");
					}
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}

		/// <summary>
		/// Same D/N check and Enter and Escape handling as the TV field.
		/// </summary>
		private void txtMiniBar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool b = true;
			Char c = e.KeyChar;
			switch(c)
			{
				case (Char)13:
					string str1 = txtMiniBar.Text.Trim();
					if ((str1 != MultiLang.Lang.GetString("D")) && (str1 != MultiLang.Lang.GetString("N")))
					{
						MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"));
						txtMiniBar.Focus();
						b = false;
					}
					if (b == true)
					{
						SendKeys.Send("\t");
					}
					break;
				case (Char)27:
					Cancel();
					frmAllSobi.Enabled = true;
					frmAllSobi.Focus();
					frmAllSobi.lstViewAllSobi.Focus();
					break;
			}
		}
		#endregion
		#region Leave Events

		/// <summary>
		/// Parses the room number and looks it up. If a stored room has that number and no cancel
		/// just happened, it becomes m_Soba and the panel switches to editing it. Example: typing
		/// 101 after Add, with room 101 already stored, loads 101 for edit instead of creating a
		/// new room.
		/// </summary>
		private void txtSobaBroj_Leave(object sender, System.EventArgs e)
		{
			int test;
			try
			{
				// Empty or non-integer text throws here; the catch below warns and returns focus
				// to the field.
				test = Convert.ToInt32(((TextBox)sender).Text.Trim());
				// This local lookup object hides the vratiSoba field for the rest of the method.
				CVratiSoba vratiSoba = new CVratiSoba();
				CSobi soba = vratiSoba.FindSoba(test);
				// The number of the returned room is also compared with the typed value before it
				// is used.
				if (soba != null && soba.BrojSoba == test)
				{
					if (isEsc == false)
					{
						m_Soba = soba;
						ObjectToControl();
						Edit();
					}
					else
					{
						// Uses up the flag set by Cancel so that only one Leave is skipped.
						isEsc = false;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messCelBroj"),MultiLang.Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtSobaBroj.Focus();
			}
		}

		/// <summary>
		/// Only checks that the text parses as an integer; the parsed value is discarded.
		/// </summary>
		private void txtSprat_Leave(object sender, System.EventArgs e)
		{
			try
			{
				int test = Convert.ToInt32(((TextBox)sender).Text.Trim());
			}
			catch (Exception)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messCelBroj"),MultiLang.Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtSprat.Focus();
			}
		}
		
		/// <summary>
		/// Same integer check as the floor field.
		/// </summary>
		private void txtSingleBed_Leave(object sender, System.EventArgs e)
		{
			try
			{
				int test = Convert.ToInt32(((TextBox)sender).Text.Trim());
			}
			catch (Exception)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messCelBroj"),MultiLang.Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtSingleBed.Focus();
			}
		}

		/// <summary>
		/// Same integer check as the floor field.
		/// </summary>
		private void txtDoubleBed_Leave(object sender, System.EventArgs e)
		{
			try
			{
				int test = Convert.ToInt32(((TextBox)sender).Text.Trim());
			}
			catch (Exception)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messCelBroj"),MultiLang.Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtDoubleBed.Focus();
			}	
		}

		/// <summary>
		/// Repeats the Enter-time D/N check when focus leaves, so clicking away cannot skip it.
		/// </summary>
		private void txtMiniBar_Leave(object sender, System.EventArgs e)
		{
			string str1 = this.txtMiniBar.Text.Trim();
			if ((str1 != MultiLang.Lang.GetString("D")) && (str1 != MultiLang.Lang.GetString("N")))
			{
				MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"));
				txtMiniBar.Focus();
			}	
		}

		/// <summary>
		/// Same D/N check on leave for the TV field.
		/// </summary>
		private void txtTV_Leave(object sender, System.EventArgs e)
		{
			string str1 = this.txtTV.Text.Trim();
			if ((str1 != MultiLang.Lang.GetString("D")) && (str1 != MultiLang.Lang.GetString("N")))
			{
				MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"));
				txtTV.Focus();
			}	
		}
		#endregion

		/// <summary>
		/// Closing the category pick list without choosing returns focus to the category code
		/// field.
		/// </summary>
		private void m_ctrlAllKategorii_EscapeFromKategory(object sender, EscapeFromKategoriiEventArgs arg)
		{
			pnlAllKategorii.Visible = false;
			txtKategorija.Focus();
		}

		/// <summary>
		/// The chosen code is checked again against storage and copied only when found. The overlay
		/// hides and focus moves to the view field even on failure.
		/// </summary>
		private void m_ctrlAllKategorii_SelectOneofAllKategory(object sender, SelectFromAllKategoriiEventArgs arg)
		{
			CVratiKategorija vratiKategorija = new CVratiKategorija();
			CSuccesfullNajde sn = vratiKategorija.FindKategorija(arg.Kategory.Trim());
			if (sn.Successful == false)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
				txtKategorija.Focus();
			}
			else if (sn.Najde == true)
			{
				txtKategorija.Text = arg.Kategory.Trim();
				lblKategorija.Text = sn.Opis.Trim();
			}
			pnlAllKategorii.Visible = false;
			txtPogled.Focus();
		}

		/// <summary>
		/// Closing the view pick list without choosing returns focus to the view code field.
		/// </summary>
		private void m_ctrlAllPogledi_EscapeFromPogledi(object sender, EscapeFromPoglediEventArgs arg)
		{
			pnlAllPogledi.Visible = false;
			txtPogled.Focus();
		}

		/// <summary>
		/// Same re-check as the category selection; afterwards focus moves to the single-bed field,
		/// next after the view field in tab order.
		/// </summary>
		private void m_ctrlAllPogledi_SelectOneofAllPogledi(object sender, SelectFromAllPoglediEventArgs arg)
		{
			CVratiPogled vratiPogled = new CVratiPogled();
			CSuccesfullNajde sn = vratiPogled.FindPogled(arg.Pogled.Trim());
			if (sn.Successful == false)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
				txtPogled.Focus();
			}
			else if (sn.Najde == true)
			{
				txtPogled.Text = arg.Pogled.Trim();
				lblPogled.Text = sn.Opis.Trim();
			}
			pnlAllPogledi.Visible = false;
			txtSingleBed.Focus();
		}

	}
}
