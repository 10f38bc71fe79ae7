/*
 * A user control for entering, loading, saving, cancelling and printing one hotel reservation. It
 * fills its fields from a CRezervacija through ObjectToControl and copies them back through
 * ControlToObject before saving. m_UslugaStavka holds the service lines, and m_lstUslugi shows
 * them as rows. Both are kept in step by DodajStavka, KoregirajStavka and DeleteSelectedUslaga,
 * and the total is recomputed after each change. Pop-up lists of guests, firms, rooms and
 * reservations sit on hidden panels; they are shown on Shift+Left, on the "..." buttons or from
 * drop-down menus, and they hand a selection back through events. Enter moves between fields,
 * Escape returns to the reservant field, and the button bar's named events start save, cancel,
 * print or check-in.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Accounting;
using System.Runtime.CompilerServices;
using static ZalmeDor.LicenseManager;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using evmeTor;
using evveVio.Base;
using evveVio.Common;
using System.Data;
using ZalmeDor.Core;
using evmeTor.Prijava;

namespace evmeTor
{
	public class pnlRezervacija : UserControl
	{
		/// <summary>
		/// Backing delegate for EscapeFromRezervacija. IzlezOdRezervacija and PrijavaNaGosti invoke
		/// it directly, so the owner must subscribe before either can run.
		/// </summary>
		private EscapeFromRezervacijaEventHandler m_EscapeFromRezervacija; //Tuka EscapeFromRezervacijaEventHandler e events za <ESC>

		public event EscapeFromRezervacijaEventHandler EscapeFromRezervacija {
			// Synchronized locks on this instance while the delegate is combined, so concurrent
			// subscribes do not lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_EscapeFromRezervacija = (EscapeFromRezervacijaEventHandler)(Delegate.Combine(m_EscapeFromRezervacija, value));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_EscapeFromRezervacija = (EscapeFromRezervacijaEventHandler)(Delegate.Remove(m_EscapeFromRezervacija, value));
			}
		}

		// Boja kaj button za otkaziRezervacija'
		private int clrLgtR = 230;
		/// <summary>
		/// This light colour (230, 230, 210) is used on btnPromeni and btnIzlez when they do not
		/// have focus; it matches the button bar's designer background.
		/// </summary>
		private int clrLgtG = 230;
		private int clrLgtB = 210;
		
		/// <summary>
		/// This darker colour (201, 209, 181) is used on the same two buttons while they hold
		/// focus.
		/// </summary>
		private int clrDrkR = 201;
		private int clrDrkG = 209;
		private int clrDrkB = 181;

		/// <summary>
		/// Read from configuration in ConfigStatus and passed to the printed confirmation. Both
		/// values stay empty if the setting is absent.
		/// </summary>
		private string m_Blagodarnost = string.Empty;
		private string m_Valuta = string.Empty;

		/// <summary>
		/// Service lines of the reservation being edited. Indexes here are matched against row
		/// indexes in m_lstUslugi, and ControlToObject assigns this list to the reservation before
		/// saving.
		/// </summary>
		private ArrayList m_UslugaStavka;
		/// <summary>
		/// Lines loaded from storage for an existing reservation; LoadirajVekePostoeckaRezervacija
		/// adds each one through DodajStavka.
		/// </summary>
		private ArrayList m_UslugastavkaVoRezervacija;
		/// <summary>
		/// Editor panel for one service line. It is created in the constructor, brought to the
		/// front to edit a line, and reports back through SendUslugiStavka and
		/// ClosePnlUslugiStavka.
		/// </summary>
		private pnlUslugiStavka m_pUslugi;
		
		private ctrlAllSobi m_ctrlAllSobi;
		private CCollSobi collSobi;

		private CVratiVrednostTaksa m_TaksaVrednost;
		private float m_Taksa;
		
		private CColKomintent m_colKomintent;
		private ctrlAllKOmintenti ctraAllKom;

		private CCollGostin m_collGostin;
		private ctrlAllGosti m_ctrlAllGosti;
		
		/// <summary>
		/// True once the reservation on screen exists in storage, either saved here or loaded.
		/// SaveRezervacija uses it to choose between creating a new number and ID or keeping the
		/// shown number.
		/// </summary>
		private bool m_SnimenaRezervacija;
		private CRezervacija m_Rezervacija;
		private ctrlAllRezervacii ctrAlRez;
		private CCollRezervacija m_colRezervacija;
		private frmOtkazi m_frmOtkazi;
		/// <summary>
		/// Answer from the frmOtkazi dialog, set by m_frmOtkazi_OtkaziRezervacija while the modal
		/// dialog is open and read after ShowDialog returns.
		/// </summary>
		private bool DaNe;

		private ContextMenu contextMenuComitent;
		private ContextMenu contextMenuGostin;
		private MenuItem[] menuItemGostin;
		private MenuItem[] menuItemComitent;
		private IContainer components;
		private GroupBox m_grpRezNumber;
		private GroupBox m_grpRezGeneral;
		private txtControl txtGostinBroj;
		private Label lblGostinBroj;
		private Label lblGostinIme;
		private txtControl txtSobaBroj;
		private Label lblSobaBroj;
		private Label lblCurrentDate;
		private Label txtDatum;
		private Label lblRezervacijaBroj;
		private txtControl txtRezervacijaBroj;
		private Label lblBrojGosti;
		private txtControl txtBrojGosti;
		private maskedtxtControl txtDatumDeparture;
		private Label lblDeparture;
		private maskedtxtControl txtDatumArrival;
		private Label lblArrival;
		private Label lblVkupnoCena;
		private txtNumericControl txtVkupnoCena;
		private Button btnUslugi;
		private ListView m_lstUslugi;
		private ColumnHeader colRedenBroj;
		private ColumnHeader colSifra;
		private ColumnHeader colVidUsluga;
		private ColumnHeader colBrojLica;
		private ColumnHeader colTaksa;
		private ColumnHeader colCenaPoLice;
		private txtControl txtRezerviralLice;
		private Label lblRezerviralLiceFix;
		private Label lblPressInsert;
		private ColumnHeader columnCenaVkupno;
		private txtControl txtRezerviralFirma;
		private Label lblRezerviralFirmaFix;
		private Panel panelAddAllRezewrvacii;
		private Panel panelAddAllSobi;
		private Label lblrezervantFirmaIme;
		private grpButtonsRezervacija grpButtonsRezervacija;
		private Panel pnlAllGosti;
		private Panel pnlAddKomintenti;
		private Button btnPromeni;
		private Button btnAllSobi;
		private Label lblZabeleska;
		private txtControl txtZabeleska;
		private evveVio.Controls.DropDownButton dropBtnFirma;
		private ImageList imageListIcons;
		private evveVio.Controls.DropDownButton dropBtnGostin;
		private Button btnDodaj;
		private Button btnDelete;
		private Button btnAllRezervacii;
        private Button btnIzlez;
        private Button btnNovGostin;
        private Button btnNovKomitent;
        private Panel pnlButtons;
        private ctrlListViewButton ctrlListViewButton1;

		public pnlRezervacija()
		{
			// Designer controls must exist first, because every later step sets their text, size
			// or handlers.
			InitializeComponent();
			LoadControlLanguage();
			// ConfigStatus throws if the configuration service is missing, and that exception
			// stops construction of the panel.
			ConfigStatus();
			//Setiranje na statusot na buttonite
			grpButtonsRezervacija.Status = DocumentStatus.Opened;

			grpButtonsRezervacija.btnRezervacijaEvent += new evmeTor.ButtonsRezervacijaEventHandler(grpButtonsRezervacija_btnRezervacijaEvent); 
			grpButtonsRezervacija.EscFromButton += new evmeTor.EscFromButtonsEventHandler(grpButtonsRezervacija_EscFromButton);
			grpButtonsRezervacija.EscFromButtonPotvrdi += new evmeTor.EscFromButtonPotvrdiEventHandler(grpButtonsRezervacija_EscFromButtonPotvrdi);
			
			m_Rezervacija = new CRezervacija();

			m_UslugaStavka = new ArrayList();
			m_colRezervacija = new CCollRezervacija();
			
			m_TaksaVrednost = new CVratiVrednostTaksa();
			// The tax value is looked up once here and handed to the service-line editor, so lines
			// use the value that was current when the panel was built.
			m_Taksa = m_TaksaVrednost.FindTaksaVrednost("003");
            m_pUslugi = new pnlUslugiStavka(m_Taksa);
          
			m_pUslugi.SendUslugiStavka += new evmeTor.SendUslugiStavkaEventHandler(pUslugi_SendUslugiStavka);
			m_pUslugi.ClosePnlUslugiStavka += new evmeTor.ClosePnlEventHandler(pUslugi_ClosePnlUslugiStavka);
			// The editor is placed over the lower group box, and it is a direct child of this
			// control so BringToFront and SendToBack can show and hide it.
			m_pUslugi.Location = new Point(3,234);
			m_pUslugi.Size = new Size(635,190);
			this.Controls.Add(m_pUslugi);
			
			collSobi = new CCollSobi();
			m_ctrlAllSobi = new ctrlAllSobi();
			m_ctrlAllSobi.SelectOneofAllSobi += new evmeTor.SelectFromAllSobiEventHandler(m_ctrlAllSobi_SelectOneofAllSobi);
			m_ctrlAllSobi.EscapeFromSobi += new evmeTor.EscapeFromSobiEventHandler(m_ctrlAllSobi_EscapeFromSobi);
			m_ctrlAllSobi.NewSoba += new evmeTor.NewSobaEventHandler(m_ctrlAllSobi_NewSoba);
			m_ctrlAllSobi.MoveInAll += new evmeTor.MoveInAllSobiEventHandler(m_ctrlAllSobi_MoveInAll);
			m_ctrlAllSobi.Size = new Size(420,474);
			// The inner list view is made 10 pixels smaller in each direction than its host
			// control. The same sizing is used for guests, firms and reservations below.
			m_ctrlAllSobi.lstViewAllSobi.Size = new Size(410,464);
			
			m_collGostin = new CCollGostin();
			m_collGostin.Initialize();
			m_ctrlAllGosti = new ctrlAllGosti();
			m_ctrlAllGosti.SelectOneofAllGosti += new SelectFromAllGostiEventHandler(m_ctrlAllGosti_SelectOneofAllGosti);
			m_ctrlAllGosti.EscapeFromGosti += new EscapeFromGostiEventHandler(m_ctrlAllGosti_EscapeFromGosti);
			// The guest list is filled once at startup from the full collection loaded above.
			// Later searches refill it with a filtered collection.
			m_ctrlAllGosti.Initialize(m_collGostin);
			m_ctrlAllGosti.Size = new Size(630,474);
			m_ctrlAllGosti.lstViewAllGosti.Size = new Size(620,464);
			pnlAllGosti.Controls.Add(m_ctrlAllGosti);
			pnlAllGosti.Visible = false;
			m_ctrlAllGosti.lstViewAllGosti.Focus();
			
			m_colKomintent = new CColKomintent();
			m_colKomintent.Initialize();
			ctraAllKom = new ctrlAllKOmintenti();
			ctraAllKom.SelectOneOffAllKomintenti += new SelectFromAllKomintentiEventHandler(ctraAllKom_SelectOneOffAllKomintenti);
			ctraAllKom.EscapeFromKomintenti += new EscapeFromKomintentiEventHandler(ctraAllKom_EscapeFromKomintenti);
			ctraAllKom.NewKomintent += new NewKomintentEventHandler(ctraAllKom_NewKomintent);
			ctraAllKom.MoveInAll += new MoveInAllKomintentiEventHandler(ctraAllKom_MoveInAll);
			ctraAllKom.Initialize(m_colKomintent);
			pnlAddKomintenti.Visible = false;
			
			ctraAllKom.lstViewAllKomintenti.Size = new Size(410,464);
			ctraAllKom.Size = new Size(420,474);
			pnlAddKomintenti.Controls.Add(ctraAllKom);
			
			ctrAlRez = new ctrlAllRezervacii();
			ctrAlRez.EscapeFromRezervacii += new EscapeFromAllRezervaciiEventHandler(ctrAlRez_EscapeFromRezervacii);
			ctrAlRez.SelectOneOffAllRezervacii += new SelectFromAllRezervaciiEventHandler(ctrAlRez_SelectOneOffAllRezervacii);
			ctrAlRez.Size = new Size(630,474);
			ctrAlRez.lstViewAllRezervacii.Size = new Size(620,464);
			panelAddAllRezewrvacii.Visible = false;
			// All four pop-up lists live on panels that start hidden; the Pregled... methods show
			// them, and their escape or select handlers hide them again.
			panelAddAllRezewrvacii.Controls.Add(ctrAlRez);
			//Nova rezervacija
			NovaRezervacija();

			btnPromeni.GotFocus	+=new EventHandler(btnPromeni_GotFocus);
			btnPromeni.LostFocus +=new EventHandler(btnPromeni_LostFocus);
			
			btnPromeni.BackColor = Color.FromArgb(this.clrLgtR,this.clrLgtG,this.clrLgtB);

            // The add and delete buttons are switched off while the drop-down menus are built and
            // switched on again below, so they end up enabled.
            btnDodaj.Enabled = false;
            btnDelete.Enabled = false;

			ButtonSearchPoFilterComitent();
			ButtonSearchPoFilterGostin();
			
			m_lstUslugi.Enabled = true;
			m_lstUslugi.Focus();

            btnDodaj.Enabled = true;
            btnDelete.Enabled = true;

			// The "press Insert" hint is shown whenever the service list has no rows.
			if(m_lstUslugi.Items.Count == 0)
				lblPressInsert.Visible = true;

			// Leaving the button bar always returns its status to Opened.
			this.grpButtonsRezervacija.Leave += new EventHandler(grpButtonsRezervacija_Leave);

			btnIzlez.GotFocus += new EventHandler(btnIzlez_GotFocus);
			btnIzlez.LostFocus +=new EventHandler(btnIzlez_LostFocus);
			btnIzlez.BackColor = Color.FromArgb(this.clrLgtR,this.clrLgtG,this.clrLgtB);

			// ctrlListViewButton1 drives m_lstUslugi: its select button acts like a double-click
			// and its escape button moves focus to the button bar.
			ctrlListViewButton1.ListViewForButton = m_lstUslugi;
			ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
			ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
		}

		private void grpButtonsRezervacija_Leave(object sender, EventArgs e)
		{
			grpButtonsRezervacija.Status = DocumentStatus.Opened;
		}

		/// <summary>
		/// Replaces the designer's fixed captions with strings from MultiLang, keyed per label,
		/// button and column.
		/// </summary>
		void LoadControlLanguage()
		{
			m_grpRezNumber.Text = MultiLang.Lang.GetString("pr13p01");
            btnNovGostin.Text = MultiLang.Lang.GetString("btnNov");
            btnNovKomitent.Text = MultiLang.Lang.GetString("btnNov");
			lblRezerviralFirmaFix.Text = MultiLang.Lang.GetString("STR_RezPravnoLice");
			lblRezerviralLiceFix.Text = MultiLang.Lang.GetString("STR_RezFizickoLice");
			lblRezervacijaBroj.Text = MultiLang.Lang.GetString("STR_RezervacijaBroj");
			lblCurrentDate.Text = MultiLang.Lang.GetString("datum");
			lblGostinBroj.Text = MultiLang.Lang.GetString("STR_GostinBroj");
			lblSobaBroj.Text = MultiLang.Lang.GetString("STR_SobaBroj");
			
			m_grpRezGeneral.Text = MultiLang.Lang.GetString("STR_Uslugi");
            btnDelete.Text = MultiLang.Lang.GetString("btnIzbrisiStavka");
            btnDodaj.Text = MultiLang.Lang.GetString("nova");
		
			lblZabeleska.Text = MultiLang.Lang.GetString("komentar");
			
			colRedenBroj.Text = MultiLang.Lang.GetString("RB");
            colSifra.Text = MultiLang.Lang.GetString("Code");
			colVidUsluga.Text = MultiLang.Lang.GetString("STR_VidUsluga");
			colBrojLica.Text = MultiLang.Lang.GetString("STR_Lica");
			colCenaPoLice.Text = MultiLang.Lang.GetString("STR_CenaLice");
			colTaksa.Text = MultiLang.Lang.GetString("STR_Taksa");
			columnCenaVkupno.Text = MultiLang.Lang.GetString("Vkupno");
			btnUslugi.Text = MultiLang.Lang.GetString("STR_Uslugi");
			
			lblVkupnoCena.Text = MultiLang.Lang.GetString("Vkupno");
			lblDeparture.Text = MultiLang.Lang.GetString("doDatum");
			lblArrival.Text = MultiLang.Lang.GetString("odDatum");
			lblBrojGosti.Text = MultiLang.Lang.GetString("STR_BrojNaGosti");
			lblPressInsert.Text = MultiLang.Lang.GetString("pressInsertUsluga");
			btnPromeni.Text = MultiLang.Lang.GetString("btnPromeni");
			btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");
		}

		/// <summary>
		/// Builds the four-item guest search menu on dropBtnGostin: show all, then search by
		/// number, by first name or by surname, using the text in txtGostinBroj. Any exception is
		/// shown in a message box, so construction goes on without the menu.
		/// </summary>
		void ButtonSearchPoFilterGostin()
		{
			try
			{
				this.menuItemGostin = new System.Windows.Forms.MenuItem[4];
                this.menuItemGostin[0] = new MenuItem();
                this.menuItemGostin[0].Click += new System.EventHandler(this.menuItemGostin0_Click);
                this.menuItemGostin[1] = new MenuItem();
                this.menuItemGostin[1].Click += new System.EventHandler(this.menuItemGostin1_Click);
                this.menuItemGostin[2] = new MenuItem();
                this.menuItemGostin[2].Click += new System.EventHandler(this.menuItemGostin2_Click);
                this.menuItemGostin[3] = new MenuItem();
                this.menuItemGostin[3].Click += new System.EventHandler(this.menuItemGostin3_Click);
 
				this.menuItemGostin[0].Text = MultiLang.Lang.GetString("dropSite");
				this.menuItemGostin[1].Text = MultiLang.Lang.GetString("dropPoBroj");
				this.menuItemGostin[2].Text = MultiLang.Lang.GetString("dropPoIme");
				this.menuItemGostin[3].Text = MultiLang.Lang.GetString("dropPoPrezime");
				
				this.contextMenuGostin = new ContextMenu(menuItemGostin);
				dropBtnGostin.ContextMenu = contextMenuGostin;
				
				dropBtnGostin.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		void menuItemGostin0_Click(object sender,System.EventArgs e)
		{
			PregledAllGosti();
		}

		/// <summary>
		/// Each filtered search needs text in txtGostinBroj; with an empty box, focus returns to it
		/// and no list is shown. The collection is filtered in place, so the list then shows only
		/// the matches.
		/// </summary>
		void menuItemGostin1_Click(object sender,System.EventArgs e)
		{
			if(txtGostinBroj.Text != "")
			{
				m_collGostin.FindGostinPoZnaciBroj(txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				pnlAllGosti.Visible = true;
				m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
				txtGostinBroj.Focus();
		}

		void menuItemGostin2_Click(object sender,System.EventArgs e)
		{
			if(txtGostinBroj.Text != "")
			{
				m_collGostin.FindGostinPoZnaciIme(txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				pnlAllGosti.Visible = true;
				m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
				txtGostinBroj.Focus();
		}

		void menuItemGostin3_Click(object sender,System.EventArgs e)
		{
			if(txtGostinBroj.Text != "")
			{
				m_collGostin.FindGostinPoZnaciPrezime(txtGostinBroj.Text);
				m_ctrlAllGosti.Initialize(m_collGostin);
				pnlAllGosti.Visible = true;
				m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
				txtGostinBroj.Focus();
		}

		/// <summary>
		/// Builds the three-item firm search menu on dropBtnFirma: show all, by code, or by name,
		/// using the text in txtRezerviralFirma.
		/// </summary>
		void ButtonSearchPoFilterComitent()
		{
			try
			{
				this.menuItemComitent = new System.Windows.Forms.MenuItem[3];
                this.menuItemComitent[0] = new MenuItem();
                this.menuItemComitent[0].Click += new System.EventHandler(this.menuItemComitent0_Click);
                this.menuItemComitent[1] = new MenuItem();
                this.menuItemComitent[1].Click += new System.EventHandler(this.menuItemComitent1_Click);
                this.menuItemComitent[2] = new MenuItem();
                this.menuItemComitent[2].Click += new System.EventHandler(this.menuItemComitent2_Click);

				this.menuItemComitent[0].Text = MultiLang.Lang.GetString("dropSite");
				this.menuItemComitent[1].Text = MultiLang.Lang.GetString("dropPoSifr");
				this.menuItemComitent[2].Text = MultiLang.Lang.GetString("dropPoIme");
				
				this.contextMenuComitent = new ContextMenu(menuItemComitent);
				dropBtnFirma.ContextMenu = contextMenuComitent;
				
				dropBtnFirma.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		void menuItemComitent0_Click(object sender,System.EventArgs e)
		{
			PregledAllFirmi();
		}

		void menuItemComitent1_Click(object sender,System.EventArgs e)
		{
			// An empty firm box sends focus back to it. Otherwise the firm collection is narrowed
			// by code and the list is shown with focus.
			if(txtRezerviralFirma.Text != "")
			{
				m_colKomintent.FindKomintentPoSifa(txtRezerviralFirma.Text);
				ctraAllKom.Initialize(m_colKomintent);
				pnlAddKomintenti.Visible = true;
				ctraAllKom.lstViewAllKomintenti.Focus();
			}
			else
				txtRezerviralFirma.Focus();
		}

		void menuItemComitent2_Click(object sender,System.EventArgs e)
		{
			if(txtRezerviralFirma.Text != "")
			{
				m_colKomintent.FindKomintentPoIme(txtRezerviralFirma.Text);
				ctraAllKom.Initialize(m_colKomintent);
				pnlAddKomintenti.Visible = true;
				ctraAllKom.lstViewAllKomintenti.Focus();
			}
			else
				txtRezerviralFirma.Focus();
		}
		
		/// <summary>
		/// Reads the thank-you text and the home currency from the configuration service for the
		/// printed confirmation. A missing service throws, and a missing setting leaves the
		/// matching field empty.
		/// </summary>
		void ConfigStatus()
		{
			IConfigFunction iConfigFunctions=(IConfigFunction)((ZalmeDor.Core.Services.ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
			if (iConfigFunctions==null)
			{
				throw new Exception("iConfigFunctions");	
			}

			IConfigObject cfgObject = null;
			
			cfgObject = iConfigFunctions.GetConfig("BLAGODARNOST_DANE");
			IConfigObject cfgObject2 = null;
			cfgObject2 = iConfigFunctions.GetConfig("DOMASNA_VALUTA");


			if (cfgObject!=null)
			{
				m_Blagodarnost = cfgObject.Vrednost;
			}

			if (cfgObject2!=null)
			{
				m_Valuta = cfgObject2.Vrednost;
			}


		}

		/// <summary>
		/// Copies m_Rezervacija into the controls and resolves the guest and firm codes to names
		/// for the two read-only labels; a code that is not found leaves its label empty.
		/// </summary>
		void ObjectToControl()
		{
			txtRezervacijaBroj.Text = m_Rezervacija.RezervacijaBroj.ToString().Trim();
			txtGostinBroj.Text = m_Rezervacija.GostinBroj.ToString().Trim();

			CVratiGostin oVratiGostin = new CVratiGostin();
			CGostin aGostin = oVratiGostin.FindGostin(txtGostinBroj.Text.Trim());
			if(aGostin != null)
				lblGostinIme.Text = aGostin.Ime.Trim() + " " + aGostin.Prezime.Trim();
			else
				lblGostinIme.Text = "";


			txtRezerviralLice.Text = m_Rezervacija.RezerviralLice.Trim();
			txtRezerviralFirma.Text = m_Rezervacija.RezerviralFirma.Trim();

			evveVio.Common.CVratiFirma oVratiFirma = new evveVio.Common.CVratiFirma();
			Accounting.CSuccesfullNajde oFirma = new Accounting.CSuccesfullNajde();
			oFirma = oVratiFirma.FindFirma(txtRezerviralFirma.Text.Trim());
			if(oFirma.Najde)
				lblrezervantFirmaIme.Text = oFirma.Opis;
			else
				lblrezervantFirmaIme.Text = "";
			
			txtDatum.Text = m_Rezervacija.CurrentDate.ToShortDateString().Trim();
			txtSobaBroj.Text = m_Rezervacija.SobaBroj.ToString().Trim();
			txtBrojGosti.Text = m_Rezervacija.BrojNaGosti.ToString().Trim();
			txtDatumArrival.Text = m_Rezervacija.ArrivalDate.ToShortDateString().Trim();
			// A departure date whose short form is "01.01.2001" stands for no departure date, and
			// is shown as an empty box. ControlToObject stores that date when the box is left
			// blank.
			if((this.m_Rezervacija.DepartureDate.ToShortDateString().Trim() == "01.01.2001"))
			{
				txtDatumDeparture.Text = "";
			}
			else
			{
				txtDatumDeparture.Text = m_Rezervacija.DepartureDate.ToShortDateString().Trim();
			}

			txtVkupnoCena.Text = m_Rezervacija.CenaTotal.ToString().Trim();
			// The controls take the reservation's line list. The list view is cleared only when
			// that list is empty; otherwise its rows are left for the caller to fill.
			m_UslugaStavka = m_Rezervacija.UslugiStavka;
			if(m_UslugaStavka.Count == 0 )
				m_lstUslugi.Items.Clear();
			
			txtZabeleska.Text = m_Rezervacija.Komentar.Trim();
		}

		/// <summary>
		/// Copies the controls back into m_Rezervacija before saving. Convert.ToDateTime parses
		/// with the current culture and throws on text it cannot read, for example a half-filled
		/// arrival mask.
		/// </summary>
		void ControlToObject()
		{
			m_Rezervacija.GostinBroj = txtGostinBroj.Text.Trim();
			m_Rezervacija.RezerviralLice = txtRezerviralLice.Text.Trim();
			m_Rezervacija.RezerviralFirma = txtRezerviralFirma.Text.Trim();
			m_Rezervacija.CurrentDate = System.Convert.ToDateTime(this.txtDatum.Text);
			m_Rezervacija.ArrivalDate = System.Convert.ToDateTime(txtDatumArrival.Text);
			// "  .  ." is the text the departure mask shows when left blank; it is saved as the
			// "01.01.2001" no-date value.
			if(txtDatumDeparture.Text == "  .  .")
			{
				m_Rezervacija.DepartureDate = System.Convert.ToDateTime("01.01.2001");
			}
			else
			{
				m_Rezervacija.DepartureDate = System.Convert.ToDateTime(txtDatumDeparture.Text);
			}
			
			// The room number is copied only when the box is not empty; Convert.ToInt32 throws on
			// non-numeric text.
			if(txtSobaBroj.Text != "")
				m_Rezervacija.SobaBroj = System.Convert.ToInt32(this.txtSobaBroj.Text);

			int brojGosti;
			// If the guest count does not parse, the reservation keeps its previous value.
			if(int.TryParse(txtBrojGosti.Text, out brojGosti))
				m_Rezervacija.BrojNaGosti = brojGosti;
			m_Rezervacija.UslugiStavka = m_UslugaStavka;
			m_Rezervacija.Komentar = txtZabeleska.Text.Trim();
		}

		/// <summary>
		/// Replaces the line at index in m_UslugaStavka and, if it has any persons, inserts a new
		/// row at the same list position numbered index + 1. The old row is still in the list, and
		/// pUslugi_SendUslugiStavka removes it.
		/// </summary>
		void KoregirajStavka(CUslugiStavka uStavka,int index)
		{
			CUslugiStavka oUslugiStavka = new CUslugiStavka();
			oUslugiStavka = uStavka;
			this.m_UslugaStavka.RemoveAt(index);
			this.m_UslugaStavka.Insert(index,oUslugiStavka);
				if(oUslugiStavka.BrojLica != 0)
				{
					ListViewItem lvi = new ListViewItem();
					lvi.Text = (index + 1).ToString().Trim();
					lvi.SubItems.Add(oUslugiStavka.Uslugi.UslugaSifra.Trim());
					lvi.SubItems.Add(oUslugiStavka.Uslugi.UslugaIme.Trim());
					lvi.SubItems.Add(oUslugiStavka.BrojLica.ToString().Trim());
					lvi.SubItems.Add(System.Convert.ToString(String.Format("{0:N}",oUslugiStavka.Cena)));
					// The tax column shows persons and tax per person, for example 2 persons with
					// tax 1.5 gives "2*1.50".
					lvi.SubItems.Add(oUslugiStavka.BrojLica.ToString().Trim() + "*" + System.Convert.ToString(String.Format("{0:f2}",oUslugiStavka.Taksa)));
					lvi.SubItems.Add(System.Convert.ToString(String.Format("{0:N}",oUslugiStavka.IznosSoTaksa)));
					m_lstUslugi.Items.Insert(index,lvi);
				}

		}

		/// <summary>
		/// Appends the line to m_UslugaStavka and, when it has persons, adds a row numbered one
		/// past the current row count. A line with zero persons is stored but gets no row.
		/// </summary>
		void DodajStavka(CUslugiStavka uStavka)
		{
			int Count = m_lstUslugi.Items.Count;

			CUslugiStavka oUslugiStavka = new CUslugiStavka();
			oUslugiStavka = uStavka;
			this.m_UslugaStavka.Add(oUslugiStavka);
			if(oUslugiStavka.BrojLica != 0)
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Text = (Count + 1).ToString().Trim();
				lvi.SubItems.Add(oUslugiStavka.Uslugi.UslugaSifra.Trim());
				lvi.SubItems.Add(oUslugiStavka.Uslugi.UslugaIme.Trim());
				lvi.SubItems.Add(oUslugiStavka.BrojLica.ToString().Trim());
				lvi.SubItems.Add(System.Convert.ToString(String.Format("{0:N}",oUslugiStavka.Cena)));
				lvi.SubItems.Add(oUslugiStavka.BrojLica.ToString().Trim() + "*" + System.Convert.ToString(String.Format("{0:f2}",oUslugiStavka.Taksa)));
				lvi.SubItems.Add(System.Convert.ToString(String.Format("{0:N}",oUslugiStavka.IznosSoTaksa)));
				m_lstUslugi.Items.Add(lvi);
			}
		}

		/// <summary>
		/// Sums IznosSoTaksa over every stored line, including lines with no row, and writes the
		/// total to the reservation and to the read-only total box in "N" format.
		/// </summary>
		void PresmetajDodadenaUslugaStavka()
		{
			double TotalIznos = 0;
			foreach(CUslugiStavka uStavka in m_UslugaStavka)
			{
				TotalIznos += uStavka.IznosSoTaksa;
			}

			m_Rezervacija.CenaTotal = TotalIznos;
			this.txtVkupnoCena.Text = System.Convert.ToString(String.Format("{0:N}",TotalIznos));
			
		}

		/// <summary>
		/// Returns false if the firm, the person or the guest box is empty.
		/// </summary>
		bool ProveriPotrebniPodatociRezervantGostin()
		{
			bool _result = true;
			string firma = this.txtRezerviralFirma.Text;
			string lice = this.txtRezerviralLice.Text;
			string gostin = this.txtGostinBroj.Text;

			if(firma == "" || lice == "" || gostin == "")
			{
				_result = false;
			}

			return _result;
		}
		
		/// <summary>
		/// Starts an empty reservation: a new CRezervacija after New(), controls refilled, the
		/// number box unlocked and focused, and the unsaved flag cleared.
		/// </summary>
		void NovaRezervacija()
		{
            m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
			m_Rezervacija = new CRezervacija();
			m_Rezervacija.New();
			ObjectToControl();
			txtRezervacijaBroj.Enabled = true;
			txtRezervacijaBroj.Focus();
			m_SnimenaRezervacija = false;
			if(m_lstUslugi.Items.Count == 0)
				lblPressInsert.Visible = true;
			
		}

		/// <summary>
		/// Asks for the last number registered under document code "150" and returns it plus one as
		/// text, or "1" when none is stored. int.Parse throws if the stored text is not a whole
		/// number.
		/// </summary>
		string GeneriranBrojNaRezervacija()
		{
			string RedenBrojDokument = "150".Trim();
			evveVio.Common.CVratiRedenBroj oVratiBroj = new evveVio.Common.CVratiRedenBroj();
			Accounting.CSuccesfullNajde _Najde2= new Accounting.CSuccesfullNajde();
			_Najde2 = oVratiBroj.FindLastNumber(RedenBrojDokument);
			string _result = _Najde2.Opis.Trim();

			if(_result != "")
			{
				// The last stored number is parsed as an integer and incremented.
				int _bnumber = int.Parse(_result);
				_bnumber = _bnumber + 1; _result = System.Convert.ToString(_bnumber).Trim();
			}
			else
			{
				// With no number registered yet the first number is 1.
				_result = "1";
			}

			return _result;
		}

		/// <summary>
		/// Returns the last stored document ID plus one. Nothing is reserved here; SaveRezervacija
		/// registers the number after the save succeeds.
		/// </summary>
		int GeneriranRezervacijaID()
		{
			evveVio.Common.CVratiArhivskiBroj oVratiBroj = new evveVio.Common.CVratiArhivskiBroj();
			int _result = oVratiBroj.FindLastDokumentID();
			_result = _result + 1;
			return _result;
		}

		/// <summary>
		/// Copies the controls into the reservation, gives a new one its ID, number, "Aktivna"
		/// status and status date, then saves only when there is at least one line and a guest
		/// number. A failed save or missing data reopens the form for editing.
		/// </summary>
		void SaveRezervacija()
		{
			ControlToObject();
			
			if(!m_SnimenaRezervacija)
			{
				m_Rezervacija.RezervacijaID = GeneriranRezervacijaID();
				// A new reservation's number is the next sequence number, then "/", then the guest
				// number. For example, if the last number is 41 and the guest is 17, the result is
				// "42/17". If no number is registered yet, the first is 1 and the result is
				// "1/17".
				m_Rezervacija.RezervacijaBroj = GeneriranBrojNaRezervacija() + "/" + m_Rezervacija.GostinBroj;
				m_Rezervacija.Status = "Aktivna";
				m_Rezervacija.ChangeStatusDate = System.DateTime.Now;
			}
			else
			{
				// An already saved reservation keeps the number shown in the box.
				m_Rezervacija.RezervacijaBroj = this.txtRezervacijaBroj.Text.Trim();
			}

			if(m_Rezervacija.UslugiStavka.Count != 0 && this.txtGostinBroj.Text != "")
			{
				if(m_Rezervacija.Save())
				{
					if(!m_SnimenaRezervacija)
					{
						string RedenBrojDokument = "150".Trim();
						evveVio.Common.CDodeliBroj oDodeliBroj = new evveVio.Common.CDodeliBroj();
						// The number and ID are worked out again with the same calls used before
						// Save and registered under the same document code.
						int Broj = int.Parse(GeneriranBrojNaRezervacija());
						int _id = GeneriranRezervacijaID();
						oDodeliBroj.DodeliBroj(RedenBrojDokument,Broj,_id);
					}

					// After a save, the number box is locked, since a stored reservation's number
					// is not edited here.
					m_SnimenaRezervacija = true;
					this.grpButtonsRezervacija.Status = DocumentStatus.Saved;
					this.txtRezervacijaBroj.Text = m_Rezervacija.RezervacijaBroj.Trim();
					this.txtRezervacijaBroj.Enabled = false;
				}
                else
                {
                    MessageBox.Show("Не се сними резервацијата!");
                    this.grpButtonsRezervacija.Status = DocumentStatus.Opened;
                    m_grpRezGeneral.Enabled = true;
                    m_grpRezNumber.Enabled = true;
                    this.txtRezervacijaBroj.Focus();
                    // btnPromeni is switched off here and on the missing-data path, and back on by
                    // OdiNaPotvrdaNaRezervacija or a load.
                    btnPromeni.Enabled = false;
                }
			}
			else
			{

				MessageBox.Show("Немате внесено доволен број на податоци!");
				m_grpRezGeneral.Enabled = true;
				m_grpRezNumber.Enabled = true;
				this.grpButtonsRezervacija.Status = DocumentStatus.Opened;
				this.txtRezerviralLice.Focus();
			}
			
		}

		/// <summary>
		/// Records the given status for the current reservation's ID with the current time.
		/// </summary>
		void StatusNaRezervacija(string status)
		{
			CStatusNaRezervacija oStatuRez = new CStatusNaRezervacija();
			oStatuRez.ChangeStatusRezervacija(System.DateTime.Now,m_Rezervacija.RezervacijaID,status);
		}

		/// <summary>
		/// Asks for confirmation in frmOtkazi, placed 205 pixels right of the lower group box's
		/// left edge at its top and converted to screen coordinates. On a yes answer it marks the
		/// reservation "Otkazana" and starts a new one.
		/// </summary>
		void OtkaziRezervacija()
		{
			m_frmOtkazi = new frmOtkazi(MultiLang.Lang.GetString("btnOtkazi"));
			m_frmOtkazi.OtkaziRezervacija += new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
			System.Drawing.Point pntFormLocation;
			Point p = m_grpRezGeneral.Location;
			pntFormLocation = new Point(p.X +205, m_grpRezGeneral.Location.Y);
			m_frmOtkazi.Location = this.PointToScreen(pntFormLocation);
			// ShowDialog blocks until the dialog closes, so DaNe has been set by the dialog's
			// event when the check below runs.
			m_frmOtkazi.ShowDialog();
			
			if(DaNe == true)
			{
				this.grpButtonsRezervacija.Status = DocumentStatus.Opened;
				StatusNaRezervacija("Otkazana");
				NovaRezervacija(); 
			}
		}

		/// <summary>
		/// Uses the same confirmation dialog with the exit caption; on a yes answer it raises
		/// EscapeFromRezervacija to the owner.
		/// </summary>
		void IzlezOdRezervacija()
		{
			m_frmOtkazi = new frmOtkazi(MultiLang.Lang.GetString("btnIzlez"));
			m_frmOtkazi.OtkaziRezervacija += new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
			System.Drawing.Point pntFormLocation;
			Point p = m_grpRezGeneral.Location;
			pntFormLocation = new Point(p.X +205, m_grpRezGeneral.Location.Y);
			m_frmOtkazi.Location = this.PointToScreen(pntFormLocation);
			m_frmOtkazi.ShowDialog();
			
			if(DaNe == true)
			{
				m_EscapeFromRezervacija(null, null); //ESC-Event go povikuva
			}
		}

		/// <summary>
		/// Opens check-in for the current reservation and raises EscapeFromRezervacija as soon as
		/// frmPrijavaShow returns.
		/// </summary>
		void PrijavaNaGosti()
		{
			evmeTor.Prijava.frmPrijava oPrijava = new frmPrijava(m_Rezervacija);
			oPrijava.frmPrijavaShow();
			m_EscapeFromRezervacija(null, null);
		}

		void m_frmOtkazi_OtkaziRezervacija(object source,OtkaziRezervacijaEventArgs arg)
		{
			DaNe = arg.OtkaziDaNe;
		}

		/// <summary>
		/// Reloads all reservations, finds the one with this number, fetches its lines by ID, fills
		/// the controls and adds a row for each line. The hint is hidden and btnPromeni is enabled.
		/// </summary>
		void LoadirajVekePostoeckaRezervacija(string rezervaciajBroj)
		{
			m_colRezervacija.Initialize();
			m_Rezervacija = m_colRezervacija.FindRezervacija(rezervaciajBroj);
			m_UslugastavkaVoRezervacija = m_colRezervacija.FindUslugiStavki(m_Rezervacija.RezervacijaID);
			this.ObjectToControl();

			if(m_UslugastavkaVoRezervacija.Count != 0)
			{
				foreach(CUslugiStavka uStavka in this.m_UslugastavkaVoRezervacija)
				{
					DodajStavka(uStavka);
				}

			}
			lblPressInsert.Visible = false;
			btnPromeni.Enabled = true;
		}

		/// <summary>
		/// Builds a dsRezervacija dataset for the printed confirmation: hotel details, up to four
		/// bank accounts, logo and trial text, fixed captions, reservation values and cancellation
		/// hours. It then prints it through frmPrintingRezervacija.
		/// </summary>
		void PecatiRezervacija()
		{
			frmPrintingRezervacija oFrmPrinting = new frmPrintingRezervacija();
			oFrmPrinting.Text = "Printing";
			oFrmPrinting.Show();
			oFrmPrinting.Refresh();

			dsRezervacija oDataSet = new dsRezervacija();

			Accounting.CVratiKorisnik oKorisnik = new Accounting.CVratiKorisnik();
			CKorisnik aKorisnik = oKorisnik.FindKorisnik();
			// With no stored user record an empty CKorisnik is used, so the header still prints
			// with empty fields.
			if(aKorisnik == null)
				aKorisnik = new CKorisnik();
			
			string tel = MultiLang.Lang.GetString("STR_tel") + ": " + aKorisnik.Telefon;
			string fax = MultiLang.Lang.GetString("STR_fax") + ": " + aKorisnik.Telefax;
			string email = MultiLang.Lang.GetString("korMail") + ": " + aKorisnik.email;

			oDataSet.AddHotelGeneraliiR(aKorisnik.Ime,
										aKorisnik.Adresa,
										aKorisnik.Mesto,
										tel,fax,"","",
										aKorisnik.DanocenBroj,
										email);

			evveVio.Common.CVratiZiroSmetka oVratiZiro = new evveVio.Common.CVratiZiroSmetka();
			ArrayList Zira = oVratiZiro.FindAllZiroSmetki();
			string[] Ziro = new string[256];
			Ziro[1] = String.Empty;
			Ziro[2] = String.Empty;
			Ziro[3] = String.Empty;
			Ziro[4] = String.Empty;
			int k = 0;
			
			// Accounts whose text starts with a space are skipped. Up to four are written to slots
			// 1 to 4, and slot 0 is unused; unused slots stay empty strings.
			foreach(CZiroSmetka aZiro in Zira)
			{
				string _Najde = aZiro.ZiroSmetka.Substring(0,1);
				if(_Najde != " ")
				{
					if(k >= 4)
						break;
					else
					{
						k++;
						Ziro[k] = MultiLang.Lang.GetString("STR_Zska") + ": " + aZiro.ZiroSmetka + " - " + aZiro.DeponentnaBanka;
					}
				}
			}
			
			oDataSet.AddZiroSmetki(Ziro[1],Ziro[2],Ziro[3],Ziro[4]);

			// The logo is read as a file URL from KO01.jpg in the application's start-up folder.
			string _url = "file:///" + Application.StartupPath + "\\KO01.jpg";
			string _text = string.Empty;
			
            //Licen
            if (!LicenseCheker.isLicenseEx())
				_text = MultiLang.Lang.GetString("STR_ProbnaRezervacija");
				

			oDataSet.AddImage(_url,_text);

			oDataSet.AddRezervacijaGeneraliiFix(MultiLang.Lang.GetString("STR_PotvrdaNaRezervacija"),
				MultiLang.Lang.GetString("STR_RezerviranoNaDen"),
				MultiLang.Lang.GetString("STR_Pocituvani"),
				MultiLang.Lang.GetString("STR_RezervacijaDetali"),
				MultiLang.Lang.GetString("STR_Rezerviral"),
				MultiLang.Lang.GetString("Lice"),
				MultiLang.Lang.GetString("firma"),
				MultiLang.Lang.GetString("STR_NaIme"),
				MultiLang.Lang.GetString("STR_BrojNaLica"),
				MultiLang.Lang.GetString("STR_SobaBroj"),
				MultiLang.Lang.GetString("odDatum"),
				MultiLang.Lang.GetString("doDatum"),
				MultiLang.Lang.GetString("STR_CenaOdDen"),
				MultiLang.Lang.GetString("STR_VkupnoCena"),m_Blagodarnost,m_Valuta);

			string datum1 = m_Rezervacija.CurrentDate.ToShortDateString().Trim();
			string datum2 = m_Rezervacija.ArrivalDate.ToShortDateString().Trim();
			string datum3 = "";
			if(m_Rezervacija.DepartureDate.ToShortDateString().Trim() == "01.01.2001")
			{
				datum3 = "";
			}
			else
			{
				datum3 = m_Rezervacija.DepartureDate.ToShortDateString().Trim();
			}
			string gostin = m_Rezervacija.GostinBroj.Trim();
			string Lice = m_Rezervacija.RezerviralLice.Trim();
			string Firma = m_Rezervacija.RezerviralFirma.Trim();

			evveVio.Common.CVratiFirma oVratiFirma = new evveVio.Common.CVratiFirma();
			Accounting.CSuccesfullNajde oFirma = new Accounting.CSuccesfullNajde();
			oFirma = oVratiFirma.FindFirma(Firma);
			// The firm's name replaces its code only when the lookup succeeded and found it;
			// otherwise the code is printed.
			if(oFirma.Successful)
			{
				if(oFirma.Najde)
					Firma = oFirma.Opis;
			}
			
			CVratiGostin oVratiGostin = new CVratiGostin();
			CGostin aGostin = oVratiGostin.FindGostin(gostin);
			if(aGostin != null)
				gostin = aGostin.Ime.Trim() + "  " + aGostin.Prezime.Trim();

			string SobaBroj = m_Rezervacija.SobaBroj.ToString().Trim();
			string BrojGosti = m_Rezervacija.BrojNaGosti.ToString().Trim();
			
			int _BrojDenovi = BrojDenovi(m_Rezervacija.ArrivalDate,m_Rezervacija.DepartureDate);
			string _CenaDen = System.Convert.ToString(String.Format("{0:N}",m_Rezervacija.CenaTotal));
			// The price per day is the reservation's total of lines and the printed total is that
			// times the day count. For example, 1,500.00 over 3 days prints 4,500.00.
			string _CenaTotal = System.Convert.ToString(String.Format("{0:N}",m_Rezervacija.CenaTotal * _BrojDenovi));
			
			oDataSet.AddRezervacijaGeneralii(datum1,datum2,datum3, Lice,Firma,gostin,SobaBroj ,BrojGosti,_CenaTotal,_CenaDen);

			CVratiVrednostStornoVreme osTornoVreme = new CVratiVrednostStornoVreme();
			int StornoCasovi = osTornoVreme.FindStornoVremeVrednost();
			// The localized text is a format string that receives the cancellation hours.
			string _StornCasovi = string.Format(MultiLang.Lang.GetString("STR_RezervacijaStornoCasovi"),StornoCasovi);

			oDataSet.AddStornoVreme(_StornCasovi);

			oFrmPrinting.AddDataSource(oDataSet);
			oFrmPrinting.PrintDocument();

			this.grpButtonsRezervacija.Status = DocumentStatus.Saved;
			m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
			this.txtRezerviralLice.Focus();
		}

		/// <summary>
		/// Counts days of stay. The no-date departure counts as 1 day, and in the same year the
		/// day-of-year difference is used, with 0 raised to 1; for example day 100 to day 103 gives
		/// 3. The day numbers are read from m_Rezervacija's dates.
		/// </summary>
		int BrojDenovi(System.DateTime arrDate,System.DateTime depDate)
		{
			int _result = 0;
			if(depDate.ToShortDateString().Trim() == "01.01.2001")
			{
				_result = 1;
			}
			else
			{
				int yearArr = m_Rezervacija.ArrivalDate.Year;
				int yearDep = m_Rezervacija.DepartureDate.Year;
				int DayArr = m_Rezervacija.ArrivalDate.DayOfYear;
				int DayDep = m_Rezervacija.DepartureDate.DayOfYear;

				// Across a year boundary, every year crossed counts its own days, 366 in a leap
				// year. For example, arrival on day 364 and departure on day 2 of the next year
				// gives 2 + 365 - 364 = 3.
				if(yearDep > yearArr)
				{
					_result = DayDep + (new DateTime(yearDep, 1, 1) - new DateTime(yearArr, 1, 1)).Days - DayArr;
				}
				else
				{
					_result = DayDep - DayArr;
					if(_result == 0)
						_result = 1;
				}
			}

			return _result;
		}

		/// <summary>
		/// Enter on an empty number box moves on; with a number it loads that reservation and, if
		/// one was found, marks it saved. Escape asks whether to leave.
		/// </summary>
		void txtRezervacijaBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
				{
					if(txtRezervacijaBroj.Text == "")
					{
						SendKeys.Send("\t");
					}
					else
					{
						this.LoadirajVekePostoeckaRezervacija(txtRezervacijaBroj.Text.Trim());
						
						// A number that was not found leaves an empty RezervacijaBroj, and the
						// form stays a new reservation.
						if(m_Rezervacija.RezervacijaBroj != "")
						{
							this.grpButtonsRezervacija.Status = DocumentStatus.Saved;
							m_SnimenaRezervacija = true;
						}
						else
						{
							SendKeys.Send("\t");
						}
					}
				}
				break;
				case '\x1b':

					IzlezOdRezervacija();

				break;
			}
		}
		
		/// <summary>
		/// Escape in the reservant person box throws away the screen and starts a new reservation.
		/// </summary>
		void txtRezerviralLice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
				{
					SendKeys.Send("\t");
				}
					break;
				case '\x1b':
				{
					NovaRezervacija();
				}
					break;
			}
		}

		/// <summary>
		/// Enter looks up the typed firm code. If found it shows the name and moves on; if the
		/// lookup succeeds but finds nothing it warns and stays. An empty box clears the name and
		/// moves on.
		/// </summary>
		void txtRezerviralFirma_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
				{
					if(this.txtRezerviralFirma.Text != "")
					{
						evveVio.Common.CVratiFirma oVratiFirma = new evveVio.Common.CVratiFirma();
						Accounting.CSuccesfullNajde oFirma = new Accounting.CSuccesfullNajde();
						oFirma = oVratiFirma.FindFirma(this.txtRezerviralFirma.Text.Trim());
						if(oFirma.Successful)
						{
							if(oFirma.Najde)
							{
								lblrezervantFirmaIme.Text = oFirma.Opis.Trim();
								SendKeys.Send("\t");
							}
							else
							{
								MessageBox.Show(MultiLang.Lang.GetString("STR_NePostoiFirma"));
								txtRezerviralFirma.Focus();
							}
						}
					}
					else
					{
						lblrezervantFirmaIme.Text = "";
						SendKeys.Send("\t");
					}
				}
					break;
				case '\x1b':
				{
					txtRezerviralLice.Focus();
				}
					break;
			}
		}

		/// <summary>
		/// Enter with a guest number shows the guest's name and moves to the room. An unknown
		/// number is accepted when a reservant is filled in; otherwise the guest form opens with
		/// that number.
		/// </summary>
		void txtGostinBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
				{
					if(this.txtGostinBroj.Text != "")
					{
						CVratiGostin oVratiGostin = new CVratiGostin();
						CGostin aGostin = oVratiGostin.FindGostin(this.txtGostinBroj.Text.Trim());
						if(aGostin != null)
						{
							lblGostinIme.Text = aGostin.Ime.Trim() + "  " + aGostin.Prezime.Trim();
							this.txtSobaBroj.Focus();
						}
						else
						{
							if(this.txtRezerviralFirma.Text != "" || this.txtRezerviralLice.Text != "")
							{
								lblGostinIme.Text = "";
								this.txtSobaBroj.Focus();
							}
							else 
							{
								frmGostin oFrmGostin = new frmGostin(this.txtGostinBroj.Text);
								oFrmGostin.frmGostinShow();
							}
						}
					}
					else
					{
						// An empty guest number is accepted only if
						// ProveriPotrebniPodatociRezervantGostin returns true; otherwise a warning
						// sends focus to the reservant person.
						bool _result = this.ProveriPotrebniPodatociRezervantGostin();
						if(_result == false)
						{
							MessageBox.Show(MultiLang.Lang.GetString("STR_NoRezervantILIGostin"));
							lblGostinIme.Text = "";
							txtRezerviralLice.Focus();
						}
						else
                        {
							//focus na soba
							this.txtSobaBroj.Focus();
                        }
					}
				}
					break;
				case '\x1b':
				{
					txtRezerviralLice.Focus();
				}
					break;
			}
		}

		/// <summary>
		/// Enter with a room number moves on only if that room exists. Non-numeric text fails
		/// int.Parse and shows the same "no such room" message.
		/// </summary>
		void txtSobaBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
				{
					if(txtSobaBroj.Text != "")
					{
						try
						{
							CVratiSoba oVratiSoba = new CVratiSoba();
							int _broj = int.Parse(txtSobaBroj.Text.Trim());
							CSobi aSoba = oVratiSoba.FindSoba(_broj);
							if(aSoba == null)
							{
								MessageBox.Show(MultiLang.Lang.GetString("STR_NoSobaSoBroj"));
							}
							else
							{
								SendKeys.Send("\t");
							}
						}
						catch(Exception)
						{
							MessageBox.Show(MultiLang.Lang.GetString("STR_NoSobaSoBroj"));
						}
					}
					else
					{
						SendKeys.Send("\t");
					}
				}
					break;
				case '\x1b':
				{
					this.txtRezerviralLice.Focus();
				}
					break;
			}
		}

		/// <summary>
		/// Enter leaves the guest count only when it is not empty.
		/// </summary>
		void txtBrojGosti_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
				{
					if(txtBrojGosti.Text != "")
					{	
						SendKeys.Send("\t");
					}
				}
					break;
				case '\x1b':
				{
					this.txtRezerviralLice.Focus();
				}
					break;
			}
		}

		void txtDatumArrival_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyValue is compared with '\r' and '\x1b', whose codes 13 and 27 are the key codes
			// of Enter and Escape.
			switch(e.KeyValue)
			{
				case '\r':
				{
					try
					{
						// The parsed value is discarded; this is only a format check before moving
						// on.
						System.Convert.ToDateTime(this.txtDatumArrival.Text.Trim());
						SendKeys.Send("\t");
					}
					catch(Exception)
					{
						MessageBox.Show(MultiLang.Lang.GetString("wrongDateFormat"));
						this.txtDatumArrival.Focus();
					}
				}
					break;
				case '\x1b':
				{
					this.txtRezerviralLice.Focus();
				}
					break;
			}
		}

		void txtDatumDeparture_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyValue)
			{
				case '\r':
				{
					try
					{
						// A blank departure is allowed. Otherwise both dates must parse, and an
						// arrival later than the departure is rejected; the same day is allowed.
						if(txtDatumDeparture.Text == "  .  .")
						{
							SendKeys.Send("\t");
						}
						else
						{
							System.DateTime datArrival = System.Convert.ToDateTime(this.txtDatumArrival.Text.Trim());
							System.DateTime datDeparture = System.Convert.ToDateTime(this.txtDatumDeparture.Text.Trim());

							if(datArrival > datDeparture)
							{
								MessageBox.Show(MultiLang.Lang.GetString("STR_DatumOdjavaPogOdPrijava"));
								this.txtDatumDeparture.Focus();
								this.txtDatumDeparture.SelectAll();
							}
							else
							{
								SendKeys.Send("\t");
							}
						}
					}
					catch(Exception)
					{
						MessageBox.Show(MultiLang.Lang.GetString("wrongDateFormat"));
						this.txtDatumDeparture.Focus();
					}
				}
					break;
				case '\x1b':
				{
					this.txtRezerviralLice.Focus();
				}
					break;
			}
		}

		/// <summary>
		/// Enter moves focus into the service list and selects its first row, if there is one.
		/// </summary>
		void txtZabeleska_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
				{
					m_lstUslugi.Focus();
					this.ActiveControl = m_lstUslugi;
					if(m_lstUslugi.Items.Count > 0)
					{
						m_lstUslugi.Items[0].Selected = true;
						m_lstUslugi.Items[0].Focused = true;
					}
				}
					break;
				case '\x1b':
				{
					this.txtRezerviralLice.Focus();
				}
					break;
			}
		}

		void txtVkupnoCena_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				// The total box is read-only, so Enter does nothing here.
				case '\r':
					break;
				case '\x1b':
				{
					this.txtRezerviralLice.Focus();
				}
					break;
			}
		}

		/// <summary>
		/// Locks both group boxes and enables btnPromeni, leaving only the button bar in use.
		/// </summary>
		void OdiNaPotvrdaNaRezervacija()
		{
			lblPressInsert.Visible = false;
			this.grpButtonsRezervacija.Status = DocumentStatus.Opened;
			m_grpRezGeneral.Enabled = false;
            m_grpRezNumber.Enabled = false;
			btnPromeni.Enabled = true;
		}

		void txtRezervacijaBroj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key;
			key = e.KeyCode;
			switch(key)
			{
				// Shift+Left opens the list of all reservations. The same key opens the guest,
				// firm and room lists from their own boxes.
				case Keys.Left: // Otvara kluc
					if(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
					{
						PregledAllRezervacii();
					}
					break;
			}
		}

		/// <summary>
		/// Reloads all reservations before showing them, so the list reflects the stored data each
		/// time it opens.
		/// </summary>
		void PregledAllRezervacii()
		{
			m_colRezervacija.Initialize();
			ctrAlRez.Initialize(m_colRezervacija);
			panelAddAllRezewrvacii.Visible = true;
			ctrAlRez.lstViewAllRezervacii.Focus();
		}

		void txtGostinBroj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key;
			key = e.KeyCode;
			switch(key)
			{
				case Keys.Left: // Otvara kluc
					if(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
					{
						PregledAllGosti();
					}
					break;
				// Insert opens the guest form with whatever is typed in the guest box.
				case Keys.Insert:
				{
					frmGostin oFrmGostin = new frmGostin(txtGostinBroj.Text);
					oFrmGostin.frmGostinShow();
				}
					break;
			}
		}

		void PregledAllGosti()
		{
			m_collGostin.Initialize();
			m_ctrlAllGosti.Initialize(m_collGostin);
			pnlAllGosti.Visible = true;
			m_ctrlAllGosti.lstViewAllGosti.Focus();
		}
		
		void txtRezerviralFirma_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key;
			key = e.KeyCode;
			switch(key)
			{
				case Keys.Left: // Otvara kluc
					if(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
					{
						PregledAllFirmi();
					}
					break;
				// Insert opens the firm form.
				case Keys.Insert:
				{
					frmKomintenti oFrmFirma = new frmKomintenti();
					oFrmFirma.frmAllKomintentiShow();
				}
					break;
			}
		}

		void PregledAllFirmi()
		{
			m_colKomintent.Initialize();
			ctraAllKom.Initialize(m_colKomintent);
			pnlAddKomintenti.Visible = true;
			ctraAllKom.lstViewAllKomintenti.Focus();
		}

		void txtSobaBroj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key;
			key = e.KeyCode;
			switch(key)
			{
				case Keys.Left: // Otvara kluc
					if(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
					{
						PregledAllSobi();
					}
					break;
			}
		}

		/// <summary>
		/// Reloads all rooms, puts the room list on its panel and shows it with focus.
		/// </summary>
		void PregledAllSobi()
		{
			collSobi.Initialize();
			m_ctrlAllSobi.Initialize(collSobi);
			panelAddAllSobi.Controls.Add(m_ctrlAllSobi);
			panelAddAllSobi.Visible = true;
			m_ctrlAllSobi.Enabled = true;
			m_ctrlAllSobi.lstViewAllSobi.Focus();
		}

		void m_ctrlAllSobi_NewSoba(object sender,NewSobaEventArgs arg)
		{
		}

		void m_ctrlAllSobi_MoveInAll(object sender,MoveInAllSobiEventArgs arg)
		{
		}

		void m_ctrlAllSobi_EscapeFromSobi(object sender,EscapeFromSobiEventArgs arg)
		{
			panelAddAllSobi.Visible = false;
			txtSobaBroj.Focus();
		}

		/// <summary>
		/// A picked room fills the room box and moves focus to the guest count.
		/// </summary>
		void m_ctrlAllSobi_SelectOneofAllSobi(object sender,SelectFromAllSobiEventArgs arg)
		{
			panelAddAllSobi.Visible = false;
			txtSobaBroj.Text = System.Convert.ToString(arg.BrojSoba);
			txtBrojGosti.Focus();
		}

		/// <summary>
		/// A picked reservation is loaded, its number box locked and the form marked saved, like a
		/// number entered by hand.
		/// </summary>
		void ctrAlRez_SelectOneOffAllRezervacii(object sender,SelectFromAllRezervaciiEventArgs arg)
		{
			this.LoadirajVekePostoeckaRezervacija(arg.Rezervacija);
			panelAddAllRezewrvacii.Visible = false;
			txtRezervacijaBroj.Enabled = false;
			this.grpButtonsRezervacija.Status = DocumentStatus.Saved;
			m_SnimenaRezervacija = true;
		}

		void ctrAlRez_EscapeFromRezervacii(object sender,EscapeFromAllRezervaciiEventArgs arg)
		{
			panelAddAllRezewrvacii.Visible = false;
			txtRezervacijaBroj.Focus();
		}

		void m_ctrlAllGosti_EscapeFromGosti(object sender,EscapeFromGostiEventArgs arg)
		{
			pnlAllGosti.Visible = false;
			txtGostinBroj.Focus();
		}

		/// <summary>
		/// The guest is looked up again by the selected number, and its ID and name fill the form.
		/// Focus ends on the room box.
		/// </summary>
		void m_ctrlAllGosti_SelectOneofAllGosti(object sender,SelectFromAllGostiEventArgs arg)
		{
			CVratiGostin oVratiGostin = new CVratiGostin();
			CGostin aGostin = oVratiGostin.FindGostin(arg.GuestNumber.Trim());
			txtGostinBroj.Text = aGostin.GuestID.Trim();
			lblGostinIme.Text = aGostin.Ime.Trim() + "  " + aGostin.Prezime.Trim();
			pnlAllGosti.Visible = false;
			m_ctrlAllGosti.Enabled = true;
			txtGostinBroj.Focus();
			this.txtSobaBroj.Focus();
		}

		void ctraAllKom_MoveInAll(object sender,MoveInAllKomintentiEventArgs arg)
		{
		}

		void ctraAllKom_NewKomintent(object sender,NewKomintentEventArgs arg)
		{
		}

		void ctraAllKom_EscapeFromKomintenti(object sender,EscapeFromKomintentiEventArgs arg)
		{
			pnlAddKomintenti.Visible = false;
			txtRezerviralFirma.Focus();
		}

		void ctraAllKom_SelectOneOffAllKomintenti(object sender,SelectFromAllKomintentiEventArgs arg)
		{
			evveVio.Common.CVratiFirma oFirma = new evveVio.Common.CVratiFirma();
			// The firm code is padded with spaces and cut to five characters for the lookup: "AB"
			// becomes "AB   ", and a longer code keeps its first five. The box shows the trimmed
			// code, and the panel closes whether the firm is found or not.
			Accounting.CSuccesfullNajde PomKomitent = oFirma.FindFirma((arg.Komintent.Trim() + "     ").Substring(0,5));
			if(PomKomitent.Najde)
			{
				txtRezerviralFirma.Text = arg.Komintent.Trim();
				lblrezervantFirmaIme.Text = PomKomitent.Opis.Trim();
				txtRezerviralFirma.Focus();
				SendKeys.Send("\t");
			}
			pnlAddKomintenti.Visible = false;
		}

		/// <summary>
		/// The editor was closed without a result. It goes to the back, the rest of the form is
		/// enabled again, and the hint comes back if the list is empty.
		/// </summary>
		void pUslugi_ClosePnlUslugiStavka(object sender,ClosePnlEventArgs arg)
		{
			m_pUslugi.SendToBack();
            m_lstUslugi.Enabled = true;
            if (m_lstUslugi.Items.Count == 0)
                lblPressInsert.Visible = true;
            m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
            this.grpButtonsRezervacija.Enabled = true;
            m_lstUslugi.Focus();
		}

		/// <summary>
		/// A result from the editor either replaces the line being corrected or is added as a new
		/// line, and the total is then recomputed.
		/// </summary>
		void pUslugi_SendUslugiStavka(object sender,SendUslugiStavkaEventArgs arg)
		{
			if(m_pUslugi.Korekcija == true)
			{
				this.KoregirajStavka(arg.UslugiStavka,arg.IndexUslugiStavka);
				// KoregirajStavka inserts the corrected row at the same index, unless it has zero
				// persons. An inserted row pushes the old row down one place, so the old row is
				// then removed at index + 1; otherwise it is removed at the index itself.
				if(arg.UslugiStavka.BrojLica != 0)
					this.m_lstUslugi.Items[arg.IndexUslugiStavka + 1].Remove();
				else
					this.m_lstUslugi.Items[arg.IndexUslugiStavka].Remove();
				this.PresmetajDodadenaUslugaStavka();
			}
			else
			{
				this.DodajStavka(arg.UslugiStavka);
				this.PresmetajDodadenaUslugaStavka();
			}
            m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
            this.grpButtonsRezervacija.Enabled = true;
            m_lstUslugi.Enabled = true;
            m_lstUslugi.Focus();
		}

		/// <summary>
		/// Opens the editor for the first selected row, at the same index in m_UslugaStavka. A row
		/// marked "x" from a deletion opens with a blank line. The editor is opened only when
		/// stored lines exist, and the rest of the form is locked until it reports back.
		/// </summary>
		void m_lstUslugi_DoubleClick(object sender, System.EventArgs e)
		{
			int _selInd = -1;
			for(int i = 0; i < m_lstUslugi.Items.Count; i++)
			{
				if(m_lstUslugi.Items[i].Selected)
				{
					_selInd = i;
					break;
				}
			}

			if(_selInd != -1)
			{
				m_lstUslugi.MultiSelect = false;
				if(m_UslugaStavka.Count != 0)
				{
					if(m_lstUslugi.Items[_selInd].Text == "x")
					{
						CUslugiStavka nUstavka = new CUslugiStavka();
						m_pUslugi.pnlStavkaKorekcija(nUstavka,_selInd);
					}
					else
					{
						CUslugiStavka uStavka = (CUslugiStavka)m_UslugaStavka[_selInd];
						m_pUslugi.pnlStavkaKorekcija(uStavka,_selInd);
					}
				}
				m_grpRezGeneral.Enabled = false;
				m_grpRezNumber.Enabled = false;
                this.grpButtonsRezervacija.Enabled = false;
				m_pUslugi.BringToFront();
				m_pUslugi.Focus();
			}
		}

		void m_lstUslugi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key;
			key = e.KeyCode;
			switch(key)
			{
				// Insert adds a line and Delete removes the selected one. The same actions are on
				// btnDodaj and btnDelete.
				case Keys.Insert:
					InsertUsluga();
					break;
				case Keys.Delete:
					DeleteSelectedUslaga();
					break;
			}
		}

		/// <summary>
		/// Opens the editor for a new line and locks the rest of the form until SendUslugiStavka or
		/// ClosePnlUslugiStavka comes back.
		/// </summary>
		void InsertUsluga()
		{
			if(this.lblPressInsert.Visible == true)
				this.lblPressInsert.Visible = false;
			this.m_grpRezGeneral.Enabled = false;
            this.m_grpRezNumber.Enabled = false;
			this.grpButtonsRezervacija.Enabled = false;
			m_pUslugi.NewStavka();
			m_pUslugi.Visible = true;
			m_pUslugi.BringToFront();
			m_pUslugi.Focus();
		}

		/// <summary>
		/// Deleting the only row empties both the list and the lines and shows the hint. Deleting
		/// the last row removes its line. Deleting an earlier row puts an "x" row and a blank line
		/// in its place, so later rows keep their indexes. For example, deleting row 1 of 3 leaves
		/// rows 0, "x", 2.
		/// </summary>
		void DeleteSelectedUslaga()
		{
			int _selInd = -1;
			for(int i = 0; i < m_lstUslugi.Items.Count; i++)
			{
				if(m_lstUslugi.Items[i].Selected)
				{
					_selInd = i;
					break;
				}
			}
			if(_selInd != -1 && m_lstUslugi.Items.Count != 0)
			{
				if(_selInd == 0 && m_lstUslugi.Items.Count == 1)
				{
					m_lstUslugi.SelectedItems[0].Remove();
					this.m_UslugaStavka.RemoveAt(0);
					this.PresmetajDodadenaUslugaStavka();
					this.lblPressInsert.Visible = true;
				}
				else
				{
					m_lstUslugi.SelectedItems[0].Remove();
					this.PresmetajDodadenaUslugaStavka();
					if(m_lstUslugi.Items.Count > _selInd)
					{
						this.m_lstUslugi.Items.Insert(m_lstUslugi.Items[_selInd].Index,"x");
						CUslugiStavka oUslugiStavka = new CUslugiStavka();
						this.m_UslugaStavka.Insert(_selInd,oUslugiStavka);
						this.m_UslugaStavka.RemoveAt(_selInd + 1);
						this.PresmetajDodadenaUslugaStavka();
					}
					else
					{
						this.m_UslugaStavka.RemoveAt(_selInd);
						this.PresmetajDodadenaUslugaStavka();
					}
				}
			}
		}

		void m_lstUslugi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
					m_lstUslugi_DoubleClick(sender, e);
					break;
				// Escape hands control to the button bar by setting its status to Focusing.
				case '\x1b':
					this.grpButtonsRezervacija.Status = DocumentStatus.Focusing;
					break;
			}
		}

		/// <summary>
		/// Enables the service list and its buttons and focuses it, showing the hint when it is
		/// empty.
		/// </summary>
		void btnUslugi_Click(object sender, System.EventArgs e)
		{
			{
				m_lstUslugi.Enabled = true;
				m_lstUslugi.Focus();
                btnDodaj.Enabled = true;
                btnDelete.Enabled = true;
				if(this.m_lstUslugi.Items.Count == 0)
					this.lblPressInsert.Visible = true;
			} 
		}

		void btnUslugi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case '\r':
					btnUslugi_Click(sender, e);
				break;
				case '\x1b':
					SendKeys.Send("\t");
				break;
			}
		}

		/// <summary>
		/// The button bar reports which button was used by name. Only these four names do anything.
		/// </summary>
		void grpButtonsRezervacija_btnRezervacijaEvent(object source,evmeTor.ButtonsRezervacijaEventArgs arg)
		{
			switch(arg.Name)
			{
				case "Prijavi":
					PrijavaNaGosti();
					break;
				case "Otkazi":
					OtkaziRezervacija();
					break;
				case "Pecati":
					PecatiRezervacija();
					break;
				case "Potvrdi":
					SaveRezervacija();
					break;
			}
		}

		void grpButtonsRezervacija_EscFromButton(object source,EscFromButtonsEventArgs arg)
		{
			EscapeFromButtons();
		}

		/// <summary>
		/// Returns from the button bar to editing: status Opened, both group boxes enabled,
		/// btnPromeni off and focus on the reservant person.
		/// </summary>
		void EscapeFromButtons()
		{
			this.grpButtonsRezervacija.Status = DocumentStatus.Opened;
			m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
			btnPromeni.Enabled = false;
			this.txtRezerviralLice.Focus();
		}

		void grpButtonsRezervacija_EscFromButtonPotvrdi(object source,EscFromButtonPotvrdiEventArgs arg)
		{ 
			EscapeFromButtons();
		}

		void btnPromeni_Click(object sender, System.EventArgs e)
		{
			EscapeFromButtons();
		}

		void btnPromeni_LostFocus(object sender, EventArgs e)
		{
			btnPromeni.BackColor = Color.FromArgb(this.clrLgtR,this.clrLgtG,this.clrLgtB);
		}

		void btnPromeni_GotFocus(object sender, EventArgs e)
		{
			btnPromeni.BackColor = Color.FromArgb(this.clrDrkR,this.clrDrkG,this.clrDrkB);
		}

		/// <summary>
		/// Detaches handlers from btnPromeni and btnAllSobi before the designer components are
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			btnPromeni.LostFocus -= new EventHandler(btnPromeni_LostFocus);
			btnPromeni.GotFocus -= new EventHandler(btnPromeni_GotFocus);
			btnPromeni.Click -= new EventHandler(btnPromeni_Click);
			btnAllSobi.Click -= new EventHandler(btnAllSobi_Click);
			
			if(disposing && components != null)
                components.Dispose();
 
			base.Dispose(disposing);
		}

		void btnAllRezervacii_Click_1(object sender, System.EventArgs e)
		{
			PregledAllRezervacii();
		}

		void btnAllKomitenti_Click(object sender, System.EventArgs e)
		{
			PregledAllFirmi();
		}

		void btnAllGosti_Click(object sender, System.EventArgs e)
		{
			PregledAllGosti();
		}

		void btnAllSobi_Click(object sender, System.EventArgs e)
		{
			PregledAllSobi();
		}

		void btnIzlez_Click(object sender, System.EventArgs e)
		{
			IzlezOdRezervacija(); 
		}

		void btnIzlez_LostFocus(object sender, EventArgs e)
		{
			btnIzlez.BackColor = Color.FromArgb(this.clrLgtR,this.clrLgtG,this.clrLgtB);
		}

		void btnIzlez_GotFocus(object sender, EventArgs e)
		{
			btnIzlez.BackColor = Color.FromArgb(this.clrDrkR,this.clrDrkG,this.clrDrkB);
		}

		void btnDodaj_Click(object sender, System.EventArgs e)
		{
			InsertUsluga();	
		}

		void btnDelete_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedUslaga();
		}

		void btnNovKomitent_Click(object sender, System.EventArgs e)
		{
			frmKomintenti frmF = new frmKomintenti();
			frmF.frmAllKomintentiShow();
		}

		void btnNovGostin_Click(object sender, System.EventArgs e)
		{
			frmGostin oFrmGostin = new frmGostin(txtGostinBroj.Text);
			oFrmGostin.frmGostinShow();
		}

        /// <summary>
        /// The list helper's select button does the same as a double-click on the selected row.
        /// </summary>
        void btnSelectLVI_Click(object sender, EventArgs e)
        {
            m_lstUslugi_DoubleClick(sender,e);
        }

        void btnEscapeLV_Click(object sender, EventArgs e)
        {
            this.grpButtonsRezervacija.Status = DocumentStatus.Focusing;
        }

		#region Designer stuff...
        /// <summary>
        /// Creates and lays out every designer control. The fixed limits here are relied on
        /// elsewhere: dates use the "00.00.0000" mask, the firm code is at most 5 characters, the
        /// room 4 and the guest count 2. The service list starts disabled, and btnPromeni and
        /// btnUslugi start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlRezervacija));
            this.m_grpRezNumber = new System.Windows.Forms.GroupBox();
            this.btnNovGostin = new System.Windows.Forms.Button();
            this.btnNovKomitent = new System.Windows.Forms.Button();
            this.pnlAllGosti = new System.Windows.Forms.Panel();
            this.btnAllRezervacii = new System.Windows.Forms.Button();
            this.dropBtnGostin = new evveVio.Controls.DropDownButton();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.dropBtnFirma = new evveVio.Controls.DropDownButton();
            this.lblrezervantFirmaIme = new System.Windows.Forms.Label();
            this.txtRezerviralFirma = new Accounting.txtControl();
            this.lblRezerviralFirmaFix = new System.Windows.Forms.Label();
            this.txtRezerviralLice = new Accounting.txtControl();
            this.lblRezerviralLiceFix = new System.Windows.Forms.Label();
            this.lblRezervacijaBroj = new System.Windows.Forms.Label();
            this.txtRezervacijaBroj = new Accounting.txtControl();
            this.txtDatum = new System.Windows.Forms.Label();
            this.lblCurrentDate = new System.Windows.Forms.Label();
            this.txtGostinBroj = new Accounting.txtControl();
            this.lblGostinBroj = new System.Windows.Forms.Label();
            this.lblGostinIme = new System.Windows.Forms.Label();
            this.panelAddAllRezewrvacii = new System.Windows.Forms.Panel();
            this.pnlAddKomintenti = new System.Windows.Forms.Panel();
            this.panelAddAllSobi = new System.Windows.Forms.Panel();
            this.lblSobaBroj = new System.Windows.Forms.Label();
            this.m_grpRezGeneral = new System.Windows.Forms.GroupBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.lblZabeleska = new System.Windows.Forms.Label();
            this.txtZabeleska = new Accounting.txtControl();
            this.btnAllSobi = new System.Windows.Forms.Button();
            this.m_lstUslugi = new System.Windows.Forms.ListView();
            this.colRedenBroj = new System.Windows.Forms.ColumnHeader();
            this.colSifra = new System.Windows.Forms.ColumnHeader();
            this.colVidUsluga = new System.Windows.Forms.ColumnHeader();
            this.colBrojLica = new System.Windows.Forms.ColumnHeader();
            this.colCenaPoLice = new System.Windows.Forms.ColumnHeader();
            this.colTaksa = new System.Windows.Forms.ColumnHeader();
            this.columnCenaVkupno = new System.Windows.Forms.ColumnHeader();
            this.btnUslugi = new System.Windows.Forms.Button();
            this.lblVkupnoCena = new System.Windows.Forms.Label();
            this.txtVkupnoCena = new Accounting.txtNumericControl();
            this.txtDatumDeparture = new Accounting.maskedtxtControl();
            this.lblDeparture = new System.Windows.Forms.Label();
            this.txtDatumArrival = new Accounting.maskedtxtControl();
            this.lblArrival = new System.Windows.Forms.Label();
            this.lblBrojGosti = new System.Windows.Forms.Label();
            this.txtBrojGosti = new Accounting.txtControl();
            this.txtSobaBroj = new Accounting.txtControl();
            this.lblPressInsert = new System.Windows.Forms.Label();
            this.grpButtonsRezervacija = new evmeTor.grpButtonsRezervacija();
            this.btnPromeni = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.m_grpRezNumber.SuspendLayout();
            this.m_grpRezGeneral.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpRezNumber
            // 
            this.m_grpRezNumber.Controls.Add(this.btnNovGostin);
            this.m_grpRezNumber.Controls.Add(this.btnNovKomitent);
            this.m_grpRezNumber.Controls.Add(this.btnAllRezervacii);
            this.m_grpRezNumber.Controls.Add(this.dropBtnGostin);
            this.m_grpRezNumber.Controls.Add(this.dropBtnFirma);
            this.m_grpRezNumber.Controls.Add(this.lblrezervantFirmaIme);
            this.m_grpRezNumber.Controls.Add(this.txtRezerviralFirma);
            this.m_grpRezNumber.Controls.Add(this.lblRezerviralFirmaFix);
            this.m_grpRezNumber.Controls.Add(this.txtRezerviralLice);
            this.m_grpRezNumber.Controls.Add(this.lblRezerviralLiceFix);
            this.m_grpRezNumber.Controls.Add(this.lblRezervacijaBroj);
            this.m_grpRezNumber.Controls.Add(this.txtRezervacijaBroj);
            this.m_grpRezNumber.Controls.Add(this.txtDatum);
            this.m_grpRezNumber.Controls.Add(this.lblCurrentDate);
            this.m_grpRezNumber.Controls.Add(this.txtGostinBroj);
            this.m_grpRezNumber.Controls.Add(this.lblGostinBroj);
            this.m_grpRezNumber.Controls.Add(this.lblGostinIme);
            this.m_grpRezNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_grpRezNumber.Location = new System.Drawing.Point(3, -1);
            this.m_grpRezNumber.Name = "m_grpRezNumber";
            this.m_grpRezNumber.Size = new System.Drawing.Size(635, 134);
            this.m_grpRezNumber.TabIndex = 0;
            this.m_grpRezNumber.TabStop = false;
            this.m_grpRezNumber.Text = "Резервација";
            // 
            // btnNovGostin
            // 
            this.btnNovGostin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnNovGostin.Location = new System.Drawing.Point(377, 96);
            this.btnNovGostin.Name = "btnNovGostin";
            this.btnNovGostin.Size = new System.Drawing.Size(36, 23);
            this.btnNovGostin.TabIndex = 86;
            this.btnNovGostin.TabStop = false;
            this.btnNovGostin.Text = "нов";
            this.btnNovGostin.UseVisualStyleBackColor = true;
            this.btnNovGostin.Click += new System.EventHandler(this.btnNovGostin_Click);
            // 
            // btnNovKomitent
            // 
            this.btnNovKomitent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnNovKomitent.Location = new System.Drawing.Point(377, 70);
            this.btnNovKomitent.Name = "btnNovKomitent";
            this.btnNovKomitent.Size = new System.Drawing.Size(36, 23);
            this.btnNovKomitent.TabIndex = 85;
            this.btnNovKomitent.TabStop = false;
            this.btnNovKomitent.Text = "нов";
            this.btnNovKomitent.UseVisualStyleBackColor = true;
            this.btnNovKomitent.Click += new System.EventHandler(this.btnNovKomitent_Click);
            // 
            // pnlAllGosti
            // 
            this.pnlAllGosti.Location = new System.Drawing.Point(2, 14);
            this.pnlAllGosti.Name = "pnlAllGosti";
            this.pnlAllGosti.Size = new System.Drawing.Size(630, 477);
            this.pnlAllGosti.TabIndex = 72;
            this.pnlAllGosti.Visible = false;
            // 
            // btnAllRezervacii
            // 
            this.btnAllRezervacii.Location = new System.Drawing.Point(340, 16);
            this.btnAllRezervacii.Name = "btnAllRezervacii";
            this.btnAllRezervacii.Size = new System.Drawing.Size(36, 23);
            this.btnAllRezervacii.TabIndex = 84;
            this.btnAllRezervacii.TabStop = false;
            this.btnAllRezervacii.Text = "...";
            this.btnAllRezervacii.UseVisualStyleBackColor = true;
            this.btnAllRezervacii.Click += new System.EventHandler(this.btnAllRezervacii_Click_1);
            // 
            // dropBtnGostin
            // 
            this.dropBtnGostin.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnGostin.Image")));
            this.dropBtnGostin.ImageIndex = 0;
            this.dropBtnGostin.ImageList = this.imageListIcons;
            this.dropBtnGostin.ImageSize = new System.Drawing.Size(16, 16);
            this.dropBtnGostin.Location = new System.Drawing.Point(340, 96);
            this.dropBtnGostin.Name = "dropBtnGostin";
            this.dropBtnGostin.Size = new System.Drawing.Size(36, 23);
            this.dropBtnGostin.TabIndex = 74;
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
            this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
            this.imageListIcons.Images.SetKeyName(2, "Search 16x16x256.ico");
            // 
            // dropBtnFirma
            // 
            this.dropBtnFirma.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnFirma.Image")));
            this.dropBtnFirma.ImageIndex = 0;
            this.dropBtnFirma.ImageList = this.imageListIcons;
            this.dropBtnFirma.ImageSize = new System.Drawing.Size(16, 16);
            this.dropBtnFirma.Location = new System.Drawing.Point(340, 70);
            this.dropBtnFirma.Name = "dropBtnFirma";
            this.dropBtnFirma.Size = new System.Drawing.Size(36, 23);
            this.dropBtnFirma.TabIndex = 73;
            // 
            // lblrezervantFirmaIme
            // 
            this.lblrezervantFirmaIme.BackColor = System.Drawing.SystemColors.Control;
            this.lblrezervantFirmaIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblrezervantFirmaIme.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblrezervantFirmaIme.Location = new System.Drawing.Point(416, 70);
            this.lblrezervantFirmaIme.Name = "lblrezervantFirmaIme";
            this.lblrezervantFirmaIme.Size = new System.Drawing.Size(213, 23);
            this.lblrezervantFirmaIme.TabIndex = 63;
            this.lblrezervantFirmaIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRezerviralFirma
            // 
            this.txtRezerviralFirma.BackColor = System.Drawing.Color.White;
            this.txtRezerviralFirma.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtRezerviralFirma.Location = new System.Drawing.Point(213, 70);
            this.txtRezerviralFirma.MaxLength = 5;
            this.txtRezerviralFirma.Name = "txtRezerviralFirma";
            this.txtRezerviralFirma.Size = new System.Drawing.Size(126, 23);
            this.txtRezerviralFirma.TabIndex = 62;
            this.txtRezerviralFirma.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRezerviralFirma_KeyDown);
            this.txtRezerviralFirma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRezerviralFirma_KeyPress);
            // 
            // lblRezerviralFirmaFix
            // 
            this.lblRezerviralFirmaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRezerviralFirmaFix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRezerviralFirmaFix.Location = new System.Drawing.Point(3, 70);
            this.lblRezerviralFirmaFix.Name = "lblRezerviralFirmaFix";
            this.lblRezerviralFirmaFix.Size = new System.Drawing.Size(208, 23);
            this.lblRezerviralFirmaFix.TabIndex = 68;
            this.lblRezerviralFirmaFix.Text = "Резервант правно лице :";
            this.lblRezerviralFirmaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRezerviralLice
            // 
            this.txtRezerviralLice.BackColor = System.Drawing.Color.White;
            this.txtRezerviralLice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtRezerviralLice.Location = new System.Drawing.Point(213, 43);
            this.txtRezerviralLice.MaxLength = 50;
            this.txtRezerviralLice.Name = "txtRezerviralLice";
            this.txtRezerviralLice.Size = new System.Drawing.Size(416, 23);
            this.txtRezerviralLice.TabIndex = 61;
            this.txtRezerviralLice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRezerviralLice_KeyPress);
            // 
            // lblRezerviralLiceFix
            // 
            this.lblRezerviralLiceFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRezerviralLiceFix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRezerviralLiceFix.Location = new System.Drawing.Point(1, 43);
            this.lblRezerviralLiceFix.Name = "lblRezerviralLiceFix";
            this.lblRezerviralLiceFix.Size = new System.Drawing.Size(210, 23);
            this.lblRezerviralLiceFix.TabIndex = 65;
            this.lblRezerviralLiceFix.Text = "Резервант физичко лице :";
            this.lblRezerviralLiceFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRezervacijaBroj
            // 
            this.lblRezervacijaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRezervacijaBroj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRezervacijaBroj.Location = new System.Drawing.Point(44, 16);
            this.lblRezervacijaBroj.Name = "lblRezervacijaBroj";
            this.lblRezervacijaBroj.Size = new System.Drawing.Size(167, 23);
            this.lblRezervacijaBroj.TabIndex = 63;
            this.lblRezervacijaBroj.Text = "Резервација број:";
            this.lblRezervacijaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRezervacijaBroj
            // 
            this.txtRezervacijaBroj.BackColor = System.Drawing.Color.White;
            this.txtRezervacijaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtRezervacijaBroj.Location = new System.Drawing.Point(213, 16);
            this.txtRezervacijaBroj.MaxLength = 20;
            this.txtRezervacijaBroj.Name = "txtRezervacijaBroj";
            this.txtRezervacijaBroj.Size = new System.Drawing.Size(126, 23);
            this.txtRezervacijaBroj.TabIndex = 60;
            this.txtRezervacijaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRezervacijaBroj_KeyDown);
            this.txtRezervacijaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRezervacijaBroj_KeyPress);
            // 
            // txtDatum
            // 
            this.txtDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDatum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDatum.Location = new System.Drawing.Point(522, 16);
            this.txtDatum.Name = "txtDatum";
            this.txtDatum.Size = new System.Drawing.Size(107, 23);
            this.txtDatum.TabIndex = 71;
            this.txtDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrentDate
            // 
            this.lblCurrentDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCurrentDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCurrentDate.Location = new System.Drawing.Point(437, 16);
            this.lblCurrentDate.Name = "lblCurrentDate";
            this.lblCurrentDate.Size = new System.Drawing.Size(79, 23);
            this.lblCurrentDate.TabIndex = 57;
            this.lblCurrentDate.Text = "Датум:";
            this.lblCurrentDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGostinBroj
            // 
            this.txtGostinBroj.BackColor = System.Drawing.Color.White;
            this.txtGostinBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtGostinBroj.Location = new System.Drawing.Point(213, 96);
            this.txtGostinBroj.MaxLength = 20;
            this.txtGostinBroj.Name = "txtGostinBroj";
            this.txtGostinBroj.Size = new System.Drawing.Size(126, 23);
            this.txtGostinBroj.TabIndex = 64;
            this.txtGostinBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGostinBroj_KeyDown);
            this.txtGostinBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGostinBroj_KeyPress);
            // 
            // lblGostinBroj
            // 
            this.lblGostinBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblGostinBroj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGostinBroj.Location = new System.Drawing.Point(81, 96);
            this.lblGostinBroj.Name = "lblGostinBroj";
            this.lblGostinBroj.Size = new System.Drawing.Size(129, 23);
            this.lblGostinBroj.TabIndex = 55;
            this.lblGostinBroj.Text = "Гостин број:";
            this.lblGostinBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGostinIme
            // 
            this.lblGostinIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGostinIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblGostinIme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGostinIme.Location = new System.Drawing.Point(416, 97);
            this.lblGostinIme.Name = "lblGostinIme";
            this.lblGostinIme.Size = new System.Drawing.Size(213, 23);
            this.lblGostinIme.TabIndex = 54;
            this.lblGostinIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelAddAllRezewrvacii
            // 
            this.panelAddAllRezewrvacii.Location = new System.Drawing.Point(6, 14);
            this.panelAddAllRezewrvacii.Name = "panelAddAllRezewrvacii";
            this.panelAddAllRezewrvacii.Size = new System.Drawing.Size(630, 476);
            this.panelAddAllRezewrvacii.TabIndex = 69;
            this.panelAddAllRezewrvacii.Visible = false;
            // 
            // pnlAddKomintenti
            // 
            this.pnlAddKomintenti.Location = new System.Drawing.Point(213, 14);
            this.pnlAddKomintenti.Name = "pnlAddKomintenti";
            this.pnlAddKomintenti.Size = new System.Drawing.Size(420, 476);
            this.pnlAddKomintenti.TabIndex = 0;
            this.pnlAddKomintenti.Visible = false;
            // 
            // panelAddAllSobi
            // 
            this.panelAddAllSobi.Location = new System.Drawing.Point(213, 14);
            this.panelAddAllSobi.Name = "panelAddAllSobi";
            this.panelAddAllSobi.Size = new System.Drawing.Size(420, 476);
            this.panelAddAllSobi.TabIndex = 83;
            this.panelAddAllSobi.Visible = false;
            // 
            // lblSobaBroj
            // 
            this.lblSobaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSobaBroj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSobaBroj.Location = new System.Drawing.Point(39, 16);
            this.lblSobaBroj.Name = "lblSobaBroj";
            this.lblSobaBroj.Size = new System.Drawing.Size(105, 23);
            this.lblSobaBroj.TabIndex = 52;
            this.lblSobaBroj.Text = "Број соба:";
            this.lblSobaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_grpRezGeneral
            // 
            this.m_grpRezGeneral.Controls.Add(this.pnlButtons);
            this.m_grpRezGeneral.Controls.Add(this.lblZabeleska);
            this.m_grpRezGeneral.Controls.Add(this.txtZabeleska);
            this.m_grpRezGeneral.Controls.Add(this.btnAllSobi);
            this.m_grpRezGeneral.Controls.Add(this.m_lstUslugi);
            this.m_grpRezGeneral.Controls.Add(this.btnUslugi);
            this.m_grpRezGeneral.Controls.Add(this.lblVkupnoCena);
            this.m_grpRezGeneral.Controls.Add(this.txtVkupnoCena);
            this.m_grpRezGeneral.Controls.Add(this.txtDatumDeparture);
            this.m_grpRezGeneral.Controls.Add(this.lblDeparture);
            this.m_grpRezGeneral.Controls.Add(this.txtDatumArrival);
            this.m_grpRezGeneral.Controls.Add(this.lblArrival);
            this.m_grpRezGeneral.Controls.Add(this.lblBrojGosti);
            this.m_grpRezGeneral.Controls.Add(this.txtBrojGosti);
            this.m_grpRezGeneral.Controls.Add(this.lblSobaBroj);
            this.m_grpRezGeneral.Controls.Add(this.txtSobaBroj);
            this.m_grpRezGeneral.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_grpRezGeneral.Location = new System.Drawing.Point(3, 139);
            this.m_grpRezGeneral.Name = "m_grpRezGeneral";
            this.m_grpRezGeneral.Size = new System.Drawing.Size(635, 320);
            this.m_grpRezGeneral.TabIndex = 1;
            this.m_grpRezGeneral.TabStop = false;
            this.m_grpRezGeneral.Text = "Услуги";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Controls.Add(this.btnDodaj);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Location = new System.Drawing.Point(6, 264);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(621, 23);
            this.pnlButtons.TabIndex = 90;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(501, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDelete.Location = new System.Drawing.Point(432, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 20);
            this.btnDelete.TabIndex = 88;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Избриши";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDodaj.Location = new System.Drawing.Point(362, 0);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(68, 20);
            this.btnDodaj.TabIndex = 86;
            this.btnDodaj.TabStop = false;
            this.btnDodaj.Text = "Нова";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // lblZabeleska
            // 
            this.lblZabeleska.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblZabeleska.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZabeleska.Location = new System.Drawing.Point(42, 67);
            this.lblZabeleska.Name = "lblZabeleska";
            this.lblZabeleska.Size = new System.Drawing.Size(101, 23);
            this.lblZabeleska.TabIndex = 85;
            this.lblZabeleska.Text = "Коментар:";
            this.lblZabeleska.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZabeleska
            // 
            this.txtZabeleska.BackColor = System.Drawing.Color.White;
            this.txtZabeleska.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZabeleska.Location = new System.Drawing.Point(144, 67);
            this.txtZabeleska.MaxLength = 512;
            this.txtZabeleska.Name = "txtZabeleska";
            this.txtZabeleska.Size = new System.Drawing.Size(398, 23);
            this.txtZabeleska.TabIndex = 69;
            this.txtZabeleska.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZabeleska_KeyPress);
            // 
            // btnAllSobi
            // 
            this.btnAllSobi.Location = new System.Drawing.Point(238, 16);
            this.btnAllSobi.Name = "btnAllSobi";
            this.btnAllSobi.Size = new System.Drawing.Size(36, 23);
            this.btnAllSobi.TabIndex = 83;
            this.btnAllSobi.TabStop = false;
            this.btnAllSobi.Text = "...";
            this.btnAllSobi.UseVisualStyleBackColor = true;
            this.btnAllSobi.Click += new System.EventHandler(this.btnAllSobi_Click);
            // 
            // m_lstUslugi
            // 
            this.m_lstUslugi.BackColor = System.Drawing.Color.Yellow;
            this.m_lstUslugi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRedenBroj,
            this.colSifra,
            this.colVidUsluga,
            this.colBrojLica,
            this.colCenaPoLice,
            this.colTaksa,
            this.columnCenaVkupno});
            this.m_lstUslugi.Enabled = false;
            this.m_lstUslugi.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_lstUslugi.FullRowSelect = true;
            this.m_lstUslugi.GridLines = true;
            this.m_lstUslugi.Location = new System.Drawing.Point(6, 94);
            this.m_lstUslugi.MultiSelect = false;
            this.m_lstUslugi.Name = "m_lstUslugi";
            this.m_lstUslugi.Size = new System.Drawing.Size(621, 169);
            this.m_lstUslugi.TabIndex = 81;
            this.m_lstUslugi.UseCompatibleStateImageBehavior = false;
            this.m_lstUslugi.View = System.Windows.Forms.View.Details;
            this.m_lstUslugi.DoubleClick += new System.EventHandler(this.m_lstUslugi_DoubleClick);
            this.m_lstUslugi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lstUslugi_KeyDown);
            this.m_lstUslugi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_lstUslugi_KeyPress);
            // 
            // colRedenBroj
            // 
            this.colRedenBroj.Text = "РБ";
            this.colRedenBroj.Width = 35;
            // 
            // colSifra
            // 
            this.colSifra.Text = "Шифра";
            this.colSifra.Width = 65;
            // 
            // colVidUsluga
            // 
            this.colVidUsluga.Text = "Вид на услуга";
            this.colVidUsluga.Width = 175;
            // 
            // colBrojLica
            // 
            this.colBrojLica.Text = "Лица";
            this.colBrojLica.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colBrojLica.Width = 50;
            // 
            // colCenaPoLice
            // 
            this.colCenaPoLice.Text = "Цена лице";
            this.colCenaPoLice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCenaPoLice.Width = 90;
            // 
            // colTaksa
            // 
            this.colTaksa.Text = "Такса";
            this.colTaksa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTaksa.Width = 75;
            // 
            // columnCenaVkupno
            // 
            this.columnCenaVkupno.Text = "Вкупно";
            this.columnCenaVkupno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnCenaVkupno.Width = 100;
            // 
            // btnUslugi
            // 
            this.btnUslugi.Location = new System.Drawing.Point(552, 67);
            this.btnUslugi.Name = "btnUslugi";
            this.btnUslugi.Size = new System.Drawing.Size(75, 23);
            this.btnUslugi.TabIndex = 70;
            this.btnUslugi.Text = "Услуги";
            this.btnUslugi.UseVisualStyleBackColor = true;
            this.btnUslugi.Visible = false;
            this.btnUslugi.Click += new System.EventHandler(this.btnUslugi_Click);
            this.btnUslugi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnUslugi_KeyPress);
            // 
            // lblVkupnoCena
            // 
            this.lblVkupnoCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblVkupnoCena.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVkupnoCena.Location = new System.Drawing.Point(429, 291);
            this.lblVkupnoCena.Name = "lblVkupnoCena";
            this.lblVkupnoCena.Size = new System.Drawing.Size(68, 23);
            this.lblVkupnoCena.TabIndex = 79;
            this.lblVkupnoCena.Text = "Вкупно:";
            this.lblVkupnoCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVkupnoCena
            // 
            this.txtVkupnoCena.AllowNegative = false;
            this.txtVkupnoCena.BackColor = System.Drawing.Color.White;
            this.txtVkupnoCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtVkupnoCena.ForeColor = System.Drawing.Color.Red;
            this.txtVkupnoCena.Location = new System.Drawing.Point(499, 291);
            this.txtVkupnoCena.MaxLength = 13;
            this.txtVkupnoCena.Name = "txtVkupnoCena";
            this.txtVkupnoCena.NumericPrecision = 10;
            this.txtVkupnoCena.NumericScaleOnFocus = 2;
            this.txtVkupnoCena.NumericScaleOnLostFocus = 2;
            this.txtVkupnoCena.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVkupnoCena.ReadOnly = true;
            this.txtVkupnoCena.Size = new System.Drawing.Size(128, 23);
            this.txtVkupnoCena.TabIndex = 70;
            this.txtVkupnoCena.TabStop = false;
            this.txtVkupnoCena.Text = "0.00";
            this.txtVkupnoCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVkupnoCena.ZeroIsValid = true;
            this.txtVkupnoCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVkupnoCena_KeyPress);
            // 
            // txtDatumDeparture
            // 
            this.txtDatumDeparture.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDatumDeparture.Location = new System.Drawing.Point(452, 42);
            this.txtDatumDeparture.Mask = "00.00.0000";
            this.txtDatumDeparture.Name = "txtDatumDeparture";
            this.txtDatumDeparture.Size = new System.Drawing.Size(90, 22);
            this.txtDatumDeparture.TabIndex = 68;
            this.txtDatumDeparture.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumDeparture.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDatumDeparture_KeyDown);
            // 
            // lblDeparture
            // 
            this.lblDeparture.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDeparture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDeparture.Location = new System.Drawing.Point(357, 42);
            this.lblDeparture.Name = "lblDeparture";
            this.lblDeparture.Size = new System.Drawing.Size(96, 23);
            this.lblDeparture.TabIndex = 62;
            this.lblDeparture.Text = "До датум:";
            this.lblDeparture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDatumArrival
            // 
            this.txtDatumArrival.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDatumArrival.Location = new System.Drawing.Point(144, 42);
            this.txtDatumArrival.Mask = "00.00.0000";
            this.txtDatumArrival.Name = "txtDatumArrival";
            this.txtDatumArrival.Size = new System.Drawing.Size(90, 22);
            this.txtDatumArrival.TabIndex = 67;
            this.txtDatumArrival.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumArrival.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDatumArrival_KeyDown);
            // 
            // lblArrival
            // 
            this.lblArrival.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblArrival.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblArrival.Location = new System.Drawing.Point(42, 41);
            this.lblArrival.Name = "lblArrival";
            this.lblArrival.Size = new System.Drawing.Size(101, 23);
            this.lblArrival.TabIndex = 60;
            this.lblArrival.Text = "Од датум:";
            this.lblArrival.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBrojGosti
            // 
            this.lblBrojGosti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBrojGosti.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBrojGosti.Location = new System.Drawing.Point(332, 16);
            this.lblBrojGosti.Name = "lblBrojGosti";
            this.lblBrojGosti.Size = new System.Drawing.Size(121, 23);
            this.lblBrojGosti.TabIndex = 54;
            this.lblBrojGosti.Text = "Број на гости:";
            this.lblBrojGosti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBrojGosti
            // 
            this.txtBrojGosti.BackColor = System.Drawing.Color.White;
            this.txtBrojGosti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBrojGosti.Location = new System.Drawing.Point(453, 16);
            this.txtBrojGosti.MaxLength = 2;
            this.txtBrojGosti.Name = "txtBrojGosti";
            this.txtBrojGosti.Size = new System.Drawing.Size(89, 23);
            this.txtBrojGosti.TabIndex = 66;
            this.txtBrojGosti.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrojGosti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBrojGosti_KeyPress);
            // 
            // txtSobaBroj
            // 
            this.txtSobaBroj.BackColor = System.Drawing.Color.White;
            this.txtSobaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSobaBroj.Location = new System.Drawing.Point(144, 16);
            this.txtSobaBroj.MaxLength = 4;
            this.txtSobaBroj.Name = "txtSobaBroj";
            this.txtSobaBroj.Size = new System.Drawing.Size(90, 23);
            this.txtSobaBroj.TabIndex = 65;
            this.txtSobaBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSobaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSobaBroj_KeyDown);
            this.txtSobaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSobaBroj_KeyPress);
            // 
            // lblPressInsert
            // 
            this.lblPressInsert.BackColor = System.Drawing.Color.Yellow;
            this.lblPressInsert.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPressInsert.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblPressInsert.Location = new System.Drawing.Point(13, 115);
            this.lblPressInsert.Name = "lblPressInsert";
            this.lblPressInsert.Size = new System.Drawing.Size(603, 15);
            this.lblPressInsert.TabIndex = 82;
            this.lblPressInsert.Text = "<Insert> за нова услуга";
            this.lblPressInsert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPressInsert.Visible = false;
            // 
            // grpButtonsRezervacija
            // 
            this.grpButtonsRezervacija.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(210)))));
            this.grpButtonsRezervacija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpButtonsRezervacija.Location = new System.Drawing.Point(212, 464);
            this.grpButtonsRezervacija.Name = "grpButtonsRezervacija";
            this.grpButtonsRezervacija.Size = new System.Drawing.Size(339, 24);
            this.grpButtonsRezervacija.Status = Accounting.DocumentStatus.New;
            this.grpButtonsRezervacija.TabIndex = 8;
            // 
            // btnPromeni
            // 
            this.btnPromeni.Enabled = false;
            this.btnPromeni.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPromeni.Location = new System.Drawing.Point(131, 464);
            this.btnPromeni.Name = "btnPromeni";
            this.btnPromeni.Size = new System.Drawing.Size(75, 23);
            this.btnPromeni.TabIndex = 73;
            this.btnPromeni.Text = "Промени";
            this.btnPromeni.UseVisualStyleBackColor = true;
            this.btnPromeni.Visible = false;
            this.btnPromeni.Click += new System.EventHandler(this.btnPromeni_Click);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnIzlez.Location = new System.Drawing.Point(555, 464);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 74;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // pnlRezervacija
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAllGosti);
            this.Controls.Add(this.panelAddAllSobi);
            this.Controls.Add(this.pnlAddKomintenti);
            this.Controls.Add(this.panelAddAllRezewrvacii);
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnPromeni);
            this.Controls.Add(this.grpButtonsRezervacija);
            this.Controls.Add(this.m_grpRezGeneral);
            this.Controls.Add(this.m_grpRezNumber);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "pnlRezervacija";
            this.Size = new System.Drawing.Size(647, 500);
            this.m_grpRezNumber.ResumeLayout(false);
            this.m_grpRezNumber.PerformLayout();
            this.m_grpRezGeneral.ResumeLayout(false);
            this.m_grpRezGeneral.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}

  
}
