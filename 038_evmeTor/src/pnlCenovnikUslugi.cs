/*
 * A Windows Forms user control for viewing, adding and changing entries of a service price list. A
 * list control, frmAllSobiCena, fed from collSobiCena, raises events that load the chosen entry
 * into the text fields through ObjectToControl. The Dodaj, Izmeni, Snimi and Otkazi buttons switch
 * between browsing, entering and saving; Save copies the fields into m_SobaCenovnik through
 * ControlToObject and then persists it. The numeracija and postoeckaUsluga fields carry state
 * between the key handlers and Save. In each field, Enter checks the value and moves focus on with
 * a simulated Tab, and Escape cancels. Two hidden overlay panels host lookup lists for tarifi and
 * units of measure, and whichever item the user picks there is written back into the matching
 * field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Accounting;
using evveVio.Common;

using ZalmeDor.IServices;

namespace evmeTor
{
	/// <summary>
	/// Hosts the service edit fields, the action buttons and two lookup overlays in one control,
	/// and reports leaving through onEscapeCenovnik.
	/// </summary>
	public class pnlCenovnikUslugi : System.Windows.Forms.UserControl
	{
		//-------------------------------------------------
		//Event da se dojde be escapea od Cenovnik
		public event EscapeCenovnikEventHandler onEscapeCenovnik
		{
			// Handlers are stored on the private delegate below, so that field is what
			// btnIzlez_Click checks and invokes.
			add { m_onEscapeCenovnik += value; }
			// Removing a handler that was never added leaves the delegate unchanged.
			remove { m_onEscapeCenovnik -= value; }
		}
		/// <summary>
		/// Backing delegate for onEscapeCenovnik; it stays null until something subscribes.
		/// </summary>
		private EscapeCenovnikEventHandler m_onEscapeCenovnik;

        //=========//
        //Variables//
        //=========//
        private IUslugiCenovnik m_SobaCenovnik;
        /// <summary>
        /// Shared by the list control, the sifra validation and IncrementNumeracija; menu0_Click
        /// replaces it with a fresh instance, so each of these reads whichever instance is current.
        /// </summary>
        private CCollUslugiCenovnik collSobiCena;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Public so the hosting code can reach the list; every Escape, Cancel and Record path
		/// gives focus back to its lstViewAllSobiCena.
		/// </summary>
		public ctrlAllUslugiCenovnik frmAllSobiCena;
		/// <summary>
		/// Loads one stored entry by its sifra for the list events and for Cancel.
		/// </summary>
		private CVratiUslugiCenovnik vratiSobaCena;
        private System.Windows.Forms.Label lblUslugSifraFix;
		public Accounting.txtControl txtSifraUsluga;
		private System.Windows.Forms.Label lblCena;
		private Accounting.txtNumericControl txtCena;
		private System.Windows.Forms.Label lblNumeracijaFix;
		public Accounting.txtControl txtNumeracija;
        private System.Windows.Forms.GroupBox m_grpSobiCenaProperties;
		public Accounting.txtControl txtVidUsluga;
		private System.Windows.Forms.Label lblUslugaImeFix;
		public Accounting.txtControl txtOpis;
		private System.Windows.Forms.Label lblOpis;
		private System.Windows.Forms.Label lblTarifaProcent;
		private System.Windows.Forms.Label lblTarifa;
		private Accounting.txtControl txtTarifa;
		public Accounting.txtControl txtTaksaDaNe;
		private System.Windows.Forms.Label lblTaksaDaNE;
		public Accounting.txtControl txtEdMerka;
		private System.Windows.Forms.Label lblEdMerkaFix;
		private System.Windows.Forms.Label lblEdMerka;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
        private evveVio.Controls.DropDownButton dropBtnUsluga;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenu;
		/// <summary>
		/// Holds the two entries of the drop-button menu built in ButtonSearchPoFilter: index 0
		/// reloads the full list, index 1 filters it by the typed sifra.
		/// </summary>
		private System.Windows.Forms.MenuItem[] menuItem;
        private System.Windows.Forms.Button btnIzlez;
        private System.Windows.Forms.Button btnAllEdMerki;
        private System.Windows.Forms.Button btnAllTarifi;
        private System.Windows.Forms.Panel pnlAllTarifi;
        private System.Windows.Forms.Panel pnlAllEdMerki;
        private CColEdmerka m_collEdMerka;
        private Accounting.ctrlAlledMerki m_ctrlAllEdMerki;
        private CColTarifa m_collTarifa;
        private Accounting.ctrlAllTarifi m_ctrlAllTarifi;
		/// <summary>
		/// Empty means Save must generate a number with IncrementNumeracija; otherwise the loaded
		/// entry's own number is saved again. New resets it to empty.
		/// </summary>
		private string numeracija=string.Empty;
		/// <summary>
		/// True once an existing entry has been loaded by sifra or numeracija, which skips the
		/// divisibility check in txtNumeracija_Leave; New sets it back to false.
		/// </summary>
		Boolean postoeckaUsluga= false;

		//===================//
		//Constructor Methods//
		//===================//
        public pnlCenovnikUslugi()
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it overwrites the label and button texts that
			// the designer code sets.
			LoadControlLanguage();

			//Objectot za Sobi Cena
            m_SobaCenovnik = new CUslugiCenovnik();
			// Used only for lookups by sifra; m_SobaCenovnik above is the object that gets filled
			// and saved.
			vratiSobaCena = new CVratiUslugiCenovnik() ;

			//Create Collection of all the SobiCena
			collSobiCena = new CCollUslugiCenovnik();
			// The collection is loaded before it is handed to the list control on the next lines.
			collSobiCena.Initialize();
			
			//Create control of all Sobi Cena
			frmAllSobiCena = new ctrlAllUslugiCenovnik();
			// Wires the list's new, select and cursor-move events to this control's handlers.
			frmAllSobiCena.NewSobaCena += new NewSobaCenaEventHandler(frmAllSobiCena_NewSoba);
			frmAllSobiCena.SelectOneofAllSobiCena += new SelectFromAllSobiCenaEventHandler(frmAllSobiCena_SelectOneofAllSobi);
			frmAllSobiCena.MoveInAll += new MoveInAllSobiCenaEventHandler(frmAllSobiCena_MoveInAll);	
			frmAllSobiCena.Initialize(collSobiCena);

			// Builds the filter menu for dropBtnUsluga; dropBtnUsluga must already exist, which
			// InitializeComponent guarantees.
			ButtonSearchPoFilter();

            // Collection from all EdMerka
            m_collEdMerka = new CColEdmerka();

            // The unit lookup control is created once and reused; FindAllEdMerki reloads its data
            // each time it is opened.
            m_ctrlAllEdMerki = new Accounting.ctrlAlledMerki();
            m_ctrlAllEdMerki.SelectOneofAllEdMerki += new Accounting.SelectFromAllEdMerkiEventHandler(m_ctrlAllEdMerki_SelectOneofAllEdMerki);
            m_ctrlAllEdMerki.EscapeFromMerki += new Accounting.EscapeFromEdMerkiEventHandler(m_ctrlAllEdMerki_EscapeFromMerki);
            // Sized to fill pnlAllEdMerki (615x230), with the inner list 10 pixels smaller in each
            // dimension.
            m_ctrlAllEdMerki.Size = new System.Drawing.Size(615, 230);
            m_ctrlAllEdMerki.lstViewAllMerki.Size = new System.Drawing.Size(605, 220);


            // pnlAllEdMerki sits at the same position as the edit area, so when it is shown it
            // covers the fields.
            this.pnlAllEdMerki.Controls.Add(m_ctrlAllEdMerki);


            // Stays hidden until the user presses the "..." button or presses Enter in an empty
            // unit field.
            pnlAllEdMerki.Visible = false;

            // Collection from all Tarifi
            m_collTarifa = new CColTarifa();

            // Same setup as the unit lookup, here for tarifi, hosted in pnlAllTarifi.
            m_ctrlAllTarifi = new Accounting.ctrlAllTarifi();
            m_ctrlAllTarifi.SelectOneofAllTarifi += new Accounting.SelectFromAllTarifiEventHandler(m_ctrlAllTarifi_SelectOneofAllTarifi);
            m_ctrlAllTarifi.EscapeFromTarifi += new Accounting.EscapeFromTarifiEventHandler(m_ctrlAllTarifi_EscapeFromTarifi);
            m_ctrlAllTarifi.Size = new System.Drawing.Size(615, 230);
            m_ctrlAllTarifi.lstViewAllTarifi.Size = new System.Drawing.Size(605, 220);

            this.pnlAllTarifi.Controls.Add(m_ctrlAllTarifi);

            // Hidden until FindAllTarifi shows it.
            pnlAllTarifi.Visible = false;


        }

		/// <summary>
		/// Disposes the designer component container (the image list); child controls are disposed
		/// by the base Control.Dispose.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		//----------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlCenovnikUslugi));
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblUslugSifraFix = new System.Windows.Forms.Label();
			this.txtSifraUsluga = new Accounting.txtControl();
			this.lblCena = new System.Windows.Forms.Label();
			this.txtCena = new Accounting.txtNumericControl();
			this.lblNumeracijaFix = new System.Windows.Forms.Label();
			this.txtNumeracija = new Accounting.txtControl();
			this.m_grpSobiCenaProperties = new System.Windows.Forms.GroupBox();
			this.btnAllEdMerki = new System.Windows.Forms.Button();
			this.btnAllTarifi = new System.Windows.Forms.Button();
			this.dropBtnUsluga = new evveVio.Controls.DropDownButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.lblEdMerka = new System.Windows.Forms.Label();
			this.txtEdMerka = new Accounting.txtControl();
			this.lblEdMerkaFix = new System.Windows.Forms.Label();
			this.txtTaksaDaNe = new Accounting.txtControl();
			this.lblTaksaDaNE = new System.Windows.Forms.Label();
			this.lblTarifaProcent = new System.Windows.Forms.Label();
			this.lblTarifa = new System.Windows.Forms.Label();
			this.txtTarifa = new Accounting.txtControl();
			this.txtOpis = new Accounting.txtControl();
			this.lblOpis = new System.Windows.Forms.Label();
			this.txtVidUsluga = new Accounting.txtControl();
			this.lblUslugaImeFix = new System.Windows.Forms.Label();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.pnlAllTarifi = new System.Windows.Forms.Panel();
			this.pnlAllEdMerki = new System.Windows.Forms.Panel();
			this.panelButtons.SuspendLayout();
			this.m_grpSobiCenaProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelButtons.Location = new System.Drawing.Point(385, 212);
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
			// lblUslugSifraFix
			// 
			this.lblUslugSifraFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblUslugSifraFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblUslugSifraFix.Location = new System.Drawing.Point(6, 17);
			this.lblUslugSifraFix.Name = "lblUslugSifraFix";
			this.lblUslugSifraFix.Size = new System.Drawing.Size(151, 23);
			this.lblUslugSifraFix.TabIndex = 33;
			this.lblUslugSifraFix.Text = "Шифра на услуга:";
			this.lblUslugSifraFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSifraUsluga
			// 
			this.txtSifraUsluga.BackColor = System.Drawing.Color.White;
			this.txtSifraUsluga.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSifraUsluga.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtSifraUsluga.Location = new System.Drawing.Point(163, 17);
			this.txtSifraUsluga.MaxLength = 5;
			this.txtSifraUsluga.Name = "txtSifraUsluga";
			this.txtSifraUsluga.Size = new System.Drawing.Size(53, 23);
			this.txtSifraUsluga.TabIndex = 32;
			this.txtSifraUsluga.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSifraUsluga_KeyPress);
			// 
			// lblCena
			// 
			this.lblCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblCena.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCena.Location = new System.Drawing.Point(399, 178);
			this.lblCena.Name = "lblCena";
			this.lblCena.Size = new System.Drawing.Size(67, 23);
			this.lblCena.TabIndex = 36;
			this.lblCena.Text = "Цена:";
			this.lblCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCena
			// 
			this.txtCena.AllowNegative = false;
			this.txtCena.BackColor = System.Drawing.Color.White;
			this.txtCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtCena.ForeColor = System.Drawing.Color.Red;
			this.txtCena.Location = new System.Drawing.Point(472, 178);
			this.txtCena.MaxLength = 13;
			this.txtCena.Name = "txtCena";
			this.txtCena.NumericPrecision = 10;
			this.txtCena.NumericScaleOnFocus = 2;
			this.txtCena.NumericScaleOnLostFocus = 2;
			this.txtCena.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCena.Size = new System.Drawing.Size(139, 23);
			this.txtCena.TabIndex = 38;
			this.txtCena.Text = "0.00";
			this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena.ZeroIsValid = true;
			this.txtCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCena_KeyPress);
			// 
			// lblNumeracijaFix
			// 
			this.lblNumeracijaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblNumeracijaFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblNumeracijaFix.Location = new System.Drawing.Point(399, 17);
			this.lblNumeracijaFix.Name = "lblNumeracijaFix";
			this.lblNumeracijaFix.Size = new System.Drawing.Size(105, 23);
			this.lblNumeracijaFix.TabIndex = 38;
			this.lblNumeracijaFix.Text = "Нумерација:";
			this.lblNumeracijaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblNumeracijaFix.Visible = false;
			// 
			// txtNumeracija
			// 
			this.txtNumeracija.BackColor = System.Drawing.Color.White;
			this.txtNumeracija.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNumeracija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtNumeracija.Location = new System.Drawing.Point(510, 17);
			this.txtNumeracija.MaxLength = 3;
			this.txtNumeracija.Name = "txtNumeracija";
			this.txtNumeracija.Size = new System.Drawing.Size(53, 23);
			this.txtNumeracija.TabIndex = 31;
			this.txtNumeracija.Visible = false;
			this.txtNumeracija.Leave += new System.EventHandler(this.txtNumeracija_Leave);
			this.txtNumeracija.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeracija_KeyPress);
			// 
			// m_grpSobiCenaProperties
			// 
			this.m_grpSobiCenaProperties.Controls.Add(this.btnAllEdMerki);
			this.m_grpSobiCenaProperties.Controls.Add(this.btnAllTarifi);
			this.m_grpSobiCenaProperties.Controls.Add(this.dropBtnUsluga);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblEdMerka);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtEdMerka);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblEdMerkaFix);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtTaksaDaNe);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblTaksaDaNE);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblTarifaProcent);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblTarifa);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtTarifa);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtOpis);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblOpis);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtVidUsluga);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblUslugaImeFix);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtNumeracija);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblNumeracijaFix);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtCena);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblCena);
			this.m_grpSobiCenaProperties.Controls.Add(this.txtSifraUsluga);
			this.m_grpSobiCenaProperties.Controls.Add(this.lblUslugSifraFix);
			this.m_grpSobiCenaProperties.Enabled = false;
			this.m_grpSobiCenaProperties.Location = new System.Drawing.Point(8, 0);
			this.m_grpSobiCenaProperties.Name = "m_grpSobiCenaProperties";
			this.m_grpSobiCenaProperties.Size = new System.Drawing.Size(615, 207);
			this.m_grpSobiCenaProperties.TabIndex = 0;
			this.m_grpSobiCenaProperties.TabStop = false;
			// 
			// btnAllEdMerki
			// 
			this.btnAllEdMerki.Location = new System.Drawing.Point(223, 145);
			this.btnAllEdMerki.Name = "btnAllEdMerki";
			this.btnAllEdMerki.Size = new System.Drawing.Size(36, 23);
			this.btnAllEdMerki.TabIndex = 78;
			this.btnAllEdMerki.TabStop = false;
			this.btnAllEdMerki.Text = "...";
			this.btnAllEdMerki.UseVisualStyleBackColor = true;
			this.btnAllEdMerki.Click += new System.EventHandler(this.btnAllEdMerki_Click);
			// 
			// btnAllTarifi
			// 
			this.btnAllTarifi.Location = new System.Drawing.Point(223, 50);
			this.btnAllTarifi.Name = "btnAllTarifi";
			this.btnAllTarifi.Size = new System.Drawing.Size(36, 23);
			this.btnAllTarifi.TabIndex = 77;
			this.btnAllTarifi.TabStop = false;
			this.btnAllTarifi.Text = "...";
			this.btnAllTarifi.UseVisualStyleBackColor = true;
			this.btnAllTarifi.Click += new System.EventHandler(this.btnAllTarifi_Click);
			// 
			// dropBtnUsluga
			// 
			this.dropBtnUsluga.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnUsluga.Image")));
			this.dropBtnUsluga.ImageIndex = 0;
			this.dropBtnUsluga.ImageList = this.imageListIcons;
			this.dropBtnUsluga.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnUsluga.Location = new System.Drawing.Point(223, 17);
			this.dropBtnUsluga.Name = "dropBtnUsluga";
			this.dropBtnUsluga.Size = new System.Drawing.Size(36, 23);
			this.dropBtnUsluga.TabIndex = 50;
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
			// 
			// lblEdMerka
			// 
			this.lblEdMerka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEdMerka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblEdMerka.Location = new System.Drawing.Point(265, 145);
			this.lblEdMerka.Name = "lblEdMerka";
			this.lblEdMerka.Size = new System.Drawing.Size(239, 24);
			this.lblEdMerka.TabIndex = 49;
			this.lblEdMerka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEdMerka
			// 
			this.txtEdMerka.BackColor = System.Drawing.Color.White;
			this.txtEdMerka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtEdMerka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtEdMerka.Location = new System.Drawing.Point(163, 145);
			this.txtEdMerka.MaxLength = 2;
			this.txtEdMerka.Name = "txtEdMerka";
			this.txtEdMerka.Size = new System.Drawing.Size(53, 23);
			this.txtEdMerka.TabIndex = 36;
			this.txtEdMerka.Leave += new System.EventHandler(this.txtEdMerka_Leave);
			this.txtEdMerka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdMerka_KeyPress);
			// 
			// lblEdMerkaFix
			// 
			this.lblEdMerkaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblEdMerkaFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEdMerkaFix.Location = new System.Drawing.Point(19, 145);
			this.lblEdMerkaFix.Name = "lblEdMerkaFix";
			this.lblEdMerkaFix.Size = new System.Drawing.Size(138, 23);
			this.lblEdMerkaFix.TabIndex = 48;
			this.lblEdMerkaFix.Text = "Единечна мерка:";
			this.lblEdMerkaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTaksaDaNe
			// 
			this.txtTaksaDaNe.BackColor = System.Drawing.Color.White;
			this.txtTaksaDaNe.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTaksaDaNe.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTaksaDaNe.Location = new System.Drawing.Point(162, 178);
			this.txtTaksaDaNe.MaxLength = 1;
			this.txtTaksaDaNe.Name = "txtTaksaDaNe";
			this.txtTaksaDaNe.Size = new System.Drawing.Size(53, 23);
			this.txtTaksaDaNe.TabIndex = 37;
			this.txtTaksaDaNe.Leave += new System.EventHandler(this.txtTaksaDaNe_Leave);
			this.txtTaksaDaNe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTaksaDaNe_KeyPress);
			// 
			// lblTaksaDaNE
			// 
			this.lblTaksaDaNE.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTaksaDaNE.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTaksaDaNE.Location = new System.Drawing.Point(40, 178);
			this.lblTaksaDaNE.Name = "lblTaksaDaNE";
			this.lblTaksaDaNE.Size = new System.Drawing.Size(117, 23);
			this.lblTaksaDaNE.TabIndex = 46;
			this.lblTaksaDaNE.Text = "Такса Да / Не:";
			this.lblTaksaDaNE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTarifaProcent
			// 
			this.lblTarifaProcent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTarifaProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTarifaProcent.Location = new System.Drawing.Point(265, 50);
			this.lblTarifaProcent.Name = "lblTarifaProcent";
			this.lblTarifaProcent.Size = new System.Drawing.Size(239, 24);
			this.lblTarifaProcent.TabIndex = 44;
			this.lblTarifaProcent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTarifa
			// 
			this.lblTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTarifa.Location = new System.Drawing.Point(12, 49);
			this.lblTarifa.Name = "lblTarifa";
			this.lblTarifa.Size = new System.Drawing.Size(145, 24);
			this.lblTarifa.TabIndex = 43;
			this.lblTarifa.Text = "Тарифа:";
			this.lblTarifa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTarifa
			// 
			this.txtTarifa.BackColor = System.Drawing.Color.White;
			this.txtTarifa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTarifa.Location = new System.Drawing.Point(163, 50);
			this.txtTarifa.MaxLength = 5;
			this.txtTarifa.Name = "txtTarifa";
			this.txtTarifa.Size = new System.Drawing.Size(53, 23);
			this.txtTarifa.TabIndex = 33;
			this.txtTarifa.Leave += new System.EventHandler(this.txtTarifa_Leave);
			this.txtTarifa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
			// 
			// txtOpis
			// 
			this.txtOpis.BackColor = System.Drawing.Color.White;
			this.txtOpis.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtOpis.Location = new System.Drawing.Point(163, 113);
			this.txtOpis.MaxLength = 50;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.Size = new System.Drawing.Size(341, 23);
			this.txtOpis.TabIndex = 35;
			this.txtOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpis_KeyPress);
			// 
			// lblOpis
			// 
			this.lblOpis.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblOpis.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblOpis.Location = new System.Drawing.Point(9, 113);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(148, 23);
			this.lblOpis.TabIndex = 42;
			this.lblOpis.Text = "Опис на услуга:";
			this.lblOpis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVidUsluga
			// 
			this.txtVidUsluga.BackColor = System.Drawing.Color.White;
			this.txtVidUsluga.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVidUsluga.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtVidUsluga.Location = new System.Drawing.Point(163, 81);
			this.txtVidUsluga.MaxLength = 50;
			this.txtVidUsluga.Name = "txtVidUsluga";
			this.txtVidUsluga.Size = new System.Drawing.Size(341, 23);
			this.txtVidUsluga.TabIndex = 34;
			this.txtVidUsluga.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVidUsluga_KeyPress);
			// 
			// lblUslugaImeFix
			// 
			this.lblUslugaImeFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblUslugaImeFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblUslugaImeFix.Location = new System.Drawing.Point(37, 81);
			this.lblUslugaImeFix.Name = "lblUslugaImeFix";
			this.lblUslugaImeFix.Size = new System.Drawing.Size(120, 23);
			this.lblUslugaImeFix.TabIndex = 40;
			this.lblUslugaImeFix.Text = "Вид на услуга:";
			this.lblUslugaImeFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnIzmeni
			// 
			this.btnIzmeni.Location = new System.Drawing.Point(308, 214);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 57;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(227, 214);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(75, 23);
			this.btnDodaj.TabIndex = 56;
			this.btnDodaj.Text = "Додај";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(549, 214);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 58;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlAllTarifi
			// 
			this.pnlAllTarifi.Location = new System.Drawing.Point(8, 11);
			this.pnlAllTarifi.Name = "pnlAllTarifi";
			this.pnlAllTarifi.Size = new System.Drawing.Size(615, 230);
			this.pnlAllTarifi.TabIndex = 59;
			this.pnlAllTarifi.Visible = false;
			// 
			// pnlAllEdMerki
			// 
			this.pnlAllEdMerki.Location = new System.Drawing.Point(8, 11);
			this.pnlAllEdMerki.Name = "pnlAllEdMerki";
			this.pnlAllEdMerki.Size = new System.Drawing.Size(615, 230);
			this.pnlAllEdMerki.TabIndex = 60;
			this.pnlAllEdMerki.Visible = false;
			// 
			// pnlCenovnikUslugi
			// 
			this.Controls.Add(this.pnlAllEdMerki);
			this.Controls.Add(this.pnlAllTarifi);
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpSobiCenaProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlCenovnikUslugi";
			this.Size = new System.Drawing.Size(630, 244);
			this.panelButtons.ResumeLayout(false);
			this.m_grpSobiCenaProperties.ResumeLayout(false);
			this.m_grpSobiCenaProperties.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		//================================//
		//First LoadControl - language//
		//================================//
		private void LoadControlLanguage()
		{
			// Every caption comes from a MultiLang resource key, replacing the designer's fixed
			// texts.
			lblCena.Text = MultiLang.Lang.GetString("Cena");
			lblEdMerkaFix.Text	= MultiLang.Lang.GetString("edMerka");
			lblUslugSifraFix.Text = MultiLang.Lang.GetString("STR_UslugaSifra");
            lblNumeracijaFix.Text = MultiLang.Lang.GetString("numeracija");
			lblTaksaDaNE.Text = MultiLang.Lang.GetString("STR_TaksaDaNe");
			lblTarifa.Text = MultiLang.Lang.GetString("Tarifa");
			lblOpis.Text = MultiLang.Lang.GetString("STR_UslugaOpis");
			lblUslugaImeFix.Text = MultiLang.Lang.GetString("STR_VidUsluga");
		
			btnDodaj.Text = MultiLang.Lang.GetString("btnDodaj");
			btnIzmeni.Text = MultiLang.Lang.GetString("btnIzmeni");
			btnRecord.Text = MultiLang.Lang.GetString("btnSnimi");
			btnCancel.Text = MultiLang.Lang.GetString("btnOtkazi");
			btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");
		}


		//================//
		//Related Routines//
		//================//
		private void ButtonSearchPoFilter()
		{
			// Any exception here is shown in a message box instead of escaping the constructor.
			try
			{
				menuItem = new MenuItem[2];
				menuItem[0] = new MenuItem();
				menuItem[0].Click += new System.EventHandler(menu0_Click);
				menuItem[1] = new MenuItem();
				menuItem[1].Click += new System.EventHandler(menu1_Click);
				
				menuItem[0].Text = MultiLang.Lang.GetString("dropSite");
				menuItem[1].Text = MultiLang.Lang.GetString("dropPoUsluga");
				
				// The drop button shows this menu; menu0_Click and menu1_Click handle its two
				// entries.
				contextMenu = new ContextMenu(menuItem);
				dropBtnUsluga.ContextMenu = contextMenu;
				dropBtnUsluga.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		
		//----------
		private void menu0_Click(object sender, System.EventArgs e)
		{
			// Builds a new, unfiltered collection and rebinds the list, which undoes a previous
			// filter from menu1_Click.
			collSobiCena = new CCollUslugiCenovnik();
			collSobiCena.Initialize();
			frmAllSobiCena.Initialize(collSobiCena);
		}
		
		//----------
		private void menu1_Click(object sender, System.EventArgs e)
		{
			// Filters only when a sifra has been typed; otherwise focus goes to the sifra field so
			// the user can enter one.
			if(txtSifraUsluga.Text != "")
			{
				collSobiCena.FindUslugaPoZnaci(txtSifraUsluga.Text);
				frmAllSobiCena.Initialize(collSobiCena);
			}
			else
				txtSifraUsluga.Focus();
		}
		
		//----------
		private void frmAllSobiCena_MoveInAll(object sender, MoveInAllSobiCenaEventArgs arg)
		{
			// Runs when the cursor moves in the list and shows that entry in browse mode: Dodaj
			// and Izmeni are enabled, saving is disabled and the sifra is locked.
			CUslugiCenovnik	tempSoba;
			
			tempSoba = vratiSobaCena.FindUslugaPoSifra(arg.Nacin);
			ObjectToControl(tempSoba);
			// Remembered so that a later save of this entry keeps its existing number.
			numeracija = tempSoba.Numeracija;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			panelButtons.Enabled = false;
			txtSifraUsluga.Enabled = false;
		}
		
		//----------
		private void frmAllSobiCena_SelectOneofAllSobi(object sender, SelectFromAllSobiCenaEventArgs arg)
		{
			// The group is enabled even when the event carries an empty sifra; only a non-empty
			// sifra loads an entry and opens it for editing.
			m_grpSobiCenaProperties.Enabled = true;
			if(arg.Nacin != "")
			{
				CUslugiCenovnik	tempSoba;
				
				tempSoba = vratiSobaCena.FindUslugaPoSifra(arg.Nacin);
				ObjectToControl(tempSoba);
				numeracija= tempSoba.Numeracija;
				// Edit locks the sifra and tabs onward; the save panel is then enabled so the
				// changes can be recorded.
				Edit();
				panelButtons.Enabled = true;
			}
		}
		
		//----------
		private void frmAllSobiCena_NewSoba(object sender, NewSobaCenaEventArgs arg)
		{
			// Starts a blank entry, the same as pressing Dodaj.
			New();
			panelButtons.Enabled = true;			
		}
		
		//----------
		private void ControlToObject()
		{
            // Copies each field trimmed into m_SobaCenovnik, which Save persists next.
            m_SobaCenovnik.UslugaSifra = txtSifraUsluga.Text.Trim();
            m_SobaCenovnik.UslugaIme = txtVidUsluga.Text.Trim();
            m_SobaCenovnik.UslugaOpis = txtOpis.Text.Trim();
            // Parsed with the current culture's number format; the designer's default text "0.00"
            // gives 0.
            m_SobaCenovnik.Cena = System.Convert.ToSingle(txtCena.Text);
            m_SobaCenovnik.Tarifa.Tarifa = txtTarifa.Text.Trim();
            m_SobaCenovnik.TaksaDaNe = txtTaksaDaNe.Text.Trim();
            m_SobaCenovnik.EdMerka.Edmerka = txtEdMerka.Text.Trim();
        }
		
		//----------
		private void ObjectToControl()
		{
			//Cenovnik
            txtSifraUsluga.Text = m_SobaCenovnik.UslugaSifra.Trim();
            // Shows the current state of m_SobaCenovnik; New calls this right after resetting the
            // object, so the fields show its blank values.
            txtVidUsluga.Text = m_SobaCenovnik.UslugaIme.Trim();
            txtOpis.Text = m_SobaCenovnik.UslugaOpis.Trim();
            txtCena.Text = m_SobaCenovnik.Cena.ToString().Trim();
            txtTarifa.Text = m_SobaCenovnik.Tarifa.Tarifa.Trim();
            txtTaksaDaNe.Text = m_SobaCenovnik.TaksaDaNe.Trim();
            txtEdMerka.Text = m_SobaCenovnik.EdMerka.Edmerka.Trim();

            // The tariff code is looked up to show its percentage beside the field; for example,
            // Procent 18 is shown as "18%". An unknown code clears the label.
            evveVio.Common.CVratiTarifa tarifa = new evveVio.Common.CVratiTarifa();
            Accounting.CTarifa temptarifa = tarifa.VratiTarifaPoSifra(m_SobaCenovnik.Tarifa.Tarifa.Trim());
            if (temptarifa != null)
            {
                lblTarifaProcent.Text = temptarifa.Procent.ToString().Trim() + "%";
            }
            else
            {
                lblTarifaProcent.Text = "";
            	
            }

            // In the same way, the unit code is resolved to its name, and the label is cleared
            // when the code is not found.
            evveVio.Common.CVratiEdMerka edmerki = new evveVio.Common.CVratiEdMerka();
            Accounting.CEdmerka tempedmerka = edmerki.FindEdMerka(m_SobaCenovnik.EdMerka.Edmerka.Trim());
            if (tempedmerka != null)
            {
                lblEdMerka.Text = tempedmerka.EdmerkaIme.Trim();
            }
            else
            {
                lblEdMerka.Text = "";
            	
            }
        }
		
		//----------
		private void ObjectToControl(CUslugiCenovnik SobaCenovnik)
		{
			//Cenovnik
            txtSifraUsluga.Text = SobaCenovnik.UslugaSifra.Trim();
            // Same as the method above but for an entry passed in, used by the list events, the
            // key lookups and Cancel; it does not change m_SobaCenovnik.
            txtVidUsluga.Text = SobaCenovnik.UslugaIme.Trim();
            txtOpis.Text = SobaCenovnik.UslugaOpis.Trim();
            txtCena.Text = SobaCenovnik.Cena.ToString().Trim();
            txtTarifa.Text = SobaCenovnik.Tarifa.Tarifa.Trim();
            txtTaksaDaNe.Text = SobaCenovnik.TaksaDaNe.Trim();
            txtEdMerka.Text = SobaCenovnik.EdMerka.Edmerka.Trim();

            evveVio.Common.CVratiTarifa tarifa = new evveVio.Common.CVratiTarifa();
            Accounting.CTarifa temptarifa = tarifa.VratiTarifaPoSifra(SobaCenovnik.Tarifa.Tarifa.Trim());
            if (temptarifa != null)
            {
                lblTarifaProcent.Text = temptarifa.Procent.ToString().Trim() + "%";
            }
            else
            {
                lblTarifaProcent.Text = "";
            }

            evveVio.Common.CVratiEdMerka edmerki = new evveVio.Common.CVratiEdMerka();
            Accounting.CEdmerka tempedmerka = edmerki.FindEdMerka(SobaCenovnik.EdMerka.Edmerka.Trim());
            if (tempedmerka != null)
            {
                lblEdMerka.Text = tempedmerka.EdmerkaIme.Trim();
            }
            else
            {
                lblEdMerka.Text = "";
            }
        }
		
		//----------
		private void New()
		{			
			// Resets the object that Save fills, and clears numeracija so that the save generates
			// a new number.
			m_SobaCenovnik.New();
			postoeckaUsluga=false;
			numeracija=string.Empty;
			ObjectToControl();
			m_grpSobiCenaProperties.Enabled = true;
            // A new entry needs its sifra typed, unlike Edit, which locks it.
            txtSifraUsluga.Enabled = true;
			// Dodaj and Izmeni stay disabled until the entry is recorded or cancelled.
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;
            txtSifraUsluga.Focus();
		}

		//----------
		private void Edit()
		{
			// Opens the loaded entry for changes while keeping its sifra fixed, since the sifra
			// identifies the stored entry.
			m_grpSobiCenaProperties.Enabled = true;
            txtSifraUsluga.Enabled = false;
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;
			// The simulated Tab moves focus off the disabled sifra onto the next field.
			SendKeys.Send("\t");
		}
		
		//----------
		private string IncrementNumeracija()
		{
			// Takes the last number from collSobiCena and advances it only when it is a multiple
			// of 3; any other value is returned unchanged.
			string	maxNumeracija = string.Empty;

			maxNumeracija = collSobiCena.FindLastNumeracija();

			// Throws if the stored last number is empty or not numeric.
			int tempvalue = Int32.Parse(maxNumeracija); 
			int for3 = 0;
			System.Math.DivRem(System.Convert.ToInt32(maxNumeracija),3,out for3);
			
			if(for3==0)
			{
				// Pads with two zeros and keeps the last three characters: "012" gives 12,
				// remainder 0, so "0013" becomes "013". For "011" the remainder is 2 and "011" is
				// returned as is. For "999" the result is "001000", cut to "000".
				string tt = "00"+System.Convert.ToString(tempvalue+1);
				int aaa = tt.Length;
				maxNumeracija = tt.Substring(aaa-3,3);
			}

			return maxNumeracija;
		}
		
		//----------
		private void Save()
		{
			// The fields are copied first, then the number is chosen: generated for a new entry,
			// reused for a loaded one.
			ControlToObject();
			if(numeracija == String.Empty)
			{
				m_SobaCenovnik.Numeracija = IncrementNumeracija();
				// The edit group is disabled only when Save reports success; the save panel is
				// disabled either way.
				if(m_SobaCenovnik.Save())
				{
					m_grpSobiCenaProperties.Enabled = false;
				}
				panelButtons.Enabled = false;
			}
			else
			{
				m_SobaCenovnik.Numeracija = numeracija;
				if(m_SobaCenovnik.Save())
				{
					m_grpSobiCenaProperties.Enabled = false;
				}
				panelButtons.Enabled = false;
			}
		}
		
		//----------
		private void Cancel()
		{
			// Restores the stored version of the entry whose sifra is in the field. When none is
			// found, for example for a new entry, the typed values stay visible but can no longer
			// be edited.
			CUslugiCenovnik	vraccivil;
			vraccivil = vratiSobaCena.FindUslugaPoSifra(txtSifraUsluga.Text);
			if(vraccivil != null)
				ObjectToControl(vraccivil);			

			m_grpSobiCenaProperties.Enabled = false;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			panelButtons.Enabled = false;
		}


		//-----------------------------------
		//Validation Methods of SobiCena
		
		//----------
		private bool txtSobaCena_Validate()
		{
			// Returns true only when the typed sifra already exists in collSobiCena; otherwise it
			// shows a message and puts focus back on the sifra.
			bool ret = true;
			CUslugiCenovnik	exists = collSobiCena.FindUslugiCenovnik(txtSifraUsluga.Text.Trim());
			if(exists==null)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"));
				txtSifraUsluga.Focus();
				ret = false;
			}

			return ret;
		}

        private void FindAllTarifi()
        {
            // The collection is reloaded each time so the lookup shows current tarifi before the
            // overlay is shown and bound.
            m_collTarifa.Initialize();
            m_ctrlAllTarifi.Enabled = true;
            pnlAllTarifi.Visible = true;

            // SetFocus to control lstViewAllTarifi
            m_ctrlAllTarifi.lstViewAllTarifi.Focus();
            // Notify to control m_ctrlAllTarifi new CollTarifa
            m_ctrlAllTarifi.Initialize(m_collTarifa);
        }

        private void FindAllEdMerki()
        {
            // Same sequence as FindAllTarifi, for units of measure.
            m_collEdMerka.Initialize();
            m_ctrlAllEdMerki.Enabled = true;
            pnlAllEdMerki.Visible = true;

            // SetFocus to control lstViewAllMerki
            m_ctrlAllEdMerki.lstViewAllMerki.Focus();
            // Notify to control m_ctrlAllEdMerki new CollEdMerka
            m_ctrlAllEdMerki.Initialize(m_collEdMerka);
        }
        //------------------------------------
		//Buttons Events
		
		//----------
		private void btnRecord_Click(object sender, System.EventArgs e)
		{					
			// All seven fields must be non-empty, checked on the raw text, so a field holding only
			// spaces passes here.
			if(txtCena.Text != "" && txtEdMerka.Text != "" && txtOpis.Text != "" && txtSifraUsluga.Text != "" && txtTaksaDaNe.Text != "" && txtTarifa.Text != "" && txtVidUsluga.Text != "")
			{
				Save();
				// After saving, the collection and the list are reloaded so the list shows the
				// saved entry.
				collSobiCena.Initialize();
				frmAllSobiCena.Initialize(collSobiCena);
				frmAllSobiCena.Enabled = true;
				btnDodaj.Enabled = true;
				btnIzmeni.Enabled = true;

				// Focus is set on the list control and then on its inner list view so keyboard
				// browsing can continue.
				frmAllSobiCena.Focus();
				frmAllSobiCena.lstViewAllSobiCena.Focus();
			}
			else
			{
				txtSifraUsluga.Focus();
				MessageBox.Show(MultiLang.Lang.GetString("messUncompletedData"));
			}
		}	

		//----------
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel already disables editing; this adds re-enabling the list and returning focus
			// to it.
			Cancel();
			panelButtons.Enabled = false;
			frmAllSobiCena.Enabled = true;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			frmAllSobiCena.Focus();
			frmAllSobiCena.lstViewAllSobiCena.Focus();			
			m_grpSobiCenaProperties.Enabled = false;
		}
		
		//----------
		private void btnDodaj_Click(object sender, System.EventArgs e)
		{	
			New();
			panelButtons.Enabled = true;						
		}

		//----------
		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			// Hands the selection to the list control's OnSelectOneOfAllUslugi and then enables
			// the save panel.
			frmAllSobiCena.OnSelectOneOfAllUslugi();
			panelButtons.Enabled = true;						
		}

		//----------
        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            // With no subscriber the delegate is null, so it is checked before it is invoked; the
            // event arguments are passed as null.
            if (m_onEscapeCenovnik != null)
            {
                m_onEscapeCenovnik(this, null);
            }
        }

        private void btnAllTarifi_Click(object sender, System.EventArgs e)
        {
            FindAllTarifi();
        }

        private void btnAllEdMerki_Click(object sender, System.EventArgs e)
        {
            FindAllEdMerki();
        }
		

		//---------------------
		//key press on controls


		//------------
		private void txtNumeracija_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (13) with a value looks up an entry by numeracija; Escape (27) cancels and
			// returns to the list.
			bool ret = true;
			switch(e.KeyChar)
			{
				case (char)13:
					if(txtNumeracija.Text.Trim() == "")
					{
						ret = false;
					}
					
					if(!ret)
					{
						break;
					}
					CVratiUslugiCenovnik vrati = new CVratiUslugiCenovnik();
					CUslugiCenovnik	postoecki = vrati.FindUslugaPoNumeracija(txtNumeracija.Text.Trim());
					
					if(postoecki != null)
					{
						// A match loads that entry, marks it as existing and keeps its number, so
						// Save updates it rather than numbering it again.
						ObjectToControl(postoecki);
						postoeckaUsluga =true;
						numeracija = postoecki.Numeracija;
						txtSifraUsluga.Enabled = false;
					}
					else
						SendKeys.Send("\t");				
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}
		
		//----------
        private void txtSifraUsluga_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// For Enter, the collection check runs before the empty test, so an empty sifra also
			// shows the not-found message.
			bool ret = false;
			switch(e.KeyChar)
			{
				case (char)13:					
					ret = txtSobaCena_Validate();					
					
					if(txtSifraUsluga.Text.Trim() == "")
					{
						ret = false;
					}
					
					if(!ret)
					{
						break;
					}
					// This point is reached only when the sifra exists in the collection; it is
					// then loaded fresh by sifra.
					CVratiUslugiCenovnik vrati = new CVratiUslugiCenovnik();
                    CUslugiCenovnik postoecki = vrati.FindUslugaPoSifra(txtSifraUsluga.Text.Trim());
					
					if(postoecki != null)
					{
						ObjectToControl(postoecki);
						postoeckaUsluga =true;
						numeracija = postoecki.Numeracija;
						// Both keys are locked for the loaded entry, so neither its sifra nor its
						// number can be changed.
						txtNumeracija.Enabled=false;
						txtSifraUsluga.Enabled = false;
					}
					else
						SendKeys.Send("\t");				
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}

		//----------
        private void txtVidUsluga_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves on only when the text is not blank; Escape cancels as in the other
			// fields.
			bool ret = true;
			switch(e.KeyChar)
			{
				case (char)13:	
					if(txtVidUsluga.Text.Trim() == "")
					{
						ret = false;
					}
					
					if(!ret)
					{
						break;
					}

					SendKeys.Send("\t");
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}
		
		//----------
        private void txtOpis_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The description may be empty, so Enter always moves on.
			switch(e.KeyChar)
			{
				case (char)13:		
					SendKeys.Send("\t");
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}
		
		//----------
		private void txtCena_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            bool ret = true;
			switch(e.KeyChar)
			{
				// Cena is the last field: Enter ends entry by disabling the group, enabling the
				// save panel and focusing Snimi.
				case (char)13:
					if(txtCena.Text.Trim()=="")
					{
						ret = false;
					}
					if(!ret)
					{
						break;
					}

					m_grpSobiCenaProperties.Enabled = false;
					panelButtons.Enabled = true;
					btnRecord.Focus();
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}


		//----------
        private void txtTarifa_KeyPress(object sender, KeyPressEventArgs e)
		{
            bool ret = true;
            switch (e.KeyChar)
            {
                case (char)13:
                    // Enter in an empty tariff field opens the tariff lookup instead of moving on.
                    if (txtTarifa.Text.Trim() == "")
                    {
                        ret = false;
                        FindAllTarifi();
                    }

                    if (!ret)
                    {
                        break;
                    }

					SendKeys.Send("\t");
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}

		//----------
        private void txtEdMerka_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool ret = true;
			switch(e.KeyChar)
			{
				case (char)13:
					// Enter in an empty unit field opens the unit lookup instead of moving on.
					if(txtEdMerka.Text.Trim() == "")
					{
						ret = false;
                        FindAllEdMerki();
					}
					
					if(!ret)
					{
						break;
					}
					
					SendKeys.Send("\t");
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}
		
		//----------
		private void  txtTaksaDaNe_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool ret = true;
			switch(e.KeyChar)
			{
				case (char)13:
					// The value must equal one of the localized "D" or "N" strings; the field is
					// upper-case with a one-character limit.
					if(txtTaksaDaNe.Text.Trim()=="")
					{
						ret = false;
					}
					
					string	vrTxt =	txtTaksaDaNe.Text.Trim();				

					if(vrTxt != MultiLang.Lang.GetString("D") && vrTxt != MultiLang.Lang.GetString("N"))
					{
						MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"));
						txtTaksaDaNe.Focus();
						ret = false;
					}

					if(!ret)
					{
						break;
					}				

					SendKeys.Send("\t");
					break;
				case (char)27:
					Cancel();
					frmAllSobiCena.Enabled = true;
					frmAllSobiCena.lstViewAllSobiCena.Focus();
					break;
				default:
					break;
			}
		}
		
		//------------------------
        private void txtNumeracija_Leave(object sender, System.EventArgs e)
		{
			// Checked only when a number was typed for an entry not loaded from storage. For
			// example, 12 has remainder 0 when divided by 3 and is rejected with a message, while
			// 13 has remainder 1 and is accepted.
			if(((TextBox)sender).Text.Trim() != "" && postoeckaUsluga == false)
			{
				try
				{
					int zbirCifri=0;
                    // A value of zero or below keeps focus here without a message; text that is
                    // not numeric throws and is reported by the catch below.
                    float tempBr = System.Convert.ToSingle(((TextBox)sender).Text.Trim());
					if(tempBr > 0)
					{
						System.Math.DivRem(System.Convert.ToInt32(((TextBox)sender).Text.Trim()),3,out zbirCifri);
						if(zbirCifri==0)
						{
							MessageBox.Show(MultiLang.Lang.GetString("brojDelivSoTri"));
							txtNumeracija.Focus();
						}
					}
					else
					{
						txtNumeracija.Focus();
					}
				}
				catch(Exception ex)
				{						
					MessageBox.Show(ex.Message.ToString());
					txtNumeracija.Focus();
				}
			}
		}

        private void txtTarifa_Leave(object sender, System.EventArgs e)
        {
            // Confirms the typed tariff exists. A null result and a result with an empty Tarifa
            // are both treated as unknown: the field and label are cleared and focus returns here.
            if (txtTarifa.Text != "")
            {
                evveVio.Common.CVratiTarifa tarifa = new evveVio.Common.CVratiTarifa();
                Accounting.CTarifa temptarifa = tarifa.VratiTarifaPoSifra(txtTarifa.Text.Trim());
                if (temptarifa != null)
                {
                    if (temptarifa.Tarifa != "")
                    {
                        // Shown with a space before the percent sign, for example "18 %".
                        lblTarifaProcent.Text = temptarifa.Procent.ToString().Trim() + " %";
                    }
                    else
                    {
                        MessageBox.Show(MultiLang.Lang.GetString("messNePostoiVakva") + " " + MultiLang.Lang.GetString("Tarifa"));
                        txtTarifa.Text = "";
                        lblTarifaProcent.Text = "";
                        txtTarifa.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(MultiLang.Lang.GetString("messNePostoiVakva") + " " + MultiLang.Lang.GetString("Tarifa"));
                    txtTarifa.Text = "";
                    lblTarifaProcent.Text = "";
                    txtTarifa.Focus();
                }
            }
        }

        private void txtEdMerka_Leave(object sender, System.EventArgs e)
        {
            // Same check for the unit code; a known code shows its name in lblEdMerka.
            if (txtEdMerka.Text != "")
            {
                evveVio.Common.CVratiEdMerka ed = new evveVio.Common.CVratiEdMerka();
                Accounting.CEdmerka temped = ed.FindEdMerka(txtEdMerka.Text.Trim());
                if (temped != null)
                {
                    if (temped.Edmerka != "")
                    {
                        lblEdMerka.Text = temped.EdmerkaIme.Trim();
                    }
                    else
                    {
                        MessageBox.Show(MultiLang.Lang.GetString("messNePostoiVakva") + " " + MultiLang.Lang.GetString("edMerka"));
                        txtEdMerka.Text = "";
                        lblEdMerka.Text = "";
                        txtEdMerka.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(MultiLang.Lang.GetString("messNePostoiVakva") + " " + MultiLang.Lang.GetString("edMerka"));
                    txtEdMerka.Text = "";
                    lblEdMerka.Text = "";
                    txtEdMerka.Focus();
                }
            }
        }

        private void txtTaksaDaNe_Leave(object sender, System.EventArgs e)
        {
            // Runs even when the field is empty, so leaving it blank also shows the D/N message.
            string vrTxt = txtTaksaDaNe.Text.Trim();
            if (vrTxt != MultiLang.Lang.GetString("D") && vrTxt != MultiLang.Lang.GetString("N"))
            {
                MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"));
                txtTaksaDaNe.Focus();
            }
        }


        //------------------------------
        // Events handling EdMerki
        //------------------------------
        private void m_ctrlAllEdMerki_EscapeFromMerki(object sender, Accounting.EscapeFromEdMerkiEventArgs arg)
        {
            // Hide UserControl ctrlAlledMerki
            pnlAllEdMerki.Visible = false;

            // Set Focus to control
            txtEdMerka.Focus();
        }

        //----------
        private void m_ctrlAllEdMerki_SelectOneofAllEdMerki(object sender, Accounting.SelectFromAllEdMerkiEventArgs arg)
        {
            // The picked code is resolved again and written to the field only if a unit with a
            // non-empty code is found.
            evveVio.Common.CVratiEdMerka vratiedmerka = new evveVio.Common.CVratiEdMerka();

            Accounting.CEdmerka tempedmerka = vratiedmerka.FindEdMerka(arg.Merka.Trim());

            if (tempedmerka != null)
            {
                if (tempedmerka.Edmerka != "")
                {
                    txtEdMerka.Text = arg.Merka.Trim();
                    lblEdMerka.Text = tempedmerka.EdmerkaIme.Trim();
                }
            }
            
            // The overlay is hidden whether or not the pick matched, and focus moves on to the
            // Taksa field.
            pnlAllEdMerki.Visible = false;
            txtTaksaDaNe.Focus();

        }
        //----------------------------
        // Events handling AllTarifi
        //---------------------------
        private void m_ctrlAllTarifi_EscapeFromTarifi(object sender, Accounting.EscapeFromTarifiEventArgs arg)
        {
            // Hide UserControl ctrlAllTarifi
            pnlAllTarifi.Visible = false;

            // Set Focus to control
            txtTarifa.Focus();

        }

        //----------
        private void m_ctrlAllTarifi_SelectOneofAllTarifi(object sender, Accounting.SelectFromAllTarifiEventArgs arg)
        {
            // Same pattern as the unit pick: the field and percentage label are updated only for a
            // known tariff.
            evveVio.Common.CVratiTarifa vratitarifa = new evveVio.Common.CVratiTarifa();
            Accounting.CTarifa temptarifa = vratitarifa.VratiTarifaPoSifra(arg.Tarifi.Trim());
            if (temptarifa != null)
            {
                if (temptarifa.Tarifa != "")
                {
                    txtTarifa.Text = arg.Tarifi.Trim();
                    lblTarifaProcent.Text =  temptarifa.Procent.ToString().Trim() + " %";
                }
            }

            pnlAllTarifi.Visible = false;
            // After a tariff is picked, focus goes to txtVidUsluga, the field after Tarifa.
            txtVidUsluga.Focus();
        }
		
    }
}
