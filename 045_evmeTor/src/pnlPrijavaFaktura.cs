using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using evveVio.SQLConnection;
using evveVio.Common;
using Accounting;

namespace evmeTor
{
	/// <summary>
	/// Three hidden overlay panels for listing invoices, firms and guests are filled in the
	/// constructor and shown on demand. The editing panel for one line is added in code on top of
	/// the services group.
	/// </summary>
	public class pnlPrijavaFaktura : System.Windows.Forms.UserControl
	{
		#region Members

		/// <summary>
		/// Backing delegate for EscapeFromPrijavaFaktura. It is invoked only in IzlezOdFakturata,
		/// with a null sender and null arguments, after the user confirms leaving.
		/// </summary>
		private EscapeFromPrijavaFakturaEventHandler d = null;
		/// <summary>
		/// The invoice lines, one per row of m_lstGosti and in the same order, including the TAKSA
		/// line and empty placeholder objects. ObjectToControl() replaces it with the loaded
		/// invoice's list, and ControlToObject stores this same list back on the invoice.
		/// </summary>
		private ArrayList m_PrijavaGostiFaktura;
		/// <summary>
		/// Lines of a stored invoice, fetched by FakturaID in LoadirajVekePostoeckaFaktura and then
		/// appended one at a time through DodajUslugaPoGostin.
		/// </summary>
		private ArrayList m_PrijavaGostiVoPrijavaFaktura;
		/// <summary>
		/// Panel for entering or correcting one line. It reports a finished line through
		/// SendGostinFaktura and a cancel through ClosePnlGostinFaktura.
		/// </summary>
		private pnlPrijavaGostinFaktura m_pnlGostiFaktura;
		/// <summary>
		/// The check-in passed to PrijavaFaktura. A null argument is replaced by a fresh empty
		/// CPrijava.
		/// </summary>
		private CPrijava m_Prijava;
		/// <summary>
		/// The invoice being edited. It is recreated for each new or check-in invoice and replaced
		/// when a stored one is loaded.
		/// </summary>
		private CPrijavaFaktura m_PrijavaFaktura;
		private ctrlAllPrijaviFaktura m_ctrlAllPrijaviFaktura;
	
		private CCollPrijavaFaktura m_collPrijavaFaktura;
		private CColPlacanje m_collPlacanje;
		private CColKomintent m_colKomintent;
		private ctrlAllKOmintenti ctraAllKom;
		private CCollGostin m_collGostin;
		private ctrlAllGosti m_ctrlAllGosti;
		/// <summary>
		/// False until the first successful save or until a stored invoice is loaded. SaveFaktura
		/// reads it to decide between allocating a new ID and number or keeping the typed number.
		/// </summary>
		private bool m_SnimenaFaktura=false;
		private frmOtkazi m_frmOtkazi;
		/// <summary>
		/// Answer of the most recent frmOtkazi dialog, written by m_frmOtkazi_OtkaziRezervacija.
		/// Nothing clears it before a dialog opens, so it holds the last answer until the dialog
		/// raises its event again.
		/// </summary>
		private bool DaNe=false;
		/// <summary>
		/// True while the line list holds a computed TAKSA line. When it is set, edits rebuild that
		/// line with KorekcijaStavkaTaksa; when it is clear, PresmetkaStavkaTaksa appends a new
		/// one.
		/// </summary>
		private bool dodadenaTaksa = false;
		/// <summary>
		/// Index of the TAKSA line in m_PrijavaGostiFaktura. It is set to Count - 1 right after
		/// PresmetkaStavkaTaksa appends the line.
		/// </summary>
		private int counterDodadenaStavka = 0;
		/// <summary>
		/// Row index of the last line added whose catalog Numeracija is "003", set in
		/// DodajUslugaPoGostin. LoadirajVekePostoeckaFaktura copies it into counterDodadenaStavka.
		/// </summary>
		private int counterDodadenaTaksa = 0;
		/// <summary>
		/// Cleared by fiscalization and set again by storno or a new invoice. When it is false, the
		/// button group keeps its status on Leave, and Esc asks before starting a new invoice.
		/// </summary>
		private bool m_Editiranje=true;
		/// <summary>
		/// Set from the PECATI_NADLEZEN_SUD flag. When true, both print paths add the
		/// competent-court line.
		/// </summary>
		private bool m_OsnovenSud=true;
		/// <summary>
		/// Set from the PECATI_SO_BUKVI flag. When true, the total is also printed in words.
		/// </summary>
		private bool m_PecatiSoBukvi=true;
		/// <summary>
		/// Number of days billed. It comes from BrojNaDenovi for a check-in or from the stored
		/// invoice, and it becomes the Kolicina and BrojDenovi of new lines.
		/// </summary>
		private int m_brojDenovi=1;
		/// <summary>
		/// Print choice from PECATI_FAKTURA_SMETKA: "01" prints the text receipt, "02" the invoice
		/// report and "03" asks each time. Any other value prints nothing.
		/// </summary>
		private string m_PecatiFakturaILIsmetka = "";
		/// <summary>
		/// Destination that PecatiHotelskaSmetka copies its finished text file to.
		/// </summary>
		private string m_LinePrinterPath = "";
		/// <summary>
		/// Turns the rounded total into words for the printouts.
		/// </summary>
		private CSoBukvi soBukvi;
        /// <summary>
        /// Fiscal device wrapper, built in ConfigStatus from the FISCPRINT and FISCPATH settings.
        /// </summary>
        private evveVio.Fiskalizacija.CFiskalizacija fiskalizacija = null;
		private System.IO.StreamWriter sw;
		/// <summary>
		/// Writes raw bytes and characters to the StreamWriter's underlying stream for the text
		/// receipt. The line breaks are written as single bytes.
		/// </summary>
		private System.IO.BinaryWriter bw;
		private grpButtonsFaktura grpButtonsFaktura;
		private System.Windows.Forms.ContextMenu contextMenuKomitent;
		private System.Windows.Forms.MenuItem[]     menuItemKomitent;
		private System.Windows.Forms.ContextMenu contextMenuGostin;
		private System.Windows.Forms.MenuItem[]     menuItemGostin;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox m_grpRezNumber;
		private System.Windows.Forms.GroupBox m_grpRezGeneral;
		private System.Windows.Forms.Label lblSobaBroj;
		private System.Windows.Forms.Label lblSobaBrojFix;
		private System.Windows.Forms.Label lblCurrentDate;
		private System.Windows.Forms.Label lblPrijavaDatum;
		private System.Windows.Forms.Label lblRezervacijaBrojFix;
		private System.Windows.Forms.Label lblRezervacijaBroj;
		private System.Windows.Forms.Label lblDatumDeparture;
		private System.Windows.Forms.Label lblDeparture;
		private System.Windows.Forms.Label lblDatumArrival;
		private System.Windows.Forms.Label lblArrival;
		private System.Windows.Forms.Label lblVkupnoCena;
		private txtNumericControl txtVkupnoCena;
		private System.Windows.Forms.Button btnStavki;
		private System.Windows.Forms.ListView m_lstGosti;
		private System.Windows.Forms.ColumnHeader colRedenBroj;
		private System.Windows.Forms.ColumnHeader colVidUsluga;
		private System.Windows.Forms.ColumnHeader colTarifa;
		private System.Windows.Forms.ColumnHeader colCenaPoLice;
		private System.Windows.Forms.Label lblPressInsert;
		private System.Windows.Forms.ColumnHeader columnCenaVkupno;
		private System.Windows.Forms.Label lblPrijavaBrojFix;
		private System.Windows.Forms.Label lblPrijavaBroj;
		private System.Windows.Forms.GroupBox m_grpRezFaktura;
		private System.Windows.Forms.Label lblFakturaFirmaIme;
		private txtControl txtFakturaFirma;
		private System.Windows.Forms.Label lblFakturaFirmaFix;
		private txtControl txtFakturaGostin;
		private System.Windows.Forms.Label lblFakturaFizickoLiceFix;
		private System.Windows.Forms.Label lblFakturaGostinIme;
		private System.Windows.Forms.ColumnHeader colDDvIznos;
		private System.Windows.Forms.ColumnHeader columnKolicina;
		private txtControl txtFakturaBroj;
		private System.Windows.Forms.Label lblFakturaBrojFix;
		private System.Windows.Forms.ColumnHeader columnIznosBezDDV;
		private maskedtxtControl txtDatum;
		private System.Windows.Forms.Label lblDatum;
		private maskedtxtControl txtDatumNaDDO;
		private System.Windows.Forms.Label lblDatuNaDDO;
		private System.Windows.Forms.ColumnHeader columnGostin;
		private System.Windows.Forms.Label lblNacinNaPlacanje;
		private txtControl txtNacinNaPlacanje;
		private System.Windows.Forms.Label lblNacinNaPlacanjeFix;
		private System.Windows.Forms.Panel pnlAllFakturi;
		private System.Windows.Forms.Panel pnlAllKomintenti;
		private System.Windows.Forms.Panel pnlAllGosti;
		private System.Windows.Forms.ColumnHeader columnEdMerka;
		private System.Windows.Forms.Button btnAllFakturi;
		private evveVio.Controls.DropDownButton dropBtnGostin;
		private System.Windows.Forms.ImageList imageListIcons;
		private evveVio.Controls.DropDownButton dropBtnKomitent;
		private System.Windows.Forms.Button btnNovGostin;
		private System.Windows.Forms.Button btnNovKomitent;
		private System.Windows.Forms.Button btnIzbrisi;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
		private System.Windows.Forms.Button btnIzlez;
		private System.Windows.Forms.ComboBox cmbBoxPlacanje;
		private System.Windows.Forms.Panel pnlButtons;
		private ctrlListViewButton ctrlListViewButton1;
		/// <summary>
		/// Light colour components, used for the button group and for btnIzlez when it has no
		/// focus.
		/// </summary>
		private int clrLgtR = 230;
		private int clrLgtG = 230;
		private int clrLgtB = 210;
		/// <summary>
		/// Dark colour components, used for btnIzlez while it has focus.
		/// </summary>
		private int clrDrkR = 201;
		private int clrDrkG = 209;
		private int clrDrkB = 181;
		/// <summary>
		/// Closing line printed at the end of the text receipt, taken from BLAGODARNOST_DANE.
		/// </summary>
		private string m_Blagodarnost = string.Empty;
		/// <summary>
		/// Domestic currency code from DOMASNA_VALUTA. PecatiFaktura prints the total in words only
		/// when this is "DEN" or its Cyrillic spelling.
		/// </summary>
		private string m_domasnaValuta = string.Empty;

        /// <summary>
        /// Each add and remove runs under a method-level lock and combines the handler into d or
        /// removes it from d.
        /// </summary>
        public event EscapeFromPrijavaFakturaEventHandler EscapeFromPrijavaFaktura
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { d = (EscapeFromPrijavaFakturaEventHandler)System.Delegate.Combine(d, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { d = (EscapeFromPrijavaFakturaEventHandler)System.Delegate.Remove(d, value); }
        }
		
		#endregion

		#region Constructor
		/// <summary>
		/// Order matters here: every later step uses designer controls, so InitializeComponent runs
		/// first. ConfigStatus throws if the configuration service is missing, and that aborts
		/// construction.
		/// </summary>
		public pnlPrijavaFaktura()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The button group is created in code rather than by the designer, so its size,
			// colours and handlers are set by hand.
			grpButtonsFaktura = new grpButtonsFaktura();
			grpButtonsFaktura.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
			grpButtonsFaktura.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(204)));
			// On the Exit button's row, which the designer's scaling for the fonts in use has already moved.
			grpButtonsFaktura.Location = new Point(500, btnIzlez.Top);
			grpButtonsFaktura.Name = "grpButtonsFaktura";
			grpButtonsFaktura.Size = new Size(396, 24);
			// Status is set to None while the group is configured, then to Calculating once it is
			// on the control, the state for an editable document.
			grpButtonsFaktura.Status = DocumentStatus.None;
			grpButtonsFaktura.TabIndex = 8;
			
			Controls.Add(grpButtonsFaktura);
			grpButtonsFaktura.Status = DocumentStatus.Calculating;
			// These four subscriptions tie the group to the invoice: Esc from a button, Esc from
			// the confirm button, a named button press, and focus leaving the group.
			grpButtonsFaktura.EscFromButton += new EscFromButtonsFakturaEventHandler(grpButtonsFaktura_EscFromButton);
			grpButtonsFaktura.EscFromButtonPotvrdi += new EscFromButtonPotvrdiFakturaEventHandler(grpButtonsFaktura_EscFromButtonPotvrdi);
			grpButtonsFaktura.btnFakturaEvent += new ButtonsFakturaEventHandler(grpButtonsFaktura_btnFakturaEvent);
			grpButtonsFaktura.Leave += new EventHandler(grpButtonsFaktura_Leave);

			// Captions are replaced by language-service strings after the designer has set its
			// defaults.
			LoadControlLanguage();
			
			btnIzlez.GotFocus+=new EventHandler(btnIzlez_GotFocus);
			btnIzlez.LostFocus+=new EventHandler(btnIzlez_LostFocus);
			btnIzlez.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);

			m_collPrijavaFaktura = new CCollPrijavaFaktura();
			m_PrijavaGostiFaktura = new ArrayList();
			// These are created before the overlay controls, which is when the line list is given
			// a fresh empty ArrayList.
			soBukvi = new CSoBukvi();

			// Added after the designer controls, so the panel sits behind them in z-order.
			// InsertNewStavka and the double-click editing bring it to the front, and closing
			// sends it back.
			m_pnlGostiFaktura = new pnlPrijavaGostinFaktura();
			m_pnlGostiFaktura.SendGostinFaktura += new SendGostinFakturaEventHandler(m_pnlGostiFaktura_SendGostinFaktura);
			m_pnlGostiFaktura.ClosePnlGostinFaktura += new ClosePanelGostinFakturaEventHandler(m_pnlGostiFaktura_ClosePnlGostinFaktura);
			m_pnlGostiFaktura.Location = new Point(233, 224);
			m_pnlGostiFaktura.Size = new Size(740, 176);
			Controls.Add(m_pnlGostiFaktura);

			// The full guest set is loaded once here. The search menus later narrow the same
			// collection in place, and PregledAllGosti reloads it.
			m_collGostin = new CCollGostin();
			m_collGostin.Initialize();
			m_ctrlAllGosti = new ctrlAllGosti();
			m_ctrlAllGosti.Initialize(m_collGostin);
			m_ctrlAllGosti.SelectOneofAllGosti += new SelectFromAllGostiEventHandler(m_ctrlAllGosti_SelectOneofAllGosti);
			m_ctrlAllGosti.EscapeFromGosti += new EscapeFromGostiEventHandler(m_ctrlAllGosti_EscapeFromGosti);
			m_ctrlAllGosti.Size = new Size(742, 438);
			m_ctrlAllGosti.lstViewAllGosti.Size = new Size(732, 428);
			pnlAllGosti.Controls.Add(m_ctrlAllGosti);
			pnlAllGosti.Visible = false;
			m_ctrlAllGosti.lstViewAllGosti.Focus();

			// Firms follow the same pattern as guests: load everything, bind the list control, and
			// host it in a hidden panel.
			m_colKomintent = new CColKomintent();
			m_colKomintent.Initialize();
			ctraAllKom = new ctrlAllKOmintenti();
			ctraAllKom.SelectOneOffAllKomintenti += new Accounting.SelectFromAllKomintentiEventHandler(ctraAllKom_SelectOneOffAllKomintenti);
			ctraAllKom.EscapeFromKomintenti += new Accounting.EscapeFromKomintentiEventHandler(ctraAllKom_EscapeFromKomintenti);
			ctraAllKom.NewKomintent += new Accounting.NewKomintentEventHandler(ctraAllKom_NewKomintent);
			ctraAllKom.MoveInAll += new Accounting.MoveInAllKomintentiEventHandler(ctraAllKom_MoveInAll);
			ctraAllKom.Initialize(m_colKomintent);
			pnlAllKomintenti.Visible = false;
			ctraAllKom.lstViewAllKomintenti.Size = new Size(410, 428);
			ctraAllKom.Size = new Size(420, 438);
			pnlAllKomintenti.Controls.Add(ctraAllKom);

			m_ctrlAllPrijaviFaktura = new ctrlAllPrijaviFaktura();
			m_ctrlAllPrijaviFaktura.EscapeFromFakturi += new EscapeFromAllFakturiEventHandler(m_ctrlAllPrijaviFaktura_EscapeFromFakturi);
			m_ctrlAllPrijaviFaktura.SelectOneOffAllFAkturi += new SelectFromAllFakturiEventHandler(m_ctrlAllPrijaviFaktura_SelectOneOffAllFAkturi);
			m_ctrlAllPrijaviFaktura.Size = new Size(742, 438);
			m_ctrlAllPrijaviFaktura.lstViewAllFakturi.Size = new Size(732, 428);
			pnlAllFakturi.Visible = false;
			pnlAllFakturi.Controls.Add(m_ctrlAllPrijaviFaktura);

			// Payment codes fill the combo box before ConfigStatus builds the fiscal object.
			m_collPlacanje = new CColPlacanje();
			FillComboBoxPlacanje();
			ConfigStatus();

			m_grpRezFaktura.Enabled=true;
			m_grpRezGeneral.Enabled=true;
			m_grpRezNumber.Enabled=true;
			// The list has no rows yet at construction, so this always shows the hint to press
			// Insert.
			if (m_lstGosti.Items.Count==0)
			{
				lblPressInsert.Visible = true;
			}
			ButtonSearchPoFilterKomitent();
			ButtonSearchPoFilterGostin();
			// The list's helper buttons reuse the Enter and Esc paths: select opens the row for
			// editing, and escape sets the NoAction status.
			ctrlListViewButton1.ListViewForButton = m_lstGosti;
			ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
			ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
		}
		#endregion

		#region Form methods
		/// <summary>
		/// A fiscalized invoice (m_Editiranje false) keeps its status when focus leaves the button
		/// group. Any other invoice returns to Calculating.
		/// </summary>
		private void grpButtonsFaktura_Leave(object sender, EventArgs e)
		{
			if (m_Editiranje)
			{
				grpButtonsFaktura.Status = DocumentStatus.Calculating;
			}
		}
		/// <summary>
		/// Reads every setting through the configuration service. FISCPATH, FISCPRINT,
		/// PECATI_NADLEZEN_SUD and PECATI_SO_BUKVI are read without a null check, so they must
		/// exist. The other keys are optional and leave the field defaults when missing. A setting
		/// counts as on only when its value is exactly "D".
		/// </summary>
		private void ConfigStatus()
		{
            evveVio.Base.IConfigFunction i = (evveVio.Base.IConfigFunction)((ZalmeDor.Core.Services.ServiceManager)ZalmeDor.Services.oXServices.Services).GetService(typeof(evveVio.Base.IConfigFunction));
			
			if (null == i) throw new Exception("iConfigFunctions");
            evveVio.Base.IConfigObject configStatusPath = null;
            configStatusPath = i.GetConfig("FISCPATH");
            evveVio.Base.IConfigObject configStatusPrint = null;
			configStatusPrint = i.GetConfig("FISCPRINT");
            evveVio.Base.IConfigObject configPecatiNadlezenSud = null;
			configPecatiNadlezenSud = i.GetConfig("PECATI_NADLEZEN_SUD");

            evveVio.Base.IConfigObject printBukvi = null;
			printBukvi = i.GetConfig("PECATI_SO_BUKVI");

			evveVio.Base.IConfigObject pecatiFakturaIliSmetka = null;
			pecatiFakturaIliSmetka = i.GetConfig("PECATI_FAKTURA_SMETKA");

			evveVio.Base.IConfigObject linePrinter = null;
			linePrinter = i.GetConfig("LINE_PRINTER_PATH");

            evveVio.Base.IConfigObject conDomasniProizodi = null;
			conDomasniProizodi = i.GetConfig("DALI_DOMASNI_PROIZODI");

            evveVio.Base.IConfigObject confBlagodarnost = null;
			confBlagodarnost = i.GetConfig("BLAGODARNOST_DANE");

            evveVio.Base.IConfigObject confValuta = null;
			confValuta = i.GetConfig("DOMASNA_VALUTA");
			if (null != confValuta)
			{
				m_domasnaValuta = confValuta.Vrednost;
			}
			if (null != confBlagodarnost)
			{
				m_Blagodarnost = confBlagodarnost.Vrednost;
			}
			bool domasniProizodi = false;
			if (null != conDomasniProizodi && conDomasniProizodi.Vrednost == "D")
			{
				domasniProizodi = true;
			}

			// The domestic-products flag is the third constructor argument, and it is true only
			// for an existing DALI_DOMASNI_PROIZODI setting equal to "D".
			fiskalizacija = new evveVio.Fiskalizacija.CFiskalizacija(configStatusPrint.Vrednost, configStatusPath.Vrednost, domasniProizodi);

			if (configPecatiNadlezenSud.Vrednost == "D")
			{
				m_OsnovenSud = true;
			}
			else
			{
				m_OsnovenSud = false;
			}
            if (printBukvi.Vrednost == "D")
			{
				m_PecatiSoBukvi = true;
			}
			else
			{
				m_PecatiSoBukvi = false;
			}
			if (null != pecatiFakturaIliSmetka)
			{
				m_PecatiFakturaILIsmetka = pecatiFakturaIliSmetka.Vrednost;
			}

			if (null != linePrinter)
			{
				m_LinePrinterPath = linePrinter.Vrednost;
			}
		}
		/// <summary>
		/// Every caption comes from the language service by key. Some keys serve several controls:
		/// "Vkupno" labels both the total column and the total label, "btnNov" both new buttons,
		/// and "STR_Uslugi" both the services group and its button.
		/// </summary>
		private void LoadControlLanguage()
		{
			// general
			m_grpRezNumber.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnGeneralii");
			lblPrijavaBrojFix.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_PrijavaBroj");
			lblRezervacijaBrojFix.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_RezervacijaBroj");
			lblCurrentDate.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("datum");
			lblDeparture.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("doDatum");
			lblArrival.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("odDatum");
			lblSobaBrojFix.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_SobaBroj");

			//Stavki
			m_grpRezGeneral.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Uslugi");
           
			btnIzbrisi.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnIzbrisiStavka");
			btnDodaj.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("nova");
			btnIzmeni.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnIzmeni");
			lblNacinNaPlacanjeFix.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("NPlacanje");
			// lista
			colRedenBroj.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("RB");
			columnGostin.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Gostin");
			colVidUsluga.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_VidUsluga");
			columnKolicina.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("Kolicina");
			columnEdMerka.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("EM");
			colCenaPoLice.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_CenaDen");
			colTarifa.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("Tarifa");
			colDDvIznos.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("iznosNaDDV");
			columnIznosBezDDV.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("iznosBezDDV");
			columnCenaVkupno.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("Vkupno");
			btnStavki.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Uslugi");

			lblVkupnoCena.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("Vkupno");
			lblPressInsert.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("pressInsertUsluga");

			//Faktura
			m_grpRezFaktura.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("pr13p03");
			btnNovGostin.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnNov");
			btnNovKomitent.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnNov");
			lblDatuNaDDO.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("datumDDO");
			lblDatum.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("datum");
			lblFakturaBrojFix.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("broj");
			lblFakturaFirmaFix.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NaplataPravnoLice");
			lblFakturaFizickoLiceFix.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NaplataFizickoLice");
			btnIzlez.Text=ZalmeDor.IServices.MultiLang.Lang.GetString("btnIzlez");
		}
		/// <summary>
		/// Builds the firm search drop-down. The item order (all, by code, by name) matches the
		/// menuKomitent0 to menuKomitent2 handlers. Any exception is shown in a message box rather
		/// than rethrown.
		/// </summary>
		private void ButtonSearchPoFilterKomitent()
		{
			try
			{
				menuItemKomitent= new MenuItem[3];
				menuItemKomitent[0]= new MenuItem();
				menuItemKomitent[0].Click += new System.EventHandler(menuKomitent0_Click);
				
				menuItemKomitent[1]= new MenuItem();
				menuItemKomitent[1].Click += new System.EventHandler(menuKomitent1_Click);
				
				menuItemKomitent[2]= new MenuItem();
				menuItemKomitent[2].Click += new System.EventHandler(menuKomitent2_Click);
				

				menuItemKomitent[0].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropSite");
				menuItemKomitent[1].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoSifr");
				menuItemKomitent[2].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoIme");
				

				contextMenuKomitent = new ContextMenu(menuItemKomitent);
				dropBtnKomitent.ContextMenu = contextMenuKomitent;
				dropBtnKomitent.ImageIndex = 0;
				
				
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		private void menuKomitent0_Click(object sender, System.EventArgs e)
		{
			PregledAllKomitenti();
		}
		/// <summary>
		/// Tries an exact code match first, treating a non-empty Firma as found, then shows the
		/// name and moves to the guest field. Otherwise it narrows the collection by the typed code
		/// and opens the firm list over the form.
		/// </summary>
		private void menuKomitent1_Click(object sender, System.EventArgs e)
		{
			if (txtFakturaFirma.Text != "")
			{
				CKomintent komitent = m_colKomintent.FindKomintent(txtFakturaFirma.Text.Trim());
				if (komitent.Firma != "")
				{
					lblFakturaFirmaIme.Text = komitent.Ime;
					txtFakturaGostin.Focus();
				}
				else
				{
					string AKomintentSifra = this.txtFakturaFirma.Text.Trim();
					m_colKomintent.FindKomintentPoSifa(AKomintentSifra); 
					ctraAllKom.Initialize(m_colKomintent);
					pnlAllKomintenti.Visible = true;
					ctraAllKom.lstViewAllKomintenti.Focus();
				}
			}
			else
			{
				txtFakturaFirma.Focus();
			}
		}
		/// <summary>
		/// Searches by name with no exact-match attempt. The filter narrows m_colKomintent in
		/// place, and only PregledAllKomitenti reloads it.
		/// </summary>
		private void menuKomitent2_Click(object sender, System.EventArgs e)
		{
			if (txtFakturaFirma.Text.Trim()!= "")
			{
				string aKomitentIme = txtFakturaFirma.Text.Trim();
				m_colKomintent.FindKomintentPoIme(aKomitentIme);
				ctraAllKom.Initialize(m_colKomintent);
				pnlAllKomintenti.Visible = true;
				ctraAllKom.lstViewAllKomintenti.Focus();
			}
			else
			{
				txtFakturaFirma.Focus();
			}
		}
		/// <summary>
		/// Builds the guest search drop-down. The item order (all, by number, by name, by surname)
		/// matches menuGostin0 to menuGostin3.
		/// </summary>
		private void ButtonSearchPoFilterGostin()
		{
			try
			{
				menuItemGostin= new MenuItem[4];
				menuItemGostin[0]= new MenuItem();
				menuItemGostin[0].Click += new System.EventHandler(menuGostin0_Click);
				
				menuItemGostin[1]= new MenuItem();
				menuItemGostin[1].Click += new System.EventHandler(menuGostin1_Click);
				
				menuItemGostin[2]= new MenuItem();
				menuItemGostin[2].Click += new System.EventHandler(menuGostin2_Click);
				
				menuItemGostin[3]= new MenuItem();
				menuItemGostin[3].Click += new System.EventHandler(menuGostin3_Click);

				menuItemGostin[0].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropSite");
				menuItemGostin[1].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoBroj");
				menuItemGostin[2].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoIme");
				menuItemGostin[3].Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dropPoPrezime");

				contextMenuGostin= new ContextMenu(menuItemGostin);
				dropBtnGostin.ContextMenu = contextMenuGostin;
				dropBtnGostin.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		private void menuGostin0_Click(object sender, System.EventArgs e)
		{
			PregledAllGosti();
		}
		/// <summary>
		/// Reloads the full guest set first, so the exact number lookup does not search a set
		/// narrowed by an earlier search. A non-empty GuestID counts as found. Otherwise the list
		/// opens filtered by the number fragment.
		/// </summary>
		private void menuGostin1_Click(object sender, System.EventArgs e)
		{
			if (txtFakturaGostin.Text != "")
			{
				m_collGostin.Initialize();
				string guestNumber = txtFakturaGostin.Text.Trim();
				CGostin aGostin = m_collGostin.Findgostin(guestNumber);
				if (aGostin.GuestID != "")
				{
					lblFakturaGostinIme.Text = aGostin.Ime + "  " + aGostin.Prezime;
					SendKeys.Send("\t");
				}
				else
				{
					m_collGostin.FindGostinPoZnaciBroj(guestNumber);
					m_ctrlAllGosti.Initialize(m_collGostin);
					pnlAllGosti.Visible = true;
					m_ctrlAllGosti.lstViewAllGosti.Focus();
				}
			}
			else
			{
				txtFakturaGostin.Focus();
			}
		}
		/// <summary>
		/// Filters by first name using the text as typed, untrimmed, and shows the narrowed list.
		/// </summary>
		private void menuGostin2_Click(object sender, System.EventArgs e)
		{
			if (txtFakturaGostin.Text != "")
			{
				string aGostinIme = txtFakturaGostin.Text;
				m_collGostin.FindGostinPoZnaciIme(aGostinIme);
				m_ctrlAllGosti.Initialize(m_collGostin);
				pnlAllGosti.Visible = true;
				m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
			{
				txtFakturaGostin.Focus();
			}
		}
		/// <summary>
		/// Filters by surname using the text as typed, untrimmed, and shows the narrowed list.
		/// </summary>
		private void menuGostin3_Click(object sender, System.EventArgs e)
		{
			if (txtFakturaGostin.Text != "")
			{
				string aGostinPrezime = txtFakturaGostin.Text;
				m_collGostin.FindGostinPoZnaciPrezime(aGostinPrezime);
				m_ctrlAllGosti.Initialize(m_collGostin);
				pnlAllGosti.Visible = true;
				m_ctrlAllGosti.lstViewAllGosti.Focus();
			}
			else
			{
				txtFakturaGostin.Focus();
			}
		}
		/// <summary>
		/// Appends one item per payment method. It is called only from the constructor, so the
		/// items are added once.
		/// </summary>
		private void FillComboBoxPlacanje()
		{
			m_collPlacanje.Initialize();
			foreach(CPlacanje c_placanje in m_collPlacanje)
			{
				cmbBoxPlacanje.Items.Add(c_placanje.Placanje);
			}
		}
		#endregion

		#region Faktura
		/// <summary>
		/// Public entry point. A check-in builds its invoice from the stay. Null starts a blank
		/// invoice and keeps an empty CPrijava in m_Prijava.
		/// </summary>
		public void PrijavaFaktura(CPrijava prijava)
		{
			m_Prijava = prijava;
			if (m_Prijava!=null)
			{
				FakturaPoPrijava(m_Prijava);
			}
			else
			{
				m_Prijava = new CPrijava();
				NovaPrijavaFaktura();
			}
		}
		/// <summary>
		/// Fills the header from the check-in and builds one line per guest. The reservation is
		/// read through m_Prijava, which on the only call path is the same object as the parameter.
		/// A check-in with PrijavaID 0 shows no reservation number.
		/// </summary>
		private void ObjectToControl(CPrijava Prijava)
		{
			if (Prijava.PrijavaID!=0)
			{
				CVratiRezervacija aRev = new CVratiRezervacija();
                Accounting.CSuccesfullNajde rev = aRev.FindRezervacija(m_Prijava.Rezervacija.RezervacijaID); 
				if (rev.Successful)
				{
					lblRezervacijaBroj.Text = rev.Opis;
				}
			}
			else
			{
				lblRezervacijaBroj.Text = "";
			}

			//General
			txtDatum.Text = m_PrijavaFaktura.Datum.ToShortDateString().Trim();
			txtDatumNaDDO.Text = m_PrijavaFaktura.Datum.ToShortDateString().Trim();
			lblPrijavaDatum.Text = Prijava.CurrentDate.ToShortDateString().Trim();
			lblSobaBroj.Text = Prijava.SobaBroj.ToString().Trim();
			lblDatumArrival.Text = Prijava.ArrivalDate.ToShortDateString().Trim();
			lblDatumDeparture.Text = Prijava.DepartureDate.ToShortDateString().Trim();
			lblPrijavaBroj.Text = Prijava.PrijavaBroj.Trim();
			
			// Stavki
			if (Prijava.PrijavaGosti.Count==0)
			{
				m_lstGosti.Items.Clear();
				
			}
			else
			{
				foreach (CPrijavaGosti prijavaGostin in Prijava.PrijavaGosti )
				{
					CPrijavaGostiFaktura aFakturaGostin = this.GostinOdPrijavaVoFaktura(prijavaGostin);
					aFakturaGostin.Kolicina = m_brojDenovi;

					this.DodajUslugaPoGostin(aFakturaGostin);
				}
				this.PresmetkaStavkaTaksa();
				
				this.ProveriNultaKolicina();
				this.PresmetajDodadenaUslugaVoFaktura();
			
			}
		}
		/// <summary>
		/// Fills the header from m_PrijavaFaktura, which is either a new empty invoice or one just
		/// loaded. Firm and guest names are looked up only when their numbers are non-empty. No
		/// rows are built here: the invoice's own line list is adopted as the shared list, and rows
		/// are cleared only when that list is empty.
		/// </summary>
		private void ObjectToControl()
		{
			lblRezervacijaBroj.Text="";
			
			//General
			txtFakturaBroj.Text = m_PrijavaFaktura.FakturaBroj.Trim();
			txtFakturaFirma.Text = m_PrijavaFaktura.FirmaBroj.Trim();
			if (m_PrijavaFaktura.FirmaBroj != "")
			{
				evveVio.Common.CVratiFirma aVratiFirma = new evveVio.Common.CVratiFirma();
				Accounting.CSuccesfullNajde aFirma = new Accounting.CSuccesfullNajde();
				aFirma = aVratiFirma.FindFirma(m_PrijavaFaktura.FirmaBroj.Trim());
				if (aFirma.Najde)
				{
					lblFakturaFirmaIme.Text = aFirma.Opis;
				}
				else
				{
					lblFakturaFirmaIme.Text = "";
				}
			}

			txtFakturaGostin.Text = m_PrijavaFaktura.GostinBroj.Trim();
			if (m_PrijavaFaktura.GostinBroj != "")
			{
				CVratiGostin aVratiGostin = new CVratiGostin();
				CGostin aGostin = aVratiGostin.FindGostin(m_PrijavaFaktura.GostinBroj.Trim());
				if (aGostin != null)
				{
					lblFakturaGostinIme.Text = aGostin.Ime.Trim()+"  "+aGostin.Prezime.Trim();
				}
				else
				{
					lblFakturaGostinIme.Text = "";
				}

			}

			txtDatum.Text = m_PrijavaFaktura.Datum.ToShortDateString().Trim();
			txtDatumNaDDO.Text = m_PrijavaFaktura.Datum.ToShortDateString().Trim();
			lblPrijavaDatum.Text = m_PrijavaFaktura.CurrentDate.ToShortDateString().Trim();
			lblSobaBroj.Text = m_PrijavaFaktura.SobaBroj.ToString().Trim();
			lblDatumArrival.Text = m_PrijavaFaktura.ArrivalDate.ToShortDateString().Trim();
			lblDatumDeparture.Text = m_PrijavaFaktura.DepartureDate.ToShortDateString().Trim();

			txtVkupnoCena.Text = m_PrijavaFaktura.CenaTotal.ToString().Trim();
			lblPrijavaBroj.Text = m_PrijavaFaktura.PrijavaBroj.Trim();
			cmbBoxPlacanje.Text = m_PrijavaFaktura.NacinNaPlacanje.Trim();
			// Stavki
			txtVkupnoCena.Text = m_PrijavaFaktura.CenaTotal.ToString().Trim();
			// From here on the control and the invoice share one ArrayList, so any line change is
			// visible on the invoice without copying.
			m_PrijavaGostiFaktura = m_PrijavaFaktura.PrijavaGosti;
			if (m_PrijavaGostiFaktura.Count==0)
			{
				m_lstGosti.Items.Clear();
			}
		}
		/// <summary>
		/// Copies the form back onto the invoice before saving. The dates, room number and total
		/// are parsed with the current culture, and Convert throws FormatException on text that
		/// does not parse.
		/// </summary>
		private void ControlToObject()
		{
			// General
			m_PrijavaFaktura.FirmaBroj = txtFakturaFirma.Text.Trim();
			m_PrijavaFaktura.GostinBroj = txtFakturaGostin.Text.Trim();
			m_PrijavaFaktura.NacinNaPlacanje = cmbBoxPlacanje.Text;
			m_PrijavaFaktura.Datum =  Convert.ToDateTime(txtDatum.Text);
			m_PrijavaFaktura.DatumNaDDO =  Convert.ToDateTime(txtDatumNaDDO.Text);
			m_PrijavaFaktura.CurrentDate = Convert.ToDateTime(lblPrijavaDatum.Text.Trim());
			m_PrijavaFaktura.ArrivalDate = Convert.ToDateTime(lblDatumArrival.Text.Trim());
			m_PrijavaFaktura.DepartureDate = Convert.ToDateTime(lblDatumDeparture.Text.Trim());
			
			m_PrijavaFaktura.SobaBroj = Convert.ToInt32(lblSobaBroj.Text.Trim());
			
			m_PrijavaFaktura.BrojDenovi = m_brojDenovi;
			// The total box shows the half-unit rounded figure with group separators, so the
			// stored CenaTotal becomes that rounded value rather than the raw sum.
			m_PrijavaFaktura.CenaTotal = Convert.ToSingle(txtVkupnoCena.Text.Trim());
			m_PrijavaFaktura.PrijavaBroj = lblPrijavaBroj.Text.Trim();
			m_PrijavaFaktura.PrijavaGosti = m_PrijavaGostiFaktura;
		}
		/// <summary>
		/// Builds an invoice line from a check-in guest: guest ID, per-day amount and service code.
		/// The tariff percent takes two lookups: the service's catalog entry gives the tariff code,
		/// and that code gives the percent. Kolicina is left for the caller.
		/// </summary>
		private CPrijavaGostiFaktura GostinOdPrijavaVoFaktura(CPrijavaGosti prijavaGostin)
		{
			CPrijavaGostiFaktura aPrijGostinFaktura = new CPrijavaGostiFaktura();
			aPrijGostinFaktura.GostinBroj = prijavaGostin.Gostin.GuestID;
			aPrijGostinFaktura.IznosBezTaksaOdDen = prijavaGostin.IznosBezTaksa;
			aPrijGostinFaktura.UslugaSifra = prijavaGostin.UslugaSifra;
			//Presmetka na TarifaProcent
			CVratiUslugiCenovnik aPrijavaGostinCenPrij = new CVratiUslugiCenovnik();
			CUslugiCenovnik uslugaCenovnik = aPrijavaGostinCenPrij.FindUslugaPoSifra(prijavaGostin.UslugaSifra.Trim());
            evveVio.Common.CVratiTarifa aVratiTarifa = new evveVio.Common.CVratiTarifa();
            Accounting.CTarifa aTarifa = aVratiTarifa.VratiTarifaPoSifra(uslugaCenovnik.Tarifa.Tarifa.Trim());
			
			aPrijGostinFaktura.TarifaProcent = aTarifa.Procent;
			
			aPrijGostinFaktura.BrojDenovi = this.m_brojDenovi;
			return aPrijGostinFaktura;
		}
		/// <summary>
		/// Appends one TAKSA line and does nothing on an empty list. Its quantity is the sum of
		/// Kolicina over every line whose catalog TaksaDaNe equals the language string for "D". Its
		/// unit price is the TAKSA catalog price, with VAT taken out of that gross price. For
		/// example, two such lines of 3 days each give quantity 6 and Vkupno equal to six times the
		/// TAKSA price.
		/// </summary>
		private void PresmetkaStavkaTaksa()
		{
			if (this.m_PrijavaGostiFaktura.Count != 0)
			{
				int brojUslugi = 0;
				float iznosZaPlakaneUslugi = 0;
				float cena = 0;
				CPrijavaGostiFaktura aFakturaGostTaksa = new CPrijavaGostiFaktura();

				CVratiUslugiCenovnik aVratiUslugiCen = new CVratiUslugiCenovnik();
				CUslugiCenovnik uslCen = aVratiUslugiCen.FindUslugaPoSifra("TAKSA");
				evveVio.Common.CVratiTarifa aVratiTarifa = new evveVio.Common.CVratiTarifa();
				CTarifa aTar = aVratiTarifa.VratiTarifaPoSifra(uslCen.Tarifa.Tarifa.Trim());
				
				foreach (CPrijavaGostiFaktura aFakturaGostin in m_PrijavaGostiFaktura)
				{
					if (aFakturaGostin.UslugaSifra != "")
					{
					CUslugiCenovnik aUslugaCenovnik = aVratiUslugiCen.FindUslugaPoSifra(aFakturaGostin.UslugaSifra.Trim());
						if (aUslugaCenovnik.TaksaDaNe == ZalmeDor.IServices.MultiLang.Lang.GetString("D"))
						{
							brojUslugi++;
							iznosZaPlakaneUslugi +=aFakturaGostin.Kolicina;
						}
					}
				}
				cena = uslCen.Cena*iznosZaPlakaneUslugi;

				float ddvIznos = uslCen.Cena - (uslCen.Cena/(1+(aTar.Procent/100)));
				aFakturaGostTaksa.GostinBroj ="";
				aFakturaGostTaksa.UslugaSifra = uslCen.UslugaSifra.Trim();
				aFakturaGostTaksa.BrojDenovi=this.m_brojDenovi;
				aFakturaGostTaksa.TarifaProcent = aTar.Procent;
				aFakturaGostTaksa.IznosBezTaksaOdDen = uslCen.Cena;
				aFakturaGostTaksa.CenaDDVodDen = ddvIznos;
				aFakturaGostTaksa.VkupnoDDV = ddvIznos*iznosZaPlakaneUslugi;
				aFakturaGostTaksa.Vkupno = cena;
				aFakturaGostTaksa.Kolicina = iznosZaPlakaneUslugi;
				
				// A row is added only when the rows do not already outnumber the lines. Its number
				// is Count + 1 because the line itself is appended afterwards.
				if (this.m_lstGosti.Items.Count <= this.m_PrijavaGostiFaktura.Count)
				{
					ListViewItem item = new ListViewItem();
					item.Text = ((this.m_PrijavaGostiFaktura.Count + 1).ToString().Trim()); 
					item.SubItems.Add("  ");
					item.SubItems.Add(uslCen.UslugaIme.Trim());
					item.SubItems.Add(iznosZaPlakaneUslugi.ToString().Trim());      
					item.SubItems.Add(uslCen.EdMerka.Edmerka.Trim());
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", uslCen.Cena)));
					item.SubItems.Add(aTar.Tarifa.Trim()+"/"+aTar.Procent.ToString().Trim()+"%");
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", (ddvIznos*iznosZaPlakaneUslugi))));
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", cena/((1+(aTar.Procent/100))))));
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", cena)));
					this.m_lstGosti.Items.Add(item);
				}

				// counterDodadenaStavka then points at this new last line, which later edits
				// rebuild in place.
				this.m_PrijavaGostiFaktura.Add(aFakturaGostTaksa);
				this.dodadenaTaksa = true;
				this.counterDodadenaStavka = this.m_PrijavaGostiFaktura.Count - 1;
			}
		}
		/// <summary>
		/// Rebuilds the TAKSA line at Index from the current lines. An Index outside the list makes
		/// RemoveAt throw. The caller must remove the stale row, which the insert below pushes to
		/// Index + 1.
		/// </summary>
		private void KorekcijaStavkaTaksa(int Index)
		{
			if (this.m_PrijavaGostiFaktura.Count != 0)
			{
				int brojUslugi = 0;
				float iznosZaPlakaneUslugi = 0;
				float cena = 0;
				CPrijavaGostiFaktura aFakturaGostTaksa = new CPrijavaGostiFaktura();

				CVratiUslugiCenovnik aVratiUslugiCen = new CVratiUslugiCenovnik();
				CUslugiCenovnik uslCen = aVratiUslugiCen.FindUslugaPoSifra("TAKSA");
				evveVio.Common.CVratiTarifa aVratiTarifa = new evveVio.Common.CVratiTarifa();
				CTarifa aTar = aVratiTarifa.VratiTarifaPoSifra(uslCen.Tarifa.Tarifa.Trim());
				// The old tax line is swapped for a blank object before summing. The blank has no
				// service code yet, so neither it nor the old line is counted.
				this.m_PrijavaGostiFaktura.RemoveAt(Index);
				this.m_PrijavaGostiFaktura.Insert(Index,aFakturaGostTaksa);
				foreach (CPrijavaGostiFaktura aFakturaGostin in m_PrijavaGostiFaktura)
				{
					if (aFakturaGostin.UslugaSifra != "")
					{
					CUslugiCenovnik aUslugaCenovnik = aVratiUslugiCen.FindUslugaPoSifra(aFakturaGostin.UslugaSifra.Trim());
						if (aUslugaCenovnik.TaksaDaNe == ZalmeDor.IServices.MultiLang.Lang.GetString("D"))
						{
							brojUslugi++;
							iznosZaPlakaneUslugi +=aFakturaGostin.Kolicina;
						}
					}
				}
				cena = uslCen.Cena*iznosZaPlakaneUslugi;

				float ddvIznos = uslCen.Cena - (uslCen.Cena/(1+(aTar.Procent/100)));
				aFakturaGostTaksa.GostinBroj ="";
				aFakturaGostTaksa.UslugaSifra = uslCen.UslugaSifra.Trim();
				aFakturaGostTaksa.BrojDenovi=this.m_brojDenovi;
				aFakturaGostTaksa.TarifaProcent = aTar.Procent;
				aFakturaGostTaksa.IznosBezTaksaOdDen = uslCen.Cena;
				aFakturaGostTaksa.CenaDDVodDen = ddvIznos;
				aFakturaGostTaksa.VkupnoDDV = ddvIznos*iznosZaPlakaneUslugi;
				aFakturaGostTaksa.Vkupno = cena;
				aFakturaGostTaksa.Kolicina = iznosZaPlakaneUslugi;
				
				// Remove plus insert leaves the line count unchanged, so with aligned rows and
				// lines the condition holds and the new row takes position Index.
				if (this.m_lstGosti.Items.Count <= this.m_PrijavaGostiFaktura.Count)
				{
					ListViewItem item = new ListViewItem();
					item.Text = ((Index + 1).ToString().Trim()); 
					item.SubItems.Add("  ");
					item.SubItems.Add(uslCen.UslugaIme.Trim());
					item.SubItems.Add(iznosZaPlakaneUslugi.ToString().Trim());      
					item.SubItems.Add(uslCen.EdMerka.Edmerka.Trim());
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", uslCen.Cena)));
					item.SubItems.Add(aTar.Tarifa.Trim()+"/"+aTar.Procent.ToString().Trim()+"%");
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", (ddvIznos*iznosZaPlakaneUslugi))));
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", cena/((1+(aTar.Procent/100))))));
					item.SubItems.Add(Convert.ToString(String.Format("{0:N}", cena)));
					this.m_lstGosti.Items.Insert(Index, item);
				}
				this.dodadenaTaksa = true;
			}
			
		}
		/// <summary>
		/// Appends the given line and a row numbered by the current row count plus one. The new
		/// instance made first is discarded, so the caller's object itself is changed and stored.
		/// The row shows the amounts already on the line: this method only sets BrojDenovi and
		/// computes nothing else.
		/// </summary>
		private void DodajUslugaPoGostin(CPrijavaGostiFaktura fakturaGostin)
		{
			int brojStavki = m_lstGosti.Items.Count;
			CPrijavaGostiFaktura fGostin = new CPrijavaGostiFaktura();
			fGostin = fakturaGostin;
			CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
			CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(fGostin.UslugaSifra.Trim());   
            evveVio.Common.CVratiTarifa aVratiTarifa = new evveVio.Common.CVratiTarifa();
            Accounting.CTarifa aTarifa = aVratiTarifa.VratiTarifaPoSifra(aUslugaCenovnik.Tarifa.Tarifa.Trim());
			// Services whose flag equals the language string for "N" get the full day count only
			// when their catalog Numeracija is "003", and 1 otherwise. Every other service gets
			// the full day count.
			if (aUslugaCenovnik.TaksaDaNe == ZalmeDor.IServices.MultiLang.Lang.GetString("N"))
			{
				if (aUslugaCenovnik.Numeracija == "003".Trim()) //preku sifra proveruvas dali e nocevanje
				{
					fGostin.BrojDenovi = this.m_brojDenovi;
				}
				else
				{
					fGostin.BrojDenovi = 1;
				}	
			}
			else
			{
				fGostin.BrojDenovi = this.m_brojDenovi;
			}
			
			this.m_PrijavaGostiFaktura.Add(fGostin);

			ListViewItem anItem = new ListViewItem();
			//formirenje na Item za ListView
			anItem.Text = (brojStavki+1).ToString().Trim(); //Redeni broj na dodadena stavka
			
			CVratiGostin v = new CVratiGostin();
			CGostin vgostin = v.FindGostin(fGostin.GostinBroj.Trim());
			// "003" lines leave the guest column blank and record their row index in
			// counterDodadenaTaksa.
			if (aUslugaCenovnik.Numeracija == "003".Trim()) //sifra za nokcevanje
			{
				anItem.SubItems.Add("  "); //Gostin	
				counterDodadenaTaksa = brojStavki;
			}
			else
			{
				if (vgostin != null)
				{
					anItem.SubItems.Add(vgostin.Ime.Trim()+"  "+vgostin.Prezime.Trim()); //Gostin	

				}
				else
				{
					anItem.SubItems.Add(" "); //Gostin	

				}
			}
			
			anItem.SubItems.Add(aUslugaCenovnik.UslugaIme.Trim()); //Vid na usluga
			anItem.SubItems.Add(fGostin.Kolicina.ToString().Trim());       //Kolicina
			anItem.SubItems.Add(aUslugaCenovnik.EdMerka.Edmerka.Trim()); //EM
			anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", fGostin.IznosBezTaksaOdDen)));  //cena so tarifa
			anItem.SubItems.Add(aTarifa.Tarifa.Trim()+"/"+fGostin.TarifaProcent.ToString().Trim()+"%"); //Tarifa
			anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", fGostin.VkupnoDDV)));  //DDV
			// The amount without VAT column is the per-day net amount times the quantity.
			anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}",fGostin.IznosBezDDVodDen * fGostin.Kolicina)));
			anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", fGostin.Vkupno)));  //Vkupno
			m_lstGosti.Items.Add(anItem);
		}

		/// <summary>
		/// Replaces the line at index with the corrected object and inserts a new row at index. The
		/// old row, pushed to index + 1, is removed by the caller. Lines whose catalog Numeracija
		/// is "003" are left unchanged and get no new row.
		/// </summary>
		private void KoregirajUslugaPoGostinGostin(CPrijavaGostiFaktura fakturaGostin, int index)
		{
			
			
			CPrijavaGostiFaktura tGostin = new CPrijavaGostiFaktura();
			tGostin = fakturaGostin;
			CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
			CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(tGostin.UslugaSifra.Trim());
			if (aUslugaCenovnik.Numeracija != "003".Trim())
			{
				m_PrijavaGostiFaktura.RemoveAt(index);
				m_PrijavaGostiFaktura.Insert(index,tGostin);
				
				
				ListViewItem anItem = new ListViewItem();
				//formirenje na Item za ListView
				anItem.Text = (index+1).ToString().Trim(); //Redeni broj na dodadena stavka
			
				CVratiGostin v = new CVratiGostin();
				CGostin vgostin = v.FindGostin(tGostin.GostinBroj.Trim());
				evveVio.Common.CVratiTarifa aVratiTarifa = new evveVio.Common.CVratiTarifa();
				CTarifa aTarifa = aVratiTarifa.VratiTarifaPoSifra(aUslugaCenovnik.Tarifa.Tarifa.Trim());
				// BrojDenovi is set after the object has already gone into the list, which still
				// sees the change because it is the same object.
				tGostin.BrojDenovi = m_brojDenovi;

				
				if (vgostin != null)
				{
					anItem.SubItems.Add(vgostin.Ime.Trim()+"  "+vgostin.Prezime.Trim()); //Gostin	

				}
				else
				{
					anItem.SubItems.Add(" "); //Gostin	
				}
			
			
				anItem.SubItems.Add(aUslugaCenovnik.UslugaIme.Trim()); //Vid na usluga
				anItem.SubItems.Add(tGostin.Kolicina.ToString().Trim());       //Kolicina
				anItem.SubItems.Add(aUslugaCenovnik.EdMerka.Edmerka.Trim()); //EM
				anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", tGostin.IznosBezTaksaOdDen)));  //cena so tarifa
				anItem.SubItems.Add(aTarifa.Tarifa.Trim()+"/"+tGostin.TarifaProcent.ToString().Trim()+"%"); //Tarifa
				anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", tGostin.VkupnoDDV)));  //DDV
				anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}",tGostin.IznosBezDDVodDen * tGostin.Kolicina)));
				anItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", tGostin.Vkupno)));  //Vkupno
				m_lstGosti.Items.Insert(index,anItem);
			}
		}
		

		/// <summary>
		/// Only the last line with Kolicina 0 and a service code is handled on each call; i ends at
		/// Count - 1. If that line is the last one, its line and row are removed. Otherwise it
		/// becomes an empty placeholder with an "x" row, so later positions do not shift. Either
		/// way the tax flag is cleared. An empty list leaves i at -1 and does nothing. Exceptions
		/// are shown in a message box.
		/// </summary>
		private void ProveriNultaKolicina()
		{
			try
			{
				int i=-1, index=0;
				bool Naodi=false;
				// proveruva dali se dodadeni edna ili dve stavki za druga namena
				foreach (CPrijavaGostiFaktura prGostin in this.m_PrijavaGostiFaktura )
				{
					i++;
					if (prGostin.Kolicina == 0 && prGostin.UslugaSifra != "")
					{
						index=i;
						Naodi=true;
					}
				}
				if (i == index && Naodi != false)		
				{
					m_PrijavaGostiFaktura.RemoveAt(index);
					m_lstGosti.Items[index].Remove();
					dodadenaTaksa = false;
				}
				else
				{
					if (i >= index)
					{
						if (Naodi)
						{
							m_lstGosti.Items[index].Remove();
							// After the removal the row at index is the next one, so its Index
							// equals index, and the "x" row takes the removed row's place.
							m_lstGosti.Items.Insert(m_lstGosti.Items[index].Index,"x");

							CPrijavaGostiFaktura aFaktuGostin = new CPrijavaGostiFaktura();
							// The insert followed by RemoveAt(index + 1) swaps the zero line for
							// an empty object at the same position.
							m_PrijavaGostiFaktura.Insert(index,aFaktuGostin);
							m_PrijavaGostiFaktura.RemoveAt(index+1);
							dodadenaTaksa = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Sums per-day amount times quantity over every line, tax line included. The raw sum is
		/// stored on the invoice, and the half-unit rounded value is displayed. For example, 33.30
		/// × 3 = 99.90 displays as 100.00 while CenaTotal stays 99.90.
		/// </summary>
		private void PresmetajDodadenaUslugaVoFaktura()
		{
			float CenaTotal = 0;
			foreach (CPrijavaGostiFaktura fGostin in m_PrijavaGostiFaktura)
			{
				CenaTotal = CenaTotal + (fGostin.IznosBezTaksaOdDen * fGostin.Kolicina);
			}
			m_PrijavaFaktura.CenaTotal = CenaTotal;
			float ZaOkruzuvanje = ZaokruziNaDveDecimali(CenaTotal);
			txtVkupnoCena.Text = Convert.ToString(String.Format("{0:N}", ZaOkruzuvanje));
		}
		/// <summary>
		/// Counts nights from day-of-year numbers, and each calendar year crossed adds its days.
		/// Arrival on day 364 and departure on day 2 of the next year gives 2 + 365 - 364 = 3, or
		/// 2 + 366 - 364 = 4 when the arrival year is a leap year. Within one year, a same-day stay
		/// counts as 1. A departure earlier in the same year gives a negative count, because only
		/// zero is raised.
		/// </summary>
		private int BrojNaDenovi(DateTime arrivalDate, DateTime departureDate)
		{
			int year1 = arrivalDate.Year;
			int year2 = departureDate.Year;
			int dayYear1 = arrivalDate.DayOfYear;
			int dayYear2 = departureDate.DayOfYear;
			int difDenovi = 0;
			if (year2 > year1)
			{
				// Subtracting 1 January of each year also spans several years: a 2023 arrival and
				// a 2025 departure add 365 + 366 days.
				difDenovi = dayYear2 + (new DateTime(year2, 1, 1) - new DateTime(year1, 1, 1)).Days - dayYear1;
			}
			else
			{
				difDenovi = dayYear2 - dayYear1;
				if (difDenovi == 0)
				{
					difDenovi = 1;
				}
			}
			return difDenovi;
		}
		/// <summary>
		/// Resets the tax tracking and starts a fresh invoice before filling it from the check-in.
		/// The invoice number field is disabled because SaveFaktura generates the number.
		/// </summary>
		private void FakturaPoPrijava(CPrijava prijava)
		{
			dodadenaTaksa = false;
			counterDodadenaStavka = 0;
			counterDodadenaTaksa = 0;
			m_PrijavaFaktura = new CPrijavaFaktura();
			m_PrijavaFaktura.NovaPrijavaFaktura();
			
			// The day count must be known before ObjectToControl, because the guest lines and
			// their BrojDenovi are built from m_brojDenovi.
			m_brojDenovi = BrojNaDenovi(prijava.ArrivalDate, prijava.DepartureDate);
			ObjectToControl(prijava);
			grpButtonsFaktura.Status = DocumentStatus.Calculating;
			
			cmbBoxPlacanje.Text =FindDefaultPlacanje();
			if (m_lstGosti.Items.Count==0)
			{
				lblPressInsert.Visible = true;
			}
			else
			{
				lblPressInsert.Visible = false;
			}
			
			txtFakturaBroj.Enabled = false;
			txtFakturaFirma.Focus();
			this.m_SnimenaFaktura = false;
			m_Editiranje = true;
		}
		/// <summary>
		/// Starts a blank invoice and re-enables the groups that fiscalization may have disabled.
		/// The number field is enabled and focused, so a stored number can be typed and loaded with
		/// Enter. The rows are cleared only if the new invoice's line list is empty.
		/// </summary>
		private void NovaPrijavaFaktura()
		{
			m_grpRezFaktura.Enabled=true;
			m_grpRezGeneral.Enabled=true;
			m_grpRezNumber.Enabled=true;
			if (m_lstGosti.Items.Count==0)
			{
				lblPressInsert.Visible = true;
			}
			dodadenaTaksa = false;
			counterDodadenaStavka = 0;
			counterDodadenaTaksa = 0;
			m_PrijavaFaktura = new CPrijavaFaktura();
			m_PrijavaFaktura.NovaPrijavaFaktura();

			ObjectToControl();
			grpButtonsFaktura.Status = DocumentStatus.Calculating;
			
			lblFakturaFirmaIme.Text = "";
			lblFakturaGostinIme.Text = "";
			lblNacinNaPlacanje.Text = "";
			cmbBoxPlacanje.Text = FindDefaultPlacanje();
			txtFakturaBroj.Enabled = true;
			txtFakturaBroj.Focus();
			this.m_SnimenaFaktura = false;
			m_Editiranje = true;
		}
		/// <summary>
		/// Returns the description of the default payment method, or an empty string when none is
		/// found.
		/// </summary>
		private string FindDefaultPlacanje()
		{
			string fing = "";
			evveVio.Common.CVratiNacinNaPlacanje aVratiNacinPlacanje = new evveVio.Common.CVratiNacinNaPlacanje();
			Accounting.CSuccesfullNajde aNajde = aVratiNacinPlacanje.FindDefaultPlacanje();
			if (aNajde.Najde)
			{
				return aNajde.Opis;
			}
			return fing;
		}
		/// <summary>
		/// Reads the last registered number for domain "009" and adds one, so "41" gives "42".
		/// int.Parse throws on a non-numeric stored value. Nothing is reserved here: SaveFaktura
		/// registers the number through DodeliBroj after the save.
		/// </summary>
		private string GeneriranBrojNaFaktura()
		{
			string domenskiBroj = "009".Trim();
			evveVio.Common.CVratiRedenBroj aRedenBroj = new evveVio.Common.CVratiRedenBroj();
			Accounting.CSuccesfullNajde najde = aRedenBroj.FindLastNumber(domenskiBroj);
									
			string novBroj = najde.Opis.Trim();
			if (novBroj!="")
			{
				int noviBrojIntoger = int.Parse(novBroj);
				noviBrojIntoger = noviBrojIntoger + 1;
				novBroj = Convert.ToString(noviBrojIntoger).Trim();
			}
			else
			{
				// With no number registered yet the first number is 1.
				novBroj = "1";
			}
			return novBroj; 
		}
		/// <summary>
		/// Last archive document ID plus one, computed without reserving it.
		/// </summary>
		private int GeneriranFakturaID()
		{
			evveVio.Common.CVratiArhivskiBroj aVratiArhiva = new evveVio.Common.CVratiArhivskiBroj();
			int fakturaID = aVratiArhiva.FindLastDokumentID();
			fakturaID ++;
			return fakturaID;
		}
		/// <summary>
		/// Requires a firm or a guest. A new invoice gets the next ID, a number in the form
		/// number/current year, and status "Aktivna". A saved one keeps the typed number. On
		/// success a new invoice registers its number and ID, the check-in is marked "Realizirana",
		/// and the fiscal status is recorded. A failed save shows a message and leaves the form in
		/// Calculating.
		/// </summary>
		private void SaveFaktura()
		{
			if (ProveriPotrebniPodatociFaktura())
			{
				ControlToObject();
				if (!m_SnimenaFaktura)
				{
					m_PrijavaFaktura.FakturaID = this.GeneriranFakturaID();
					m_PrijavaFaktura.FakturaBroj = GeneriranBrojNaFaktura()+"/"+DateTime.Now.Year.ToString().Trim();
					m_PrijavaFaktura.Status = "Aktivna";
					m_PrijavaFaktura.ChangeStatusDate = DateTime.Now; 
					
				}
				else
				{
					m_PrijavaFaktura.FakturaBroj = txtFakturaBroj.Text.Trim();
				}
				if (m_PrijavaFaktura.Save())
				{
				// The number and ID passed to DodeliBroj come from calling both generators again
				// after the save, and the number is parsed without its year suffix.
				if (!m_SnimenaFaktura )
				{
					string domBroj = "009".Trim();
					evveVio.Common.CDodeliBroj aDodeliBroj = new evveVio.Common.CDodeliBroj();
					int broj = int.Parse(GeneriranBrojNaFaktura());
					int arhivaID = GeneriranFakturaID();
					aDodeliBroj.DodeliBroj(domBroj, broj, arhivaID);
				}
					if (m_PrijavaFaktura.PrijavaBroj !="")
					{
						StatusNaPrijava("Realizirana",m_PrijavaFaktura.PrijavaBroj);
					}
					if (!m_SnimenaFaktura) 
					{	
						StatusFiskalenNaFaktura("Aktivna", m_PrijavaFaktura.FakturaID);
					}
					m_SnimenaFaktura = true;
					
					grpButtonsFaktura.Status = DocumentStatus.Saved;
					txtFakturaBroj.Text = m_PrijavaFaktura.FakturaBroj.Trim();
			
					txtFakturaBroj.Enabled = false;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("noSaveFaktura"));
					grpButtonsFaktura.Status = DocumentStatus.Calculating;
					txtFakturaBroj.Focus();
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NemaNaKogoFaktura"));
				txtFakturaFirma.Focus();
				grpButtonsFaktura.Status = DocumentStatus.Calculating;
			}
		}
		/// <summary>
		/// Finds the check-in by its number and records the new status with the current time.
		/// </summary>
		private void StatusNaPrijava(string status, string prijavaBroj)
		{
			CVratiPrijava aVratiPrijava = new CVratiPrijava();
			CPrijava aPrijava = aVratiPrijava.VratiPrijavaPoBroj(prijavaBroj);
			CStatusNaPrijava aStatusNaPrijava = new CStatusNaPrijava();
			aStatusNaPrijava.ChangeStatusPrijava(DateTime.Now, aPrijava.PrijavaID, status);
		}
		/// <summary>
		/// Records the invoice's fiscal status with the current time.
		/// </summary>
		private void StatusFiskalenNaFaktura(string status, int fakturaID)
		{
			CFiskalenStatusNAFaktura aStatusFisk = new CFiskalenStatusNAFaktura();
			aStatusFisk.ChangeFiscalStatusFaktura(DateTime.Now, fakturaID, status);
		}
		/// <summary>
		/// Asks for confirmation in a dialog placed 385 pixels right of the services group's
		/// corner, converted to screen coordinates. A yes discards the form and starts a blank
		/// invoice.
		/// </summary>
		private void OtkaziFaktura()
		{
			m_frmOtkazi = new frmOtkazi(ZalmeDor.IServices.MultiLang.Lang.GetString("btnOtkazi"));
			m_frmOtkazi.OtkaziRezervacija +=new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
			Point newPoint = new Point();
			Point PointGrpGen = m_grpRezGeneral.Location;
			newPoint = new Point(PointGrpGen.X + 385, m_grpRezGeneral.Location.Y); 
			m_frmOtkazi.Location = this.PointToScreen(newPoint);
			m_frmOtkazi.ShowDialog();
			if (DaNe)
			{
				NovaPrijavaFaktura();
			}
		}
		/// <summary>
		/// A yes answer raises EscapeFromPrijavaFaktura so the host can close this control.
		/// </summary>
		private void IzlezOdFakturata()
		{
			m_frmOtkazi = new frmOtkazi(ZalmeDor.IServices.MultiLang.Lang.GetString("btnIzlez"));
			m_frmOtkazi.OtkaziRezervacija +=new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
			Point newPoint = new Point();
			Point PointGrpGen = m_grpRezGeneral.Location;
			newPoint = new Point(PointGrpGen.X + 385, m_grpRezGeneral.Location.Y); 
			m_frmOtkazi.Location = this.PointToScreen(newPoint);
			m_frmOtkazi.ShowDialog();
			if (DaNe)
			{
				d.Invoke(null,null);
			}
		}
		private void m_frmOtkazi_OtkaziRezervacija(object source, OtkaziRezervacijaEventArgs arg) 
		{
			DaNe = arg.OtkaziDaNe;
		}
		/// <summary>
		/// Reloads the invoice collection, finds the invoice by number, and adopts its day count
		/// and lines. When the number is not stored, the result still replaces m_PrijavaFaktura and
		/// the form shows it. The fiscal status sets the mode: "Aktivna" is editable and saved,
		/// "Fiskalizirana" locks the groups, and "Stornirana" unlocks them. Any other status leaves
		/// the mode as it was.
		/// </summary>
		private void LoadirajVekePostoeckaFaktura(string fakturaBroj)
		{
			m_collPrijavaFaktura.Initialize();
			m_PrijavaFaktura = m_collPrijavaFaktura.FindFaktura(fakturaBroj);
			m_brojDenovi = m_PrijavaFaktura.BrojDenovi;
			m_PrijavaGostiVoPrijavaFaktura = m_collPrijavaFaktura.FindUslugiGostiVoFaktura(m_PrijavaFaktura.FakturaID);

			ObjectToControl();

			
			if (m_PrijavaGostiVoPrijavaFaktura.Count != 0)
			{
				foreach (CPrijavaGostiFaktura aPrijavaFaktura in m_PrijavaGostiVoPrijavaFaktura)
				{
					DodajUslugaPoGostin(aPrijavaFaktura);
					// A stored TAKSA line makes later edits rebuild it instead of appending a
					// second one.
					if (aPrijavaFaktura.UslugaSifra == "TAKSA")
					{
						dodadenaTaksa = true;
					}
				}
			}
			// If no "003" line was added, the counter keeps whatever value it held before the
			// load.
			counterDodadenaStavka = counterDodadenaTaksa;
			// Only a found invoice counts as saved; a number that is not stored leaves a new one.
			m_SnimenaFaktura = m_PrijavaFaktura.FakturaBroj != "";
			CVratiFiscalStatusFaktura aVratiFisk = new CVratiFiscalStatusFaktura();
			string fisk = aVratiFisk.VratiFiskalenStatusFaktura(m_PrijavaFaktura.FakturaID);
			if (fisk == "Aktivna")
			{
				m_Editiranje = true;
				grpButtonsFaktura.Status = DocumentStatus.Saved;
			}
			else
			{
				if (fisk == "Fiskalizirana")
				{
					m_Editiranje = false;
					m_grpRezFaktura.Enabled=false;
					m_grpRezGeneral.Enabled=false;
					m_grpRezNumber.Enabled=false;
					grpButtonsFaktura.Status = DocumentStatus.Fiscalized;
				}
				else
				{
					if (fisk == "Stornirana")
					{
						m_Editiranje = true;
						m_grpRezFaktura.Enabled=true;
						m_grpRezGeneral.Enabled=true;
						m_grpRezNumber.Enabled=true;
						grpButtonsFaktura.Status = DocumentStatus.Storno;
					}
				}
			}
		}
		/// <summary>
		/// True when either the firm or the guest box has text. The text is not trimmed, so spaces
		/// count as filled.
		/// </summary>
		private bool ProveriPotrebniPodatociFaktura()
		{
			bool faktura = true;
			string firma = this.txtFakturaFirma.Text;
			string gostin = this.txtFakturaGostin.Text;
			if (firma == "" && gostin =="")
			{
				faktura = false;
			}
			return faktura;
		}
		/// <summary>
		/// Shows a dialog whose choice arrives through onSendPecatenjeIzbor. 1 prints the receipt,
		/// 2 the invoice, 3 both with the receipt first, and any other value prints nothing.
		/// </summary>
		private void PecatenjePoIzbor()
		{
			frmPecatenjeIzbor pecatIzbor = new frmPecatenjeIzbor();
			pecatIzbor.onSendPecatenjeIzbor +=new SendPecatenjeIzborEventHandler(this.frmPecatenjeIzbor_onSendPecatenjeIzbor);
			pecatIzbor.ShowDialog();
		}
		private void frmPecatenjeIzbor_onSendPecatenjeIzbor(object sender,SendPecatenjeIzborEventArgs arg)
		{
			int indexIzbor = arg.IndexIzbor;
			switch (indexIzbor)
			{
				case 1:
					this.PecatiHotelskaSmetka();
					break;
				case 2:
					this.PecatiFaktura() ;
					break;
				case 3:
					this.PecatiHotelskaSmetka();
					this.PecatiFaktura() ;
					break;
			}
		}
		/// <summary>
		/// Builds a dsFaktura dataset section by section (hotel details, up to four bank accounts,
		/// logo, buyer, dates, lines, totals and captions) and hands it to the print form. It reads
		/// m_PrijavaFaktura as last saved, not the unsaved form.
		/// </summary>
		private void PecatiFaktura() 
		{
			frmPrintingFaktura frmPrint = new frmPrintingFaktura();
			frmPrint.Show();
			frmPrint.Refresh();
			dsFaktura dsFakt = new dsFaktura();
			
			CVratiKorisnik aKorisnik = new CVratiKorisnik();
			CKorisnik korisnik = aKorisnik.FindKorisnik();
			// With no user record an empty one is used, so the reads below do not hit a null
			// object.
			if (korisnik == null)
			{
				korisnik = new CKorisnik();
			}

			string osnovenSud = "";
			// The court line appears only when the setting is on and the user record names a
			// court.
			if (m_OsnovenSud && korisnik.OsnovenSud != "")
			{
				osnovenSud = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_VoSporNadlezenSud")+" "+korisnik.OsnovenSud.Trim();	
			}
			string TelBr = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_tel")+": "+korisnik.Telefon;
			string Telefax = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_fax")+": "+korisnik.Telefax;
			string kmail = ZalmeDor.IServices.MultiLang.Lang.GetString("korMail")+": "+korisnik.email;
			dsFakt.AddHotelGeneralii(korisnik.Ime,korisnik.Adresa,korisnik.Mesto,TelBr,Telefax,"","",korisnik.DanocenBroj,kmail,osnovenSud);
				
			CVratiZiroSmetka aVZiro = new CVratiZiroSmetka();
			ArrayList aZiro = aVZiro.FindAllZiroSmetki();
			// Only slots 1 to 4 are used, and they are preset to empty so missing accounts print
			// blank. Accounts starting with a space are skipped, and Substring(0,1) needs at least
			// one character.
			string[] ziroStr = new string[256];
			ziroStr[1] = string.Empty; ziroStr[2] = string.Empty; ziroStr[3] = string.Empty; ziroStr[4] = string.Empty;
			int jj = 0;
			foreach(CZiroSmetka aCZiroSmetka in aZiro)
			{
				string checkFirstChar = aCZiroSmetka.ZiroSmetka.Substring(0,1);
				if (checkFirstChar != " ")
				{
					if(jj >= 4)
						break;

					jj++;
					ziroStr[jj] = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Zska")+": "+aCZiroSmetka.ZiroSmetka+" - "+aCZiroSmetka.DeponentnaBanka;
				}
			}
			dsFakt.AddAllZiroSmetki(ziroStr[1],ziroStr[2],ziroStr[3],ziroStr[4]);

			string probnaFaks = string.Empty;
			// When the license check fails, a trial-invoice marker is printed next to the logo.
			if (!ZalmeDor.LicenseManager.LicenseCheker.isLicenseEx())
			{
				probnaFaks = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_ProbnaFaktura");
			}

			//Presmetka na Slika i Generalii
			string Slika = "file:///"+Application.StartupPath+"\\KO01.jpg";
			dsFakt.AddImage(Slika,probnaFaks);
			//end Slika

			//Prezemanje na Gostin od Faktura
			string ime = "";
			string prezime = "";
			string adresa = "";
			string mesto = "";
			// A guest takes precedence over a firm when both are filled. A failed lookup leaves
			// the buyer fields empty.
			if (m_PrijavaFaktura.GostinBroj != "")
			{
				CVratiGostin aVratiGostin = new CVratiGostin();
				CGostin aGostin = aVratiGostin.FindGostin(m_PrijavaFaktura.GostinBroj.Trim());
				if (aGostin != null)
				{
					ime = aGostin.Ime.Trim();
					prezime = aGostin.Prezime.Trim(); 
					adresa = aGostin.Adresa.Trim();
					mesto = aGostin.PostenskiBroj.Trim()+", "+aGostin.Mesto.Trim();
				}
			}
			else if (m_PrijavaFaktura.FirmaBroj != "")
			{
				evveVio.Common.CVratiFirma aVratiFirma = new evveVio.Common.CVratiFirma();
				CKomintent komintent = aVratiFirma.FindFirmaGeneralii(m_PrijavaFaktura.FirmaBroj.Trim());
				if (komintent != null)
				{
					ime = komintent.Ime.Trim();
					prezime = "";
					adresa = komintent.Adresa.Trim();
					mesto = komintent.PostenskiBroj.Trim()+", "+komintent.Mesto.Trim();
				}
			}
			//kraj gostin
			string datum = m_PrijavaFaktura.Datum.ToShortDateString().Trim();
			string datumNaDDO = m_PrijavaFaktura.DatumNaDDO.ToShortDateString().Trim();
			string adate = m_PrijavaFaktura.ArrivalDate.ToShortDateString().Trim();
			string ddate = m_PrijavaFaktura.DepartureDate.ToShortDateString().Trim();
			string soba = m_PrijavaFaktura.SobaBroj.ToString().Trim();
			string fakturaBrojVneseniBroj = m_PrijavaFaktura.FakturaBroj.Trim();
			// The printed total uses the same half-unit rounding as the screen.
			float cenaTotal=ZaokruziNaDveDecimali(m_PrijavaFaktura.CenaTotal);
			string vkupnoUslugi = Convert.ToString(String.Format("{0:N}",cenaTotal));

			string prijkav = m_PrijavaFaktura.PrijavaBroj.Trim() +" "+ZalmeDor.IServices.MultiLang.Lang.GetString("Od")+" "+m_PrijavaFaktura.CurrentDate.ToShortDateString().Trim();
			string placanje = "";
			string placanje2 = "";
			evveVio.Common.CVratiNacinNaPlacanje aPlacanje = new evveVio.Common.CVratiNacinNaPlacanje();
			Accounting.CSuccesfullNajde najdi = aPlacanje.FindPlacanje(m_PrijavaFaktura.NacinNaPlacanje.Trim());
			if (najdi.Najde)
			{
				placanje2	 = najdi.Opis.Trim();
			}
			
			float aVkupno = 0;
			float aBezDDV = 0;
			float aDDV5 = 0;
			float aDDV18 = 0;
			// Placeholder lines with no service code are skipped. aVkupno sums Vkupno minus
			// VkupnoDDV and aBezDDV sums VkupnoDDV over the printed lines.
			foreach (CPrijavaGostiFaktura aPrijavaFaktura in m_PrijavaGostiFaktura)
			{
				if (aPrijavaFaktura.UslugaSifra != "")
				{
					float ceBezDDV = aPrijavaFaktura.Vkupno - aPrijavaFaktura.VkupnoDDV;
					aVkupno = aVkupno + ceBezDDV;
					aBezDDV = aBezDDV + aPrijavaFaktura.VkupnoDDV;

					CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
					CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(aPrijavaFaktura.UslugaSifra.Trim());   
					string uslugaIme = aUslugaCenovnik.UslugaIme.Trim();
					// Quantities print with three decimals, so 2 becomes 2.000 with the culture's
					// separator.
					string aKolicina = Convert.ToString(String.Format("{0:f3}", aPrijavaFaktura.Kolicina));
					string aItemCena = Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.IznosBezTaksaOdDen));
					string aItemDDVCena = Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.IznosBezDDVodDen));
					string aCenaZa = aPrijavaFaktura.TarifaProcent.ToString().Trim();
					string aPresmetan = Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.CenaDDVodDen));
					string aVkupna = Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.Vkupno));
					string edmerka = aUslugaCenovnik.EdMerka.Edmerka.Trim();
						
					// VAT is split out only for the 5 and 18 rates. A line at any other rate still
					// counts toward the totals but toward neither per-rate sum. For example, 2.00
					// VAT per day × 3 days at 5% adds 6.00 to aDDV5.
					if (aPrijavaFaktura.TarifaProcent == 5)
					{
						aDDV5 = aDDV5 + (aPrijavaFaktura.CenaDDVodDen * aPrijavaFaktura.Kolicina);
					}
					else
						if (aPrijavaFaktura.TarifaProcent == 18)
					{
						aDDV18 = aDDV18 + (aPrijavaFaktura.CenaDDVodDen * aPrijavaFaktura.Kolicina);
					}
					dsFakt.AddUslugiStavki(uslugaIme,aKolicina,aItemCena, aItemDDVCena, aCenaZa, aPresmetan,aVkupna,edmerka);
				}
			}
			
			string aVkupnoUslugi = Convert.ToString(String.Format("{0:N}",aVkupno));
			string aBezDDVUslugi = Convert.ToString(String.Format("{0:N}",aBezDDV));
			string aDDV5Usl = Convert.ToString(String.Format("{0:N}",aDDV5));
			string aDDV18Usl = Convert.ToString(String.Format("{0:N}",aDDV18));
			
			// Unlike the text receipt, the amount in words also needs the domestic currency to be
			// DEN.
			if (m_PecatiSoBukvi)
			{
				if (m_domasnaValuta.Trim() == "DEN" || m_domasnaValuta.Trim() == "ДЕН")
				{
					placanje = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_SoBukviVoFaktura")+": "+this.soBukvi.VratiSoBukvi(cenaTotal);
				}
			}

			dsFakt.AddFakturaGeneralii(datum,datumNaDDO,fakturaBrojVneseniBroj,ime,prezime, adresa, mesto,aBezDDVUslugi,aVkupnoUslugi,vkupnoUslugi,placanje2,prijkav,aDDV5Usl,aDDV18Usl,placanje,adate,ddate,soba);

			
			//Multilanguage
			string multiDatum = ZalmeDor.IServices.MultiLang.Lang.GetString("datum");		//Datum
			string multiValuta = ZalmeDor.IServices.MultiLang.Lang.GetString("Valuta");		//Valuta
			string multiDo = ZalmeDor.IServices.MultiLang.Lang.GetString("Do");				//Do
			string multiAdresa = ZalmeDor.IServices.MultiLang.Lang.GetString("korAdresa");			//Adresa
			string multiMesto = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Grad");				//Mesto
			string multiBrFaktura = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_FakturaBroj");	//Broj na faktura
			string multiUslugaOpis = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_UslugaOpis");	//Uslugi,opis
			string multiKolicina = ZalmeDor.IServices.MultiLang.Lang.GetString("Kolicina");			//Kolicina
			string multiJM = ZalmeDor.IServices.MultiLang.Lang.GetString("EM");						//EM
			string multiCenaBezDDV = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_CenaBezDDV");	//Cena bez DDV
			string multiCenaSoDDV = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_CenaSoDDV");	//Cena so DDV
			string multiDDVStapka = ZalmeDor.IServices.MultiLang.Lang.GetString("ddv");				//DDV stapka
			string multiPresmetanDDV = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_PresmetanDDV");//Presmetan DDV
			string multiCenaVkupno = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_VkupnoSoDDV");//Vkupno so DDV
			string multiVkupno = ZalmeDor.IServices.MultiLang.Lang.GetString("Vkupno");				//Vkupno
			string multiBrojKartaPrijava = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_PoPrijavaBroj");//Broj - kartica prijava
			string multiPlakanje = ZalmeDor.IServices.MultiLang.Lang.GetString("NPlacanje");			//Nacin na plakanje
			string multiNetoCena = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NetoCena");		//NetoCena
			string multiVkupeniIznos = ZalmeDor.IServices.MultiLang.Lang.GetString("VkupenIznos");	//Vkupen iznos
			string multiMP = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_MP");					//Stamp
			string multiPotpisRecepcioner = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Recepcioner");//Potpis na recepcioner
            
			dsFakt.AddFakturiMultilanguage(multiDatum, multiValuta, multiDo, multiAdresa, multiMesto, multiBrFaktura, multiUslugaOpis, multiKolicina, multiJM, multiCenaBezDDV, multiCenaSoDDV, multiDDVStapka,multiPresmetanDDV,multiCenaVkupno,multiVkupno,multiBrojKartaPrijava,multiPlakanje,multiNetoCena,multiVkupeniIznos,multiMP,multiPotpisRecepcioner);
			
			// The Printed status is set only after PrintDocument returns.
			frmPrint.AddDataSource(dsFakt);
			frmPrint.PrintDocument();
			grpButtonsFaktura.Status = DocumentStatus.Printed;
		}
		/// <summary>
		/// Maps each character through two parallel 62-character tables, upper and lower case
		/// paired by position. A few letters also append a lowercase letter, so "Њ" becomes "Nj".
		/// Characters not in the table pass through unchanged. An empty string returns empty, and a
		/// null one throws at ime.Length.
		/// </summary>
		private string ConvertToLatinica(string ime)
		{
			string iKirilica="";
			// kirilicni karakteri
			char[] chKirilica = new char[62];
			//latinicni karakteri
			char[] chLatinica = new char[62];
			
			//kiliricni karakteri
			string strKiyrilica = "АаБбВвГгДдЃѓЕеЖжЗзЅѕИиЈјКкЛлЉљМмНнЊњОоПпРрСсТтЌќУуФфХхЦцЧчЏџШш"; 
			//latinicni	karakteri
			string strLatinica = "AaBbVvGgDdGgEeZzZzDdIiJjKkLlLlMmNnNnOoPpRrSsTtKkUuFfHhCcCcDdSs";

			// Both arrays come straight from the strings. Each string holds 31 upper/lower pairs,
			// so the indexes line up.
			for (int qq = 0 ; qq < 62 ; qq++)
			{
				chKirilica = strKiyrilica.ToCharArray();
				chLatinica = strLatinica.ToCharArray();
			}
			string dodadi = "";
			string konvertiran ="";
			int last = ime.Length;
			char[] cirKar = new char[last];
			for (int j=0 ; j < last ; j++)
			{
				cirKar = ime.ToCharArray();
				dodadi = "";
				konvertiran = "";
				// Every table position is compared. When one matches, the extra letter is chosen
				// from the original character before it is replaced.
				for (int i = 0 ; i < 62 ; i++)
				{
					if (cirKar[j] == chKirilica[i])
					{
						konvertiran = cirKar[j].ToString().Trim();
						switch (konvertiran)
						{
							case "Њ":
								dodadi = "j";
								break;
							case "њ":
								dodadi = "j";
								break;
							case "Љ":
								dodadi = "j";
								break;
							case "љ":
								dodadi = "j";
								break;
							case "Џ":
								dodadi = "j";
								break;
							case "џ":
								dodadi = "j";
								break;
							case "Ѕ":
								dodadi = "z";
								break;
							case "ѕ":
								dodadi = "z";
								break;
						}  
						cirKar[j] = chLatinica[i];  
					}
				}
 
				iKirilica = iKirilica + cirKar[j].ToString()+dodadi.Trim();  
			}
			return iKirilica; //converted value
		}
		private void PecatiHotelskaSmetka_ReportViewer()
		{
			
			
		}
		/// <summary>
		/// Runs only when the license check passes. It writes a plain text receipt to
		/// hotelskaSmetka.txt in the working directory, transliterated to Latin characters and laid
		/// out for a 40-column line printer, then copies the file to m_LinePrinterPath and deletes
		/// it.
		/// </summary>
		private void PecatiHotelskaSmetka() //za printer koj ne e windows printer 
		{
			if (ZalmeDor.LicenseManager.LicenseCheker.isLicense())
			{
				byte b13 = 13;
				byte b10 = 10;
				// The StreamWriter only opens the file; every byte goes through bw on its base
				// stream.
				sw = new System.IO.StreamWriter("hotelskaSmetka.txt", false, System.Text.Encoding.UTF8);
				bw = new System.IO.BinaryWriter(sw.BaseStream);
				CVratiKorisnik aKorisnik = new CVratiKorisnik();
				CKorisnik korisnik = aKorisnik.FindKorisnik();
				if (korisnik == null)
				{
					korisnik = new CKorisnik();
				}
			
				string osnovenSud = "";
				// Here the court line depends only on the setting, so an empty court still prints
				// the label.
				if (m_OsnovenSud)
				{
					osnovenSud = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_VoSporNadlezenSud")+" "+korisnik.OsnovenSud.Trim();	
				}

				CVratiZiroSmetka aVZiro = new CVratiZiroSmetka();
				ArrayList aZiro = aVZiro.FindAllZiroSmetki();

				string[] ziroStr = new string[256];
				ziroStr[1] = string.Empty; ziroStr[2] = string.Empty; ziroStr[3] = string.Empty; ziroStr[4] = string.Empty;
				int jj = 0;
			
				foreach(CZiroSmetka aCZiroSmetka in aZiro)
				{
					string checkFirstChar = aCZiroSmetka.ZiroSmetka.Substring(0,1);
					if (checkFirstChar != " ")
					{
						if(jj >= 4)
							break;

						jj=jj+ 1;
						// Each account becomes two 40-character halves: a numbered account part
						// and a bank part. Each is padded with spaces and cut to length, so long
						// values are truncated.
						ziroStr[jj] = ("0"+jj.ToString()+". "+ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Zska")+": "+aCZiroSmetka.ZiroSmetka+"                                   ").Substring(0,40)+(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_DepBankaSKR")+": "+aCZiroSmetka.DeponentnaBanka+"                                ").Substring(0,40);
					}
				}
				string GornaKomp = ConvertToLatinica(korisnik.Ime); //ime i broj - gorna kompanija
				string Adresa = ConvertToLatinica(korisnik.Adresa); //adresa i mesto - gorna kompanija
				string Mesto = ConvertToLatinica(korisnik.Mesto);
				string TelBr = ConvertToLatinica(korisnik.Telefon);
				string TelFax = ConvertToLatinica(korisnik.Telefax);
				string DanocenBr = ConvertToLatinica(korisnik.DanocenBroj);
				string Email = ConvertToLatinica(korisnik.email);
				string Zaglavie = ConvertToLatinica(osnovenSud);

				//Presmetka na Slika i Generalii
				bw.Write(GornaKomp.ToCharArray());
				bw.Write(b13); bw.Write(b10);
				bw.Write(Adresa.ToCharArray()); bw.Write(" - ".ToCharArray()); bw.Write(Mesto.ToCharArray());
				bw.Write(b13); bw.Write(b10);
				string tel = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_tel")+"");
				bw.Write((tel+": ").ToCharArray());
				bw.Write(TelBr.ToCharArray());
				bw.Write(b13); bw.Write(b10);
				string tefax = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_fax")); //telefax
				bw.Write((tefax+": ").ToCharArray());
				bw.Write(TelFax.ToCharArray());
				bw.Write(b13); bw.Write(b10);
				string danocenb = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_DanBrSKR")); //danocen broj
				bw.Write((danocenb+": ").ToCharArray());
				bw.Write(DanocenBr.ToCharArray());
				bw.Write(b13); bw.Write(b10);
				if (ziroStr[1] != "")
				{
					ziroStr[1] = ConvertToLatinica(ziroStr[1]);
					bw.Write(ziroStr[1].ToCharArray()); bw.Write(b13); bw.Write(b10);
				}
				if (ziroStr[2] != "")
				{
					ziroStr[2] = ConvertToLatinica(ziroStr[2]);
					bw.Write(ziroStr[2].ToCharArray()); bw.Write(b13); bw.Write(b10);
				}
				if (ziroStr[3] != "")
				{
					ziroStr[3] = ConvertToLatinica(ziroStr[3]);
					bw.Write(ziroStr[3].ToCharArray()); bw.Write(b13); bw.Write(b10);
				}
				if (ziroStr[4] != "")
				{
					ziroStr[4] = ConvertToLatinica(ziroStr[4]);
					bw.Write(ziroStr[4].ToCharArray()); bw.Write(b13); bw.Write(b10);
				}
				//end Slika

				//Prezemanje na Gostin od Faktura
				string ime = "";
				string prezime = "";
				string adresa = "";
				string mesto = "";
				if (m_PrijavaFaktura.GostinBroj != "")
				{
					CVratiGostin aVratiGostin = new CVratiGostin();
					CGostin aGostin = aVratiGostin.FindGostin(m_PrijavaFaktura.GostinBroj.Trim());
					if (aGostin != null)
					{
						ime = ConvertToLatinica(aGostin.Ime.Trim());
						prezime = ConvertToLatinica(aGostin.Prezime.Trim()); 
						adresa = ConvertToLatinica(aGostin.Adresa.Trim());
						mesto = ConvertToLatinica(aGostin.PostenskiBroj.Trim()+", "+aGostin.Mesto.Trim());
					}
				}
				else if (m_PrijavaFaktura.FirmaBroj != "")
				{
					evveVio.Common.CVratiFirma aVratiFirma = new evveVio.Common.CVratiFirma();
					CKomintent komintent = aVratiFirma.FindFirmaGeneralii(m_PrijavaFaktura.FirmaBroj.Trim());
					if (komintent != null)
					{
						ime = ConvertToLatinica(komintent.Ime.Trim());
						prezime = "";
						adresa = ConvertToLatinica(komintent.Adresa.Trim());
						mesto = ConvertToLatinica(komintent.PostenskiBroj.Trim()+", "+komintent.Mesto.Trim());
					}
				}
				//kraj gostin
				string datum = ConvertToLatinica(m_PrijavaFaktura.Datum.ToShortDateString().Trim());
				string datumNaDDO = ConvertToLatinica(m_PrijavaFaktura.DatumNaDDO.ToShortDateString().Trim());
				string adate = ConvertToLatinica(m_PrijavaFaktura.ArrivalDate.ToShortDateString().Trim());
				string ddate = ConvertToLatinica(m_PrijavaFaktura.DepartureDate.ToShortDateString().Trim());
				string soba = ConvertToLatinica(m_PrijavaFaktura.SobaBroj.ToString().Trim());

				string fakturaBrojVneseniBroj = ConvertToLatinica(m_PrijavaFaktura.FakturaBroj.Trim());
			
				//presmetka na cenaTotal
				float cenaTotal=ZaokruziNaDveDecimali(m_PrijavaFaktura.CenaTotal); // od prijava presmetano cenaTotal
				string vkupnoUslugi = ConvertToLatinica(Convert.ToString(String.Format("{0:N}",cenaTotal)));
				//end presmetka na cenaTotal
			
			
				string prijkav = ConvertToLatinica(m_PrijavaFaktura.PrijavaBroj.Trim() +" "+ZalmeDor.IServices.MultiLang.Lang.GetString("Od")+" "+m_PrijavaFaktura.CurrentDate.ToShortDateString().Trim());
				string placanje = "";
				string placanje2 = "";
				evveVio.Common.CVratiNacinNaPlacanje aPlacanje = new evveVio.Common.CVratiNacinNaPlacanje();
				Accounting.CSuccesfullNajde najdi = aPlacanje.FindPlacanje(m_PrijavaFaktura.NacinNaPlacanje.Trim());
				if (najdi.Najde)
				{
					placanje2 = ConvertToLatinica(najdi.Opis.Trim());
				}
			
				float aVkupno = 0;
				float aBezDDV = 0;
				float aDDV5 = 0;
				float aDDV18 = 0;
				bw.Write(b13); bw.Write(b10);
				string Smetka = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_SmetkaBroj"));
				bw.Write((Smetka+":   ").ToCharArray());
				bw.Write(fakturaBrojVneseniBroj.ToCharArray());
				bw.Write(b13); bw.Write(b10);
				string soba1 = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_SobaBroj"));
				bw.Write((soba1+":     ").ToCharArray());
				bw.Write(soba.ToCharArray());
				bw.Write(b13); bw.Write(b10);

				string adate1 = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_DatumPrijava"));
				bw.Write((adate1+": ").ToCharArray());
				bw.Write(adate.ToCharArray());
				bw.Write(b13); bw.Write(b10);

				string ddate1 = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_DatumOdjava"));
				bw.Write((ddate1+":  ").ToCharArray());
				bw.Write(ddate.ToCharArray());
				bw.Write(b13); bw.Write(b10);

				string ime1 = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("ime"));
				bw.Write((ime1+":     ").ToCharArray());
				bw.Write(ime.ToCharArray());
				bw.Write(b13); bw.Write(b10);

				string prezime1 = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Prezime"));
				bw.Write((prezime1+": ").ToCharArray());
				bw.Write(prezime.ToCharArray());
				bw.Write(b13); bw.Write(b10);
				bw.Write(b13); bw.Write(b10);

				string uslugi1 = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Uslugi"));
				bw.Write((uslugi1+":").ToCharArray());
				bw.Write(b13); bw.Write(b10);
				// The 40 dashes mark the receipt's width, which the line layout below fits.
				bw.Write("----------------------------------------".ToCharArray());
				bw.Write(b13); bw.Write(b10);

				string sp0 = "";
				foreach (CPrijavaGostiFaktura aPrijavaFaktura in m_PrijavaGostiFaktura)
				{
					if (aPrijavaFaktura.UslugaSifra != "")
					{

						float ceBezDDV = aPrijavaFaktura.Vkupno - aPrijavaFaktura.VkupnoDDV;
						aVkupno = aVkupno + ceBezDDV;
				aBezDDV = aBezDDV + aPrijavaFaktura.VkupnoDDV;
				
						CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
						CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(aPrijavaFaktura.UslugaSifra.Trim());   
						string uslugaIme = ConvertToLatinica(aUslugaCenovnik.UslugaIme);
						string aKolicina = ConvertToLatinica(Convert.ToString(String.Format("{0:f3}", aPrijavaFaktura.Kolicina)));
						string aItemCena = ConvertToLatinica(Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.IznosBezTaksaOdDen)));
						string aItemDDVCena = ConvertToLatinica(Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.IznosBezDDVodDen)));
						string aCenaZa = ConvertToLatinica(aPrijavaFaktura.TarifaProcent.ToString().Trim());
						string aPresmetan = ConvertToLatinica(Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.CenaDDVodDen)));
						string aVkupna = ConvertToLatinica(Convert.ToString(String.Format("{0:N}", aPrijavaFaktura.Vkupno)));
						string edmerka = ConvertToLatinica(aUslugaCenovnik.EdMerka.Edmerka.Trim());
						string s1 = "";
						string s2 = "";
						if (aPrijavaFaktura.TarifaProcent == 5)
						{
							aDDV5 = aDDV5 + (aPrijavaFaktura.CenaDDVodDen * aPrijavaFaktura.Kolicina);
						}
						else
							if (aPrijavaFaktura.TarifaProcent == 18)
						{
							aDDV18 = aDDV18 + (aPrijavaFaktura.CenaDDVodDen * aPrijavaFaktura.Kolicina);
						}
						// A short service name is padded to 19 characters, followed by the
						// quantity right-aligned in 7 and the price in 11, which makes 39 columns.
						// A longer name prints its first 14 characters on their own line, then
						// characters 14 to 32 with the figures. For example, a 25-character name
						// puts 11 characters and 8 spaces on the second line.
						if (uslugaIme.Length < 19)
						{
							sp0 = "                   ";
							s1 = uslugaIme+sp0;
							s1 = s1.Substring(0,19);
							bw.Write(s1.ToCharArray());
							bw.Write(" ".ToCharArray());
							// Values wider than the column are not cut, so they push the line past
							// 40.
							bw.Write(this.PoramniDesno(7, aKolicina).ToCharArray());
							bw.Write(" ".ToCharArray());
							bw.Write(this.PoramniDesno(11, aItemCena).ToCharArray());
							bw.Write(b13); bw.Write(b10);
						}
						else
						{
							s1 = uslugaIme.Substring(0,14);
							s2 = (uslugaIme+"                                    ").Substring(14,19);
							bw.Write(s1.ToCharArray());
							bw.Write(b13); bw.Write(b10);
							bw.Write(s2.ToCharArray());
							bw.Write(" ".ToCharArray());
							bw.Write(this.PoramniDesno(7, aKolicina).ToCharArray());
							bw.Write(" ".ToCharArray());
							bw.Write(this.PoramniDesno(11, aItemCena).ToCharArray());
							bw.Write(b13); bw.Write(b10);
						}
					}
				}
				bw.Write("----------------------------------------".ToCharArray());
				bw.Write(b13); bw.Write(b10);
				string aVkupnoUslugi = ConvertToLatinica(Convert.ToString(String.Format("{0:N}",aVkupno)));
				string aBezDDVUslugi = ConvertToLatinica(Convert.ToString(String.Format("{0:N}",aBezDDV)));
				string aDDV5Usl = ConvertToLatinica(Convert.ToString(String.Format("{0:N}",aDDV5)));
				string aDDV18Usl = ConvertToLatinica(Convert.ToString(String.Format("{0:N}",aDDV18)));
			
				if (m_PecatiSoBukvi)
				{
					placanje = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_SoBukviVoFaktura")+": "+this.soBukvi.VratiSoBukvi(cenaTotal));
				}
				bw.Write(b13); bw.Write(b10);
				string netoCena = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NetoCena"));
				// The label and spacing are fixed, and the value is right-aligned in 12 columns.
				bw.Write(("      "+netoCena+":    ").ToCharArray());
				bw.Write(PoramniDesno(12, aVkupnoUslugi).ToCharArray());
				bw.Write(b13); bw.Write(b10);

				string ddv = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("ddv"));
				bw.Write(("      "+ddv+":          ").ToCharArray());
				bw.Write(PoramniDesno(12, aBezDDVUslugi).ToCharArray());
				bw.Write(b13); bw.Write(b10);
				bw.Write("                      ---------------".ToCharArray());
				bw.Write(b13); bw.Write(b10);

				string vkupeniIznos = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("VkupenIznos"));
				bw.Write(("      "+vkupeniIznos+": ").ToCharArray());
				bw.Write(PoramniDesno(12,vkupnoUslugi).ToCharArray());
				bw.Write(b13); bw.Write(b10);
				bw.Write(b13); bw.Write(b10);
			
				bw.Write(b13); bw.Write(b10);
				string potpisRecepcioner = ConvertToLatinica(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Recepcioner"));
				bw.Write(("      "+potpisRecepcioner+":___________________").ToCharArray());
				bw.Write(b13); bw.Write(b10);
				bw.Write(b13); bw.Write(b10);
				string blagodarnost = ConvertToLatinica(m_Blagodarnost);
				bw.Write(("      "+blagodarnost).ToCharArray());
				bw.Write(b13); bw.Write(b10);
			
				bw.Write(b13); bw.Write(b10);
				bw.Write(b13); bw.Write(b10);
				bw.Write(b13); bw.Write(b10);
				bw.Write(b13); bw.Write(b10);

				// A form feed byte ends the page.
				bw.Write('\x0C');
				bw.Write(b13); bw.Write(b10);
								
				grpButtonsFaktura.Status = DocumentStatus.Printed;
				// The writer must be flushed and closed before the copy so that the file is
				// complete and released. File.Copy without the overwrite flag throws IOException
				// when the destination is an existing ordinary file.
				bw.Flush();
				bw.Close();
				System.IO.File.Copy("hotelskaSmetka.txt",m_LinePrinterPath);
				System.IO.File.Delete("hotelskaSmetka.txt");
			}
		}
		/// <summary>
		/// Left-pads with spaces to the given width, so width 7 and "2.000" give "  2.000". Longer
		/// strings come back unchanged.
		/// </summary>
		private string PoramniDesno(int kolkuMesta, string ime)
		{
			
			string Desno = ime;
			string poramni = " ";
			string dodadi = "";
			if (ime.Length < kolkuMesta)
			{
				int razlika = kolkuMesta - ime.Length;
				for (int i=1; i <= razlika ; i++)
				{
					dodadi = dodadi + poramni ;
				}
				Desno = dodadi+Desno;
			}
			return Desno;
		}
		/// <summary>
		/// Rounds to the nearest half unit, not to two decimals, and the fractional part decides.
		/// Above 0 up to 0.25 drops to the whole number. Above 0.25 up to 0.75 becomes .50. Above
		/// 0.75 goes up to the next whole number. So 12.20 gives 12, 12.30 gives 12.50
		/// and 12.80 gives 13. These come back unchanged: a whole number,
		/// and any negative value, because the cast truncates toward zero and a negative remainder
		/// matches no branch.
		/// </summary>
		private float ZaokruziNaDveDecimali(float zaZaokruzuvanje)
		{
			float zaOK = zaZaokruzuvanje;
			int tekovi = (int)zaOK; 
			float ostava = zaOK - tekovi;
			// The bounds are inclusive on the lower branches, so 12.25 gives 12 and 12.75 gives
			// 12.50.
			if ((ostava > 0.000) && (ostava <= 0.250))
			{
				zaOK = tekovi;
			}
			if ((ostava > 0.250) && (ostava <= 0.750))
			{
				zaOK = tekovi + 0.50f;
			}
			if ((ostava > 0.750) && (ostava < 1))
			{
				zaOK = tekovi + 1;
			}
			return zaOK;
		}
		/// <summary>
		/// After a yes, the groups are disabled whether or not the unlicensed fiscal object sent
		/// anything.
		/// </summary>
		private void Fiskaliziraj()
		{
			m_frmOtkazi = new frmOtkazi(ZalmeDor.IServices.MultiLang.Lang.GetString("toFiscal"));
			m_frmOtkazi.OtkaziRezervacija +=new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
			Point newPoint = new Point();
			Point PointGrpGen = m_grpRezGeneral.Location;
			newPoint = new Point(PointGrpGen.X + 385, m_grpRezGeneral.Location.Y); 
			m_frmOtkazi.Location = this.PointToScreen(newPoint);
			m_frmOtkazi.ShowDialog();
			if (DaNe)
			{
				PovikajFiskalizacija();
				m_grpRezFaktura.Enabled=false;
				m_grpRezGeneral.Enabled=false;
				m_grpRezNumber.Enabled=false;
			}
		}
		/// <summary>
		/// Does nothing unless the fiscal object is licensed. Lines with a quantity of 0 or more
		/// start a sale sequence, and negative ones a storno sequence, each sent as step 1, one
		/// step-2 call per item, and then steps 3 to 5. Only lines with a service code and a
		/// non-zero quantity become items, and negative quantities are sent negated. For example,
		/// quantities 2 and -1 send a sale with one item of 2 and a storno with one item of 1. The
		/// unrounded CenaTotal goes with every call.
		/// </summary>
		private void PovikajFiskalizacija()
		{
            if (fiskalizacija.IsLicenced)
            {
                bool fiskaluvaj = false;
                bool injektiraj = false;
                foreach (CPrijavaGostiFaktura aGostinFaktura in m_PrijavaGostiFaktura)
                {
                    if (aGostinFaktura.Kolicina >= 0)
                    {
                        fiskaluvaj = true;
                    }
                    else
                    {
                        injektiraj = true;
                    }
                }

                
                m_Editiranje = false;

                string nacinNaPlakanje = m_PrijavaFaktura.NacinNaPlacanje.Trim();
                float cenaTotal = m_PrijavaFaktura.CenaTotal;

                if (fiskaluvaj)
                {

                    fiskalizacija.Fiskalizacija(1,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    foreach (CPrijavaGostiFaktura aGostinFaktura in m_PrijavaGostiFaktura)
                    {
                        if (aGostinFaktura.UslugaSifra != "" && aGostinFaktura.Kolicina > 0)
                        {
                            CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
                            CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(aGostinFaktura.UslugaSifra.Trim());   
                            float itemCena = aGostinFaktura.IznosBezTaksaOdDen;
                            float aKolicina = Convert.ToSingle(aGostinFaktura.Kolicina);
                            fiskalizacija.Fiskalizacija(2,"1","0","1",aUslugaCenovnik.UslugaIme,aGostinFaktura.TarifaProcent, itemCena, aKolicina,nacinNaPlakanje,cenaTotal,false);
                        }
                    }
                    fiskalizacija.Fiskalizacija(3,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Fiskalizacija(4,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Fiskalizacija(5,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                }

                if (injektiraj)
                {
                    fiskalizacija.Storniranje(1,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    foreach (CPrijavaGostiFaktura aGostinFaktura in m_PrijavaGostiFaktura)
                    {
                        if (aGostinFaktura.UslugaSifra != "" && aGostinFaktura.Kolicina < 0)
                        {
                            CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
                            CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(aGostinFaktura.UslugaSifra.Trim());   
                            float itemCena = aGostinFaktura.IznosBezTaksaOdDen;
                            float aKolicina = Convert.ToSingle(aGostinFaktura.Kolicina);
                            fiskalizacija.Storniranje(2,"1","0","1",aUslugaCenovnik.UslugaIme,aGostinFaktura.TarifaProcent, itemCena, -aKolicina,nacinNaPlakanje,cenaTotal,false);
                        }
                    }
                
                    fiskalizacija.Storniranje(3,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Storniranje(4,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Storniranje(5,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                }
            
                // The fiscal status is stored and the button group shows Fiscalized, and editing
                // already stopped above.
                StatusFiskalenNaFaktura("Fiskalizirana", m_PrijavaFaktura.FakturaID);
                grpButtonsFaktura.Status = DocumentStatus.Fiscalized;
            }
		}
		
		/// <summary>
		/// After a yes, the groups are re-enabled for editing.
		/// </summary>
		private void Storniraj()
		{
			m_frmOtkazi = new frmOtkazi(ZalmeDor.IServices.MultiLang.Lang.GetString("toStorno"));
			m_frmOtkazi.OtkaziRezervacija +=new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
			Point newPoint = new Point();
			Point PointGrpGen = m_grpRezGeneral.Location;
			newPoint = new Point(PointGrpGen.X + 385, m_grpRezGeneral.Location.Y); 
			m_frmOtkazi.Location = this.PointToScreen(newPoint);
			m_frmOtkazi.ShowDialog();
			if (DaNe)
			{
				PovikajStorniranje();
				m_grpRezFaktura.Enabled=true;
				m_grpRezGeneral.Enabled=true;
				m_grpRezNumber.Enabled=true;
			}
		}
		/// <summary>
		/// The mirror of PovikajFiskalizacija. Here fiskaluvaj is set by a negative quantity and
		/// injektiraj by a quantity of 0 or more. Positive lines are sent first in a storno
		/// sequence, then negative ones, negated, in a sale sequence. Only a licensed fiscal object
		/// runs this, and afterwards editing is allowed again and the status is Storno.
		/// </summary>
		private void PovikajStorniranje()
		{
            if (fiskalizacija.IsLicenced)
            {
                bool fiskaluvaj = false;
                bool injektiraj = false;
                foreach (CPrijavaGostiFaktura aGostinFaktura in m_PrijavaGostiFaktura)
                {
                    if (aGostinFaktura.Kolicina < 0)
                    {
                        fiskaluvaj = true;
                    }
                    else
                    {
                        injektiraj = true;
                    }
                }

                
                m_Editiranje = true;

                string nacinNaPlakanje = m_PrijavaFaktura.NacinNaPlacanje.Trim();
                float cenaTotal = m_PrijavaFaktura.CenaTotal;

                if (injektiraj)
                {

                    fiskalizacija.Storniranje(1,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    foreach (CPrijavaGostiFaktura aGostinFaktura in m_PrijavaGostiFaktura)
                    {
                        if (aGostinFaktura.UslugaSifra != "" && aGostinFaktura.Kolicina > 0)
                        {
                            CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
                            CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(aGostinFaktura.UslugaSifra.Trim());   
                            float itemCena = aGostinFaktura.IznosBezTaksaOdDen;
                            float aKolicina = Convert.ToSingle(aGostinFaktura.Kolicina);
                            fiskalizacija.Storniranje(2,"1","0","1",aUslugaCenovnik.UslugaIme,aGostinFaktura.TarifaProcent, itemCena, aKolicina,nacinNaPlakanje,cenaTotal,false);
                        }
                    }
                    fiskalizacija.Storniranje(3,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Storniranje(4,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Storniranje(5,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                }

                if (fiskaluvaj)
                {
                    fiskalizacija.Fiskalizacija(1,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    foreach (CPrijavaGostiFaktura aGostinFaktura in m_PrijavaGostiFaktura)
                    {
                        if (aGostinFaktura.UslugaSifra != "" && aGostinFaktura.Kolicina < 0)
                        {
                            CVratiUslugiCenovnik aVratiUslugi = new CVratiUslugiCenovnik();
                            CUslugiCenovnik aUslugaCenovnik = aVratiUslugi.FindUslugaPoSifra(aGostinFaktura.UslugaSifra.Trim());   
                            float itemCena = aGostinFaktura.IznosBezTaksaOdDen;
                            float aKolicina = Convert.ToSingle(aGostinFaktura.Kolicina);
                            fiskalizacija.Fiskalizacija(2,"1","0","1", aUslugaCenovnik.UslugaIme,aGostinFaktura.TarifaProcent, itemCena, -aKolicina,nacinNaPlakanje,cenaTotal,false);
                        }
                    }
                
                    fiskalizacija.Fiskalizacija(3,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Fiskalizacija(4,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                    fiskalizacija.Fiskalizacija(5,"1","0","1","", 0, 0,0,nacinNaPlakanje,cenaTotal,false);
                }

                StatusFiskalenNaFaktura("Stornirana", m_PrijavaFaktura.FakturaID);
                grpButtonsFaktura.Status = DocumentStatus.Storno;
            }
		}
		#endregion

		#region Events
		/// <summary>
		/// Enter with a number loads that invoice; if it was found, the number field locks and the
		/// hint follows the row count. An unknown or empty number just moves on with Tab. Esc asks
		/// whether to leave.
		/// </summary>
		private void txtFakturaBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					if (txtFakturaBroj.Text.Trim()!="")
					{
						LoadirajVekePostoeckaFaktura(txtFakturaBroj.Text.Trim());
						if (m_PrijavaFaktura.FakturaBroj !="")
						{
							txtFakturaBroj.Enabled = false;
							if (m_lstGosti.Items.Count==0)
							{
								lblPressInsert.Visible = true;
							}
							else
							{
								lblPressInsert.Visible = false;
							}
						}
						else
						{
							SendKeys.Send("\t");
						}
					}
					else
					{
						SendKeys.Send("\t");
					}
					break;
				case (char) 27:
					IzlezOdFakturata();
					break;
			}
		}		
		/// <summary>
		/// Enter with a code looks up the firm. A failed lookup (Successful false) does nothing, a
		/// missing firm shows a message, and a found one shows its name and tabs on. An empty box
		/// clears the name. Esc starts a blank invoice without asking.
		/// </summary>
		private void txtFakturaFirma_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					if (txtFakturaFirma.Text != "")
					{
						evveVio.Common.CVratiFirma aVratiFirma = new evveVio.Common.CVratiFirma();
						Accounting.CSuccesfullNajde aFirma = new Accounting.CSuccesfullNajde();
						aFirma = aVratiFirma.FindFirma(txtFakturaFirma.Text.Trim());
						if (aFirma.Successful)
						{
							if (aFirma.Najde)
							{
								lblFakturaFirmaIme.Text = aFirma.Opis;
								SendKeys.Send("\t");
							}
							else
							{
								MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NePostoiFirma"));
								txtFakturaFirma.Focus();
							}
						}
					}
					else
					{
						lblFakturaFirmaIme.Text = "";
						SendKeys.Send("\t");
					}
					break;
				case (char) 27:
					NovaPrijavaFaktura();
					break;
			}
		}	
		/// <summary>
		/// Enter with a number shows the guest's name, or opens the guest form with the typed text
		/// when no guest is found. An empty box is accepted only when a firm is filled. Esc returns
		/// to the firm box.
		/// </summary>
		private void txtFakturaGostin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					if (txtFakturaGostin.Text != "")
					{
						CVratiGostin aVGostin = new CVratiGostin();
						CGostin aGostene;
						aGostene = aVGostin.FindGostin(txtFakturaGostin.Text.Trim());
						if (aGostene != null)
						{
							lblFakturaGostinIme.Text = aGostene.Ime.Trim()+"  "+aGostene.Prezime.Trim();
							SendKeys.Send("\t");
						}
						else
						{
							frmGostin aFormGostin = new frmGostin(txtFakturaGostin.Text);
							aFormGostin.frmGostinShow();
						}
					}
					else
					{
						bool faktura = ProveriPotrebniPodatociFaktura();
						if (!faktura)
						{
							MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NemaNaKogoFaktura"));
							lblFakturaGostinIme.Text = "";
							txtFakturaFirma.Focus();
						}
						else
						{
							lblFakturaGostinIme.Text = "";
							SendKeys.Send("\t");
						}
					}
					break;
				case (char) 27:
					txtFakturaFirma.Focus();
					break;
			}
		}	
		/// <summary>
		/// Enter only checks that the date parses in the current culture. The value is read again
		/// at save.
		/// </summary>
		private void txtDatum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					try
					{
						Convert.ToDateTime(txtDatum.Text.Trim());
						SendKeys.Send("\t");
					}
					catch(Exception)
					{
						System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("wrongDateFormat"));
						txtDatum.Focus();
					}
					break;
				case (char) 27:
					txtFakturaFirma.Focus();
					break;
			}
		}	
		/// <summary>
		/// The DDO date must parse and must not be earlier than the invoice date. When both hold,
		/// focus moves to the list with the first row selected.
		/// </summary>
		private void txtDatumNaDDO_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					try
					{
						DateTime dt1 = Convert.ToDateTime(txtDatum.Text.Trim());
						DateTime dt2 = Convert.ToDateTime(txtDatumNaDDO.Text.Trim());
						if (dt1 > dt2)
						{
							System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("wrongDatumDatuDDO"));
						}
						else
						{
							m_lstGosti.Focus();
							this.ActiveControl = m_lstGosti;
							if (m_lstGosti.Items.Count != 0)
							{
								m_lstGosti.Items[0].Selected = true;
								m_lstGosti.Items[0].Focused = true;
							}
						}
					}
					catch(Exception)
					{
						System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("wrongDateFormat"));
						txtDatumNaDDO.Focus();
					}
					break;
				case (char) 27:
					txtFakturaFirma.Focus();
					break;
			}
		}	
		/// <summary>
		/// Looks up the payment method by the first two characters, padding a shorter entry, so "K"
		/// becomes "K " with a trailing space. Successful false means the lookup itself failed, and
		/// Najde false means the code does not exist.
		/// </summary>
		private void txtNacinNaPlacanje_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					if (txtNacinNaPlacanje.Text.Trim()=="")
					{
						MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_NoVnesNacinPlacanje"));
						txtNacinNaPlacanje.Focus();
					}
					else if (txtNacinNaPlacanje.Text.Trim()!="")
					{
						evveVio.Common.CVratiNacinNaPlacanje aVratiNacPlak = new evveVio.Common.CVratiNacinNaPlacanje();
						Accounting.CSuccesfullNajde aNajdi = aVratiNacPlak.FindPlacanje((txtNacinNaPlacanje.Text+"  ").Substring(0,2));
						if (!aNajdi.Successful)
						{
							System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messDBaseProblem"));
							txtNacinNaPlacanje.Focus();
						}
						else
						{
							if (aNajdi.Najde)
							{
								lblNacinNaPlacanje.Text = aNajdi.Opis.Trim();
								SendKeys.Send("\t");
							}
							else
							{
								System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("noNacinPlacanje"));
								txtNacinNaPlacanje.Focus();
								txtNacinNaPlacanje.SelectAll();
							}
						}
					}
					break;
				case (char) 27:
					txtFakturaFirma.Focus();
					break;
			}
		}	
		/// <summary>
		/// The box is read-only. Enter only puts the button group back into Calculating.
		/// </summary>
		private void txtVkupnoCena_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
					grpButtonsFaktura.Status = DocumentStatus.Calculating;
					break;
				case (char) 27:
					txtFakturaFirma.Focus();
					break;
			}
		}
		/// <summary>
		/// Opens the invoice list on Shift+Left. The exact comparison means Ctrl+Shift+Left does
		/// nothing.
		/// </summary>
		private void txtFakturaBroj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
					if (Control.ModifierKeys == Keys.Shift)
					{
						PregledAllFakturi();
					}
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Reloads the full invoice collection each time before showing the list.
		/// </summary>
		private void PregledAllFakturi()
		{
			m_collPrijavaFaktura.Initialize();
			m_ctrlAllPrijaviFaktura.Initialize(m_collPrijavaFaktura);
			pnlAllFakturi.Visible = true;
			m_ctrlAllPrijaviFaktura.lstViewAllFakturi.Focus();
		}
		/// <summary>
		/// Shift+Left opens the firm list, and Insert opens the firm form.
		/// </summary>
		private void txtFakturaFirma_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
					if (Control.ModifierKeys == Keys.Shift)
					{
						PregledAllKomitenti();
					}
					break;
				case Keys.Insert:
					frmKomintenti NeBroj = new frmKomintenti();
					NeBroj.frmAllKomintentiShow();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Reloading undoes any filter left by the code or name searches.
		/// </summary>
		private void PregledAllKomitenti()
		{
			m_colKomintent.Initialize();
			ctraAllKom.Initialize(m_colKomintent);
			pnlAllKomintenti.Visible = true;
			ctraAllKom.lstViewAllKomintenti.Focus();
		}
		/// <summary>
		/// Shift+Left opens the guest list, and Insert opens the guest form with the typed text.
		/// </summary>
		private void txtFakturaGostin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
					if (Control.ModifierKeys == Keys.Shift)
					{
						PregledAllGosti();
					}
					break;
				case Keys.Insert:
					frmGostin NeBroj = new frmGostin(txtFakturaGostin.Text.Trim());
					
					NeBroj.frmGostinShow();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Reloading undoes any filter left by the number, name or surname searches.
		/// </summary>
		private void PregledAllGosti()
		{
			m_collGostin.Initialize();
			m_ctrlAllGosti.Initialize(m_collGostin);
			pnlAllGosti.Visible = true;
			m_ctrlAllGosti.lstViewAllGosti.Focus();
		}
		/// <summary>
		/// Edits the first selected row, relying on rows and lines sharing the same index. An "x"
		/// row opens the panel in correction mode with a new empty line, so the result fills the
		/// placeholder. The TAKSA line cannot be edited. Any other line is passed as the stored
		/// object itself. The groups are disabled until the panel reports back.
		/// </summary>
		private void m_lstGosti_DoubleClick(object sender, System.EventArgs e)
		{
			int selIndex = -1;
			for (int j=0 ; j< m_lstGosti.Items.Count; j++)
			{
				if (m_lstGosti.Items[j].Selected)
				{
					selIndex = j;
					break;
				}
			}
			if (selIndex != -1)
			{
				m_lstGosti.MultiSelect = false;
				if (m_PrijavaGostiFaktura.Count != 0)
				{
					if (m_lstGosti.Items[selIndex].Text == "x")
					{
						m_grpRezFaktura.Enabled=false;
						m_grpRezGeneral.Enabled=false;
						m_grpRezNumber.Enabled=false;
						grpButtonsFaktura.Enabled = false;

						CPrijavaGostiFaktura aNovFakturaGostin = new CPrijavaGostiFaktura();
						m_pnlGostiFaktura.pnlGostinKorekcija(aNovFakturaGostin, selIndex);
						m_pnlGostiFaktura.BringToFront();
						m_pnlGostiFaktura.Focus();
					}
					else
					{
						CPrijavaGostiFaktura aStarFakturaGostin = (CPrijavaGostiFaktura)m_PrijavaGostiFaktura[selIndex];
						if (aStarFakturaGostin.UslugaSifra != "TAKSA")
						{
							m_grpRezFaktura.Enabled=false;
							m_grpRezGeneral.Enabled=false;
							m_grpRezNumber.Enabled=false;
							grpButtonsFaktura.Enabled = false;
							m_pnlGostiFaktura.pnlGostinKorekcija(aStarFakturaGostin, selIndex);
							m_pnlGostiFaktura.BringToFront();
							m_pnlGostiFaktura.Focus();
						}
					}

				}
			}
		}
		/// <summary>
		/// Insert adds a line and Delete removes the selected one.
		/// </summary>
		private void m_lstGosti_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Insert:
					InsertNewStavka();
					break;
				case Keys.Delete:
					DeleteSelectedStavka();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Removes the selected line and its row. A single remaining row is simply cleared. A
		/// middle row becomes an "x" placeholder so later indexes hold, and the tax line is
		/// rebuilt. For example, with rows A, B, TAX, deleting B leaves A, x, TAX with the tax
		/// recounted. Deleting a trailing TAX row removes its line, and because its index is then
		/// past the end, the tax flag is cleared.
		/// </summary>
		private void DeleteSelectedStavka()
		{
			int selIndex = -1;
			for (int j=0 ; j< m_lstGosti.Items.Count; j++)
			{
				if (m_lstGosti.Items[j].Selected)
				{
					selIndex = j;
					break;
				}
			}
			if (selIndex != -1 && m_lstGosti.Items.Count != 0)
			{
				if (selIndex == 0 && m_lstGosti.Items.Count == 1)
				{
					m_lstGosti.SelectedItems[0].Remove();
					this.m_PrijavaGostiFaktura.RemoveAt(0);
					PresmetajDodadenaUslugaVoFaktura();
					lblPressInsert.Visible = true;
				}
				else
				{
					m_lstGosti.SelectedItems[0].Remove();
										
					// At this point the line is still in the list, so this total is overwritten by
					// the recomputation below.
					PresmetajDodadenaUslugaVoFaktura();
					if (m_lstGosti.Items.Count > selIndex)
					{
						// After the removal, Items[selIndex] is the following row, so the
						// placeholder goes to selIndex.
						m_lstGosti.Items.Insert(m_lstGosti.Items[selIndex].Index,"x");
						CPrijavaGostiFaktura aFaktuGostin = new CPrijavaGostiFaktura();
						m_PrijavaGostiFaktura.Insert(selIndex,aFaktuGostin);
						m_PrijavaGostiFaktura.RemoveAt(selIndex+1);
						if (dodadenaTaksa)
						{
							KorekcijaStavkaTaksa(counterDodadenaStavka);
							// KorekcijaStavkaTaksa inserted the new tax row at its index, which
							// pushed the old one here.
							m_lstGosti.Items[counterDodadenaStavka+1].Remove();
						}
						this.ProveriNultaKolicina();
						PresmetajDodadenaUslugaVoFaktura();
					}
					else
					{
						m_PrijavaGostiFaktura.RemoveAt(selIndex);
						if (dodadenaTaksa)
						{
							if (counterDodadenaStavka < m_PrijavaGostiFaktura.Count)
							{
								KorekcijaStavkaTaksa(counterDodadenaStavka);
								m_lstGosti.Items[counterDodadenaStavka+1].Remove();
							}
							else
							{
								dodadenaTaksa = false;
							}
						}
						this.ProveriNultaKolicina();
						PresmetajDodadenaUslugaVoFaktura();
					}
				}
			}
		}
		/// <summary>
		/// Locks the rest of the form while the panel is used. The panel's send or close handler
		/// unlocks it.
		/// </summary>
		private void InsertNewStavka()
		{
			m_grpRezFaktura.Enabled=false;
			m_grpRezGeneral.Enabled=false;
			m_grpRezNumber.Enabled=false;
			grpButtonsFaktura.Enabled = false;
			if (lblPressInsert.Visible)
			{
				lblPressInsert.Visible = false;
			}
			m_pnlGostiFaktura.NewGostinPrijava();
			m_pnlGostiFaktura.Visible=true;
			m_pnlGostiFaktura.BringToFront();
			m_pnlGostiFaktura.Focus();
		}		
		private void m_lstGosti_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				// Enter edits the selected row, and Esc sets the NoAction status.
				case (char) 13: //Enter
					m_lstGosti_DoubleClick(sender, e);
					break;
				case (char)27: //Escape
					grpButtonsFaktura.Status = DocumentStatus.NoAction;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Cancelling the panel re-enables the form and returns focus to the list.
		/// </summary>
		private void m_pnlGostiFaktura_ClosePnlGostinFaktura(object sender, ClosePanelGostinFakturaEventArgs arg)
		{
			m_pnlGostiFaktura.SendToBack();
			if (m_lstGosti.Items.Count == 0)
			{
				lblPressInsert.Visible = true;
			}
			m_grpRezFaktura.Enabled=true;
			m_grpRezGeneral.Enabled=true;
			m_grpRezNumber.Enabled=true;
			grpButtonsFaktura.Enabled = true;
			m_lstGosti.Focus();
		}
		/// <summary>
		/// A returned quantity of 0 is ignored, though the form is still re-enabled. Otherwise the
		/// line is added or corrected, then the tax line is appended if there is none or rebuilt at
		/// its index. For example, adding C to A, TAX gives A, TAX, C; the tax is rebuilt at index
		/// 1, which now counts C, and the old tax row at index 2 is removed.
		/// </summary>
		private void m_pnlGostiFaktura_SendGostinFaktura(object sender,SendGostinFakturaEventArgs arg)
		{
			if (m_pnlGostiFaktura.Korekcija)
			{
				if (arg.PrijavaGostinFaktura.Kolicina != 0)
				{
					int brojRedovi = m_lstGosti.Items.Count;
					this.KoregirajUslugaPoGostinGostin(arg.PrijavaGostinFaktura, arg.IndexPrijavaGostin);
					// KoregirajUslugaPoGostinGostin inserted the new row at the index, pushing the
					// old one here; for a "003" line it inserted nothing and the row stays.
					if (m_lstGosti.Items.Count > brojRedovi)
						m_lstGosti.Items[arg.IndexPrijavaGostin+1].Remove();
					if (!dodadenaTaksa)
					{
						this.PresmetkaStavkaTaksa();
					}
					else
					{
						KorekcijaStavkaTaksa(counterDodadenaStavka);
						m_lstGosti.Items[counterDodadenaStavka+1].Remove();
					}
					this.ProveriNultaKolicina();  
					PresmetajDodadenaUslugaVoFaktura();
				}
			}
			else
			{
				if (arg.PrijavaGostinFaktura.Kolicina != 0)
				{
					this.DodajUslugaPoGostin(arg.PrijavaGostinFaktura);
					if (!dodadenaTaksa)
					{	
						this.PresmetkaStavkaTaksa();
					}
					else
					{
						KorekcijaStavkaTaksa(counterDodadenaStavka);
						m_lstGosti.Items[counterDodadenaStavka+1].Remove();
					}
					this.ProveriNultaKolicina();
					PresmetajDodadenaUslugaVoFaktura();
				}
			}
			m_grpRezFaktura.Enabled=true;
			m_grpRezGeneral.Enabled=true;
			m_grpRezNumber.Enabled=true;
			grpButtonsFaktura.Enabled = true;
			m_lstGosti.Focus();
		}
		/// <summary>
		/// Moves focus to the list and shows the hint when it is empty.
		/// </summary>
		private void btnStavki_Click(object sender, System.EventArgs e)
		{
			m_lstGosti.Focus();
			if (m_lstGosti.Items.Count == 0)
			{
				lblPressInsert.Visible = true;
			}
		}
		/// <summary>
		/// Enter acts as a click, and Esc moves on with Tab.
		/// </summary>
		private void btnStavki_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char) 13:
					btnStavki_Click(sender,e);
					break;
				case (char) 27:
					SendKeys.Send("\t");
					break;
			}
		}
		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			InsertNewStavka();
		}
		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			m_lstGosti_DoubleClick(sender, e);
		}
		private void btnIzbrisi_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedStavka();
		}
		private void btnSelectLVI_Click(object sender, System.EventArgs e)
		{
			m_lstGosti_DoubleClick(sender, e);
		}
		private void btnEscapeLV_Click(object sender, System.EventArgs e)
		{
			grpButtonsFaktura.Status = DocumentStatus.NoAction;
		}
		/// <summary>
		/// Routes the button group's named events. The print button follows the configured choice,
		/// so an unrecognised setting prints nothing.
		/// </summary>
		private void grpButtonsFaktura_btnFakturaEvent(object source, ButtonsFakturaEventArgs arg) 
		{
			switch (arg.Name)
			{
				case "Otkazi":
					OtkaziFaktura();
					break;
				case "Pecati":
					switch (m_PecatiFakturaILIsmetka)
					{
						case "01":
							PecatiHotelskaSmetka();  
							break; 
						case "02":
							PecatiFaktura(); 
							break;
						case "03":
							PecatenjePoIzbor();
							break;
					}
						
					break;
				case "Potvrdi":
					SaveFaktura ();
					break;
				case "Fiskaliziraj":
					Fiskaliziraj();
					break;
				case "Storniraj":
					Storniraj();
					break;  
			}
		}
		/// <summary>
		/// Esc on the confirm button starts a blank invoice.
		/// </summary>
		private void grpButtonsFaktura_EscFromButtonPotvrdi(object source, EscFromButtonPotvrdiFakturaEventArgs arg) 
		{

			grpButtonsFaktura.Status = DocumentStatus.Calculating;
			NovaPrijavaFaktura();
			txtFakturaBroj.Focus();
		}
		/// <summary>
		/// An editable invoice returns to editing. A fiscalized one asks before starting a blank
		/// invoice.
		/// </summary>
		private void grpButtonsFaktura_EscFromButton(object source, EscFromButtonsFakturaEventArgs arg) 
		{
			if (m_Editiranje)
			{
				grpButtonsFaktura.Status = DocumentStatus.Calculating;
				m_grpRezFaktura.Enabled = true;
				m_grpRezGeneral.Enabled = true;
				m_grpRezNumber.Enabled = true;
				txtFakturaFirma.Focus();
			}
			else
			{
				m_frmOtkazi = new frmOtkazi(ZalmeDor.IServices.MultiLang.Lang.GetString("newFaktura"));
				m_frmOtkazi.OtkaziRezervacija +=new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
				Point newPoint = new Point();
				Point PointGrpGen = m_grpRezGeneral.Location;
				newPoint = new Point(PointGrpGen.X + 385, m_grpRezGeneral.Location.Y); 
				m_frmOtkazi.Location = this.PointToScreen(newPoint);
				m_frmOtkazi.ShowDialog();
				if (DaNe)
				{
					NovaPrijavaFaktura();
				}
			}
		}
		/// <summary>
		/// Opens the guest form with the typed text. The new guest is not copied back into the box.
		/// </summary>
		private void btnNovGostin_Click(object sender, System.EventArgs e)
		{
			frmGostin aFormGostin = new frmGostin(txtFakturaGostin.Text.Trim());
			aFormGostin.frmGostinShow();
			
		}
		/// <summary>
		/// Opens the firm form. The new firm is not copied back into the box.
		/// </summary>
		private void btnNovKomitent_Click(object sender, System.EventArgs e)
		{
			Accounting.frmKomintenti NoviKomitent = new Accounting.frmKomintenti();
			NoviKomitent.frmAllKomintentiShow();
		}
		private void btnAllFakturi_Click(object sender, System.EventArgs e)
		{
			PregledAllFakturi();
		}
		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			IzlezOdFakturata();
		}
		private void btnIzlez_LostFocus(object sender, System.EventArgs e)
		{
			btnIzlez.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
		}
		/// <summary>
		/// The dark shade marks keyboard focus on the exit button.
		/// </summary>
		private void btnIzlez_GotFocus(object sender, System.EventArgs e)
		{
			btnIzlez.BackColor = Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
		}
		/// <summary>
		/// Loads the chosen invoice and then marks it as saved, whatever the load decided.
		/// </summary>
		private void m_ctrlAllPrijaviFaktura_SelectOneOffAllFAkturi(object sender, SelectFromAllFakturiEventArgs arg)
		{
			string fakturaBroj = arg.Faktura;
			LoadirajVekePostoeckaFaktura(fakturaBroj);
			pnlAllFakturi.Visible = false;
			txtFakturaBroj.Enabled = false;
			if (m_lstGosti.Items.Count==0)
			{
				lblPressInsert.Visible = true;
			}
			else
			{
				lblPressInsert.Visible = false;
			}
			m_SnimenaFaktura = true;
		}
		private void m_ctrlAllPrijaviFaktura_EscapeFromFakturi(object sender,EscapeFromAllFakturiEventArgs arg)
		{
			pnlAllFakturi.Visible = false;
			txtFakturaBroj.Focus();
		}
		private void m_ctrlAllGosti_EscapeFromGosti(object sender,EscapeFromGostiEventArgs arg)
		{
			pnlAllGosti.Visible = false;
			txtFakturaGostin.Focus();
		}
		/// <summary>
		/// Fills the guest number and name from the chosen guest, then tabs on from the guest box.
		/// </summary>
		private void m_ctrlAllGosti_SelectOneofAllGosti(object sender,SelectFromAllGostiEventArgs arg)
		{
			CVratiGostin aVGostin = new CVratiGostin();
			CGostin aGostin = aVGostin.FindGostin(arg.GuestNumber.Trim());
			txtFakturaGostin.Text = aGostin.GuestID.Trim();
			lblFakturaGostinIme.Text = aGostin.Ime.Trim()+"  "+aGostin.Prezime.Trim();
			pnlAllGosti.Visible = false;
			m_ctrlAllGosti.Enabled=true;
			txtFakturaGostin.Focus();
			SendKeys.Send("\t");
		}
		private void ctraAllKom_MoveInAll(object sender, Accounting.MoveInAllKomintentiEventArgs arg)
		{
		
		}
		private void ctraAllKom_NewKomintent(object sender, Accounting.NewKomintentEventArgs arg)
		{
		
		}
		private void ctraAllKom_EscapeFromKomintenti(object sender, Accounting.EscapeFromKomintentiEventArgs arg)
		{
			pnlAllKomintenti.Visible = false;
			txtFakturaFirma.Focus();
		}
		/// <summary>
		/// Looks up the chosen firm by its code padded or cut to five characters, the firm box's
		/// maximum length, so "12" becomes "12" followed by three spaces. Only a found firm fills
		/// the box, but the list closes either way.
		/// </summary>
		private void ctraAllKom_SelectOneOffAllKomintenti(object sender, Accounting.SelectFromAllKomintentiEventArgs arg)
		{
			evveVio.Common.CVratiFirma aVratiFirma = new evveVio.Common.CVratiFirma();
			Accounting.CSuccesfullNajde aFirma = aVratiFirma.FindFirma((arg.Komintent.Trim()+"     ").Substring(0,5));
			if (aFirma.Najde)
			{
				txtFakturaFirma.Text = arg.Komintent.Trim();
				lblFakturaFirmaIme.Text = aFirma.Opis.Trim();
				txtFakturaFirma.Focus();
				SendKeys.Send("\t");
			}
			pnlAllKomintenti.Visible = false;
		}
		/// <summary>
		/// Uses the same two-character lookup as the payment text box. On a lookup failure, focus
		/// goes to that hidden box. A found code shows its description and tabs on.
		/// </summary>
		private void cmbBoxPlacanje_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbBoxPlacanje.Text != "")
			{
				evveVio.Common.CVratiNacinNaPlacanje aVratiNacPlak = new evveVio.Common.CVratiNacinNaPlacanje();
				Accounting.CSuccesfullNajde aNajdi = aVratiNacPlak.FindPlacanje((cmbBoxPlacanje.Text+"  ").Substring(0,2));
				if (!aNajdi.Successful)
				{
					System.Windows.Forms.MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messDBaseProblem"));
					txtNacinNaPlacanje.Focus();
				}
				else if (aNajdi.Najde)
				{
					lblNacinNaPlacanje.Text = aNajdi.Opis.Trim();
					SendKeys.Send("\t");
				}
			}
		}
		
		
		#endregion

		#region Componenets
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlPrijavaFaktura));
			this.m_grpRezNumber = new System.Windows.Forms.GroupBox();
			this.lblPrijavaBrojFix = new System.Windows.Forms.Label();
			this.lblPrijavaBroj = new System.Windows.Forms.Label();
			this.lblRezervacijaBrojFix = new System.Windows.Forms.Label();
			this.lblRezervacijaBroj = new System.Windows.Forms.Label();
			this.lblPrijavaDatum = new System.Windows.Forms.Label();
			this.lblDatumDeparture = new System.Windows.Forms.Label();
			this.lblCurrentDate = new System.Windows.Forms.Label();
			this.lblDeparture = new System.Windows.Forms.Label();
			this.lblDatumArrival = new System.Windows.Forms.Label();
			this.lblArrival = new System.Windows.Forms.Label();
			this.lblSobaBrojFix = new System.Windows.Forms.Label();
			this.lblSobaBroj = new System.Windows.Forms.Label();
			this.m_grpRezGeneral = new System.Windows.Forms.GroupBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
			this.btnIzbrisi = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.cmbBoxPlacanje = new System.Windows.Forms.ComboBox();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.lblNacinNaPlacanje = new System.Windows.Forms.Label();
			this.txtNacinNaPlacanje = new Accounting.txtControl();
			this.lblNacinNaPlacanjeFix = new System.Windows.Forms.Label();
			this.m_lstGosti = new System.Windows.Forms.ListView();
			this.colRedenBroj = new System.Windows.Forms.ColumnHeader();
			this.columnGostin = new System.Windows.Forms.ColumnHeader();
			this.colVidUsluga = new System.Windows.Forms.ColumnHeader();
			this.columnKolicina = new System.Windows.Forms.ColumnHeader();
			this.columnEdMerka = new System.Windows.Forms.ColumnHeader();
			this.colCenaPoLice = new System.Windows.Forms.ColumnHeader();
			this.colTarifa = new System.Windows.Forms.ColumnHeader();
			this.colDDvIznos = new System.Windows.Forms.ColumnHeader();
			this.columnIznosBezDDV = new System.Windows.Forms.ColumnHeader();
			this.columnCenaVkupno = new System.Windows.Forms.ColumnHeader();
			this.btnStavki = new System.Windows.Forms.Button();
			this.lblVkupnoCena = new System.Windows.Forms.Label();
			this.txtVkupnoCena = new Accounting.txtNumericControl();
			this.lblPressInsert = new System.Windows.Forms.Label();
			this.m_grpRezFaktura = new System.Windows.Forms.GroupBox();
			this.dropBtnGostin = new evveVio.Controls.DropDownButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.dropBtnKomitent = new evveVio.Controls.DropDownButton();
			this.btnNovGostin = new System.Windows.Forms.Button();
			this.btnNovKomitent = new System.Windows.Forms.Button();
			this.btnAllFakturi = new System.Windows.Forms.Button();
			this.txtDatumNaDDO = new Accounting.maskedtxtControl();
			this.lblDatuNaDDO = new System.Windows.Forms.Label();
			this.txtDatum = new Accounting.maskedtxtControl();
			this.lblDatum = new System.Windows.Forms.Label();
			this.txtFakturaBroj = new Accounting.txtControl();
			this.lblFakturaBrojFix = new System.Windows.Forms.Label();
			this.lblFakturaFirmaIme = new System.Windows.Forms.Label();
			this.txtFakturaFirma = new Accounting.txtControl();
			this.lblFakturaFirmaFix = new System.Windows.Forms.Label();
			this.txtFakturaGostin = new Accounting.txtControl();
			this.lblFakturaFizickoLiceFix = new System.Windows.Forms.Label();
			this.lblFakturaGostinIme = new System.Windows.Forms.Label();
			this.pnlAllFakturi = new System.Windows.Forms.Panel();
			this.pnlAllKomintenti = new System.Windows.Forms.Panel();
			this.pnlAllGosti = new System.Windows.Forms.Panel();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpRezNumber.SuspendLayout();
			this.m_grpRezGeneral.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.m_grpRezFaktura.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpRezNumber
			// 
			this.m_grpRezNumber.Controls.Add(this.lblPrijavaBrojFix);
			this.m_grpRezNumber.Controls.Add(this.lblPrijavaBroj);
			this.m_grpRezNumber.Controls.Add(this.lblRezervacijaBrojFix);
			this.m_grpRezNumber.Controls.Add(this.lblRezervacijaBroj);
			this.m_grpRezNumber.Controls.Add(this.lblPrijavaDatum);
			this.m_grpRezNumber.Controls.Add(this.lblDatumDeparture);
			this.m_grpRezNumber.Controls.Add(this.lblCurrentDate);
			this.m_grpRezNumber.Controls.Add(this.lblDeparture);
			this.m_grpRezNumber.Controls.Add(this.lblDatumArrival);
			this.m_grpRezNumber.Controls.Add(this.lblArrival);
			this.m_grpRezNumber.Controls.Add(this.lblSobaBrojFix);
			this.m_grpRezNumber.Controls.Add(this.lblSobaBroj);
			this.m_grpRezNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_grpRezNumber.Location = new System.Drawing.Point(3, 111);
			this.m_grpRezNumber.Name = "m_grpRezNumber";
			this.m_grpRezNumber.Size = new System.Drawing.Size(973, 71);
			this.m_grpRezNumber.TabIndex = 0;
			this.m_grpRezNumber.TabStop = false;
			this.m_grpRezNumber.Text = "Генералии";
			// 
			// lblPrijavaBrojFix
			// 
			this.lblPrijavaBrojFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPrijavaBrojFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPrijavaBrojFix.Location = new System.Drawing.Point(6, 16);
			this.lblPrijavaBrojFix.Name = "lblPrijavaBrojFix";
			this.lblPrijavaBrojFix.Size = new System.Drawing.Size(167, 23);
			this.lblPrijavaBrojFix.TabIndex = 73;
			this.lblPrijavaBrojFix.Text = "Пријава број:";
			this.lblPrijavaBrojFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrijavaBroj
			// 
			this.lblPrijavaBroj.BackColor = System.Drawing.SystemColors.Control;
			this.lblPrijavaBroj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPrijavaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPrijavaBroj.Location = new System.Drawing.Point(179, 16);
			this.lblPrijavaBroj.Name = "lblPrijavaBroj";
			this.lblPrijavaBroj.Size = new System.Drawing.Size(187, 23);
			this.lblPrijavaBroj.TabIndex = 65;
			this.lblPrijavaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRezervacijaBrojFix
			// 
			this.lblRezervacijaBrojFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblRezervacijaBrojFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblRezervacijaBrojFix.Location = new System.Drawing.Point(6, 42);
			this.lblRezervacijaBrojFix.Name = "lblRezervacijaBrojFix";
			this.lblRezervacijaBrojFix.Size = new System.Drawing.Size(167, 23);
			this.lblRezervacijaBrojFix.TabIndex = 63;
			this.lblRezervacijaBrojFix.Text = "Резервација број:";
			this.lblRezervacijaBrojFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRezervacijaBroj
			// 
			this.lblRezervacijaBroj.BackColor = System.Drawing.SystemColors.Control;
			this.lblRezervacijaBroj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRezervacijaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblRezervacijaBroj.Location = new System.Drawing.Point(179, 42);
			this.lblRezervacijaBroj.Name = "lblRezervacijaBroj";
			this.lblRezervacijaBroj.Size = new System.Drawing.Size(187, 23);
			this.lblRezervacijaBroj.TabIndex = 60;
			this.lblRezervacijaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrijavaDatum
			// 
			this.lblPrijavaDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPrijavaDatum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPrijavaDatum.Location = new System.Drawing.Point(566, 17);
			this.lblPrijavaDatum.Name = "lblPrijavaDatum";
			this.lblPrijavaDatum.Size = new System.Drawing.Size(100, 23);
			this.lblPrijavaDatum.TabIndex = 71;
			this.lblPrijavaDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDatumDeparture
			// 
			this.lblDatumDeparture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDatumDeparture.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDatumDeparture.Location = new System.Drawing.Point(874, 43);
			this.lblDatumDeparture.Name = "lblDatumDeparture";
			this.lblDatumDeparture.Size = new System.Drawing.Size(90, 22);
			this.lblDatumDeparture.TabIndex = 68;
			this.lblDatumDeparture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCurrentDate
			// 
			this.lblCurrentDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblCurrentDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCurrentDate.Location = new System.Drawing.Point(481, 17);
			this.lblCurrentDate.Name = "lblCurrentDate";
			this.lblCurrentDate.Size = new System.Drawing.Size(79, 23);
			this.lblCurrentDate.TabIndex = 57;
			this.lblCurrentDate.Text = "Датум:";
			this.lblCurrentDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDeparture
			// 
			this.lblDeparture.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblDeparture.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDeparture.Location = new System.Drawing.Point(772, 42);
			this.lblDeparture.Name = "lblDeparture";
			this.lblDeparture.Size = new System.Drawing.Size(96, 23);
			this.lblDeparture.TabIndex = 62;
			this.lblDeparture.Text = "До датум:";
			this.lblDeparture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDatumArrival
			// 
			this.lblDatumArrival.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDatumArrival.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDatumArrival.Location = new System.Drawing.Point(874, 17);
			this.lblDatumArrival.Name = "lblDatumArrival";
			this.lblDatumArrival.Size = new System.Drawing.Size(90, 22);
			this.lblDatumArrival.TabIndex = 67;
			this.lblDatumArrival.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblArrival
			// 
			this.lblArrival.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblArrival.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblArrival.Location = new System.Drawing.Point(767, 16);
			this.lblArrival.Name = "lblArrival";
			this.lblArrival.Size = new System.Drawing.Size(101, 23);
			this.lblArrival.TabIndex = 60;
			this.lblArrival.Text = "Од датум:";
			this.lblArrival.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSobaBrojFix
			// 
			this.lblSobaBrojFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSobaBrojFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSobaBrojFix.Location = new System.Drawing.Point(459, 42);
			this.lblSobaBrojFix.Name = "lblSobaBrojFix";
			this.lblSobaBrojFix.Size = new System.Drawing.Size(105, 23);
			this.lblSobaBrojFix.TabIndex = 52;
			this.lblSobaBrojFix.Text = "Број соба:";
			this.lblSobaBrojFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSobaBroj
			// 
			this.lblSobaBroj.BackColor = System.Drawing.SystemColors.Control;
			this.lblSobaBroj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSobaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblSobaBroj.Location = new System.Drawing.Point(566, 42);
			this.lblSobaBroj.Name = "lblSobaBroj";
			this.lblSobaBroj.Size = new System.Drawing.Size(100, 23);
			this.lblSobaBroj.TabIndex = 66;
			this.lblSobaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_grpRezGeneral
			// 
			this.m_grpRezGeneral.Controls.Add(this.pnlButtons);
			this.m_grpRezGeneral.Controls.Add(this.cmbBoxPlacanje);
			this.m_grpRezGeneral.Controls.Add(this.btnIzmeni);
			this.m_grpRezGeneral.Controls.Add(this.lblNacinNaPlacanje);
			this.m_grpRezGeneral.Controls.Add(this.txtNacinNaPlacanje);
			this.m_grpRezGeneral.Controls.Add(this.lblNacinNaPlacanjeFix);
			this.m_grpRezGeneral.Controls.Add(this.m_lstGosti);
			this.m_grpRezGeneral.Controls.Add(this.btnStavki);
			this.m_grpRezGeneral.Controls.Add(this.lblVkupnoCena);
			this.m_grpRezGeneral.Controls.Add(this.txtVkupnoCena);
			this.m_grpRezGeneral.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_grpRezGeneral.Location = new System.Drawing.Point(3, 185);
			this.m_grpRezGeneral.Name = "m_grpRezGeneral";
			this.m_grpRezGeneral.Size = new System.Drawing.Size(973, 272);
			this.m_grpRezGeneral.TabIndex = 2;
			this.m_grpRezGeneral.TabStop = false;
			this.m_grpRezGeneral.Text = "Услуги";
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
			this.pnlButtons.Controls.Add(this.btnIzbrisi);
			this.pnlButtons.Controls.Add(this.btnDodaj);
			this.pnlButtons.Location = new System.Drawing.Point(6, 214);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(963, 23);
			this.pnlButtons.TabIndex = 90;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(843, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// btnIzbrisi
			// 
			this.btnIzbrisi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnIzbrisi.Location = new System.Drawing.Point(774, 0);
			this.btnIzbrisi.Name = "btnIzbrisi";
			this.btnIzbrisi.Size = new System.Drawing.Size(68, 20);
			this.btnIzbrisi.TabIndex = 88;
			this.btnIzbrisi.TabStop = false;
			this.btnIzbrisi.Text = "Избриши";
			this.btnIzbrisi.UseVisualStyleBackColor = true;
			this.btnIzbrisi.Click += new System.EventHandler(this.btnIzbrisi_Click);
			// 
			// btnDodaj
			// 
			this.btnDodaj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnDodaj.Location = new System.Drawing.Point(704, 0);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(68, 20);
			this.btnDodaj.TabIndex = 86;
			this.btnDodaj.TabStop = false;
			this.btnDodaj.Text = "Нова";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			// 
			// cmbBoxPlacanje
			// 
			this.cmbBoxPlacanje.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cmbBoxPlacanje.FormattingEnabled = true;
			this.cmbBoxPlacanje.Location = new System.Drawing.Point(179, 14);
			this.cmbBoxPlacanje.Name = "cmbBoxPlacanje";
			this.cmbBoxPlacanje.Size = new System.Drawing.Size(60, 21);
			this.cmbBoxPlacanje.TabIndex = 89;
			this.cmbBoxPlacanje.TabStop = false;
			this.cmbBoxPlacanje.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPlacanje_SelectedIndexChanged);
			// 
			// btnIzmeni
			// 
			this.btnIzmeni.Location = new System.Drawing.Point(6, 242);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 87;
			this.btnIzmeni.TabStop = false;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Visible = false;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			// 
			// lblNacinNaPlacanje
			// 
			this.lblNacinNaPlacanje.BackColor = System.Drawing.SystemColors.Control;
			this.lblNacinNaPlacanje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNacinNaPlacanje.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblNacinNaPlacanje.Location = new System.Drawing.Point(245, 14);
			this.lblNacinNaPlacanje.Name = "lblNacinNaPlacanje";
			this.lblNacinNaPlacanje.Size = new System.Drawing.Size(139, 23);
			this.lblNacinNaPlacanje.TabIndex = 84;
			this.lblNacinNaPlacanje.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNacinNaPlacanje
			// 
			this.txtNacinNaPlacanje.BackColor = System.Drawing.Color.White;
			this.txtNacinNaPlacanje.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNacinNaPlacanje.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtNacinNaPlacanje.Location = new System.Drawing.Point(672, 14);
			this.txtNacinNaPlacanje.MaxLength = 2;
			this.txtNacinNaPlacanje.Name = "txtNacinNaPlacanje";
			this.txtNacinNaPlacanje.Size = new System.Drawing.Size(130, 23);
			this.txtNacinNaPlacanje.TabIndex = 65;
			this.txtNacinNaPlacanje.Visible = false;
			this.txtNacinNaPlacanje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNacinNaPlacanje_KeyPress);
			// 
			// lblNacinNaPlacanjeFix
			// 
			this.lblNacinNaPlacanjeFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblNacinNaPlacanjeFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblNacinNaPlacanjeFix.Location = new System.Drawing.Point(13, 14);
			this.lblNacinNaPlacanjeFix.Name = "lblNacinNaPlacanjeFix";
			this.lblNacinNaPlacanjeFix.Size = new System.Drawing.Size(160, 23);
			this.lblNacinNaPlacanjeFix.TabIndex = 85;
			this.lblNacinNaPlacanjeFix.Text = "Начин на плаќање :";
			this.lblNacinNaPlacanjeFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_lstGosti
			// 
			this.m_lstGosti.BackColor = System.Drawing.Color.Yellow;
			this.m_lstGosti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.colRedenBroj,
																						 this.columnGostin,
																						 this.colVidUsluga,
																						 this.columnKolicina,
																						 this.columnEdMerka,
																						 this.colCenaPoLice,
																						 this.colTarifa,
																						 this.colDDvIznos,
																						 this.columnIznosBezDDV,
																						 this.columnCenaVkupno});
			this.m_lstGosti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_lstGosti.FullRowSelect = true;
			this.m_lstGosti.GridLines = true;
			this.m_lstGosti.Location = new System.Drawing.Point(6, 40);
			this.m_lstGosti.MultiSelect = false;
			this.m_lstGosti.Name = "m_lstGosti";
			this.m_lstGosti.Size = new System.Drawing.Size(962, 173);
			this.m_lstGosti.TabIndex = 81;
			this.m_lstGosti.UseCompatibleStateImageBehavior = false;
			this.m_lstGosti.View = System.Windows.Forms.View.Details;
			this.m_lstGosti.DoubleClick += new System.EventHandler(this.m_lstGosti_DoubleClick);
			this.m_lstGosti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lstGosti_KeyDown);
			this.m_lstGosti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_lstGosti_KeyPress);
			// 
			// colRedenBroj
			// 
			this.colRedenBroj.Text = "РБ";
			this.colRedenBroj.Width = 35;
			// 
			// columnGostin
			// 
			this.columnGostin.Text = "Гостин";
			this.columnGostin.Width = 160;
			// 
			// colVidUsluga
			// 
			this.colVidUsluga.Text = "Вид на услуга";
			this.colVidUsluga.Width = 160;
			// 
			// columnKolicina
			// 
			this.columnKolicina.Text = "Количина";
			this.columnKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnKolicina.Width = 80;
			// 
			// columnEdMerka
			// 
			this.columnEdMerka.Text = "ЕМ";
			this.columnEdMerka.Width = 35;
			// 
			// colCenaPoLice
			// 
			this.colCenaPoLice.Text = "Цена / ден";
			this.colCenaPoLice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colCenaPoLice.Width = 90;
			// 
			// colTarifa
			// 
			this.colTarifa.Text = "Тарифа";
			this.colTarifa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colTarifa.Width = 70;
			// 
			// colDDvIznos
			// 
			this.colDDvIznos.Text = "ДДВ износ";
			this.colDDvIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colDDvIznos.Width = 90;
			// 
			// columnIznosBezDDV
			// 
			this.columnIznosBezDDV.Text = "Износ без ДДВ ";
			this.columnIznosBezDDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnIznosBezDDV.Width = 125;
			// 
			// columnCenaVkupno
			// 
			this.columnCenaVkupno.Text = "Вкупно";
			this.columnCenaVkupno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnCenaVkupno.Width = 85;
			// 
			// btnStavki
			// 
			this.btnStavki.Location = new System.Drawing.Point(888, 11);
			this.btnStavki.Name = "btnStavki";
			this.btnStavki.Size = new System.Drawing.Size(76, 23);
			this.btnStavki.TabIndex = 69;
			this.btnStavki.Text = "Услуги";
			this.btnStavki.UseVisualStyleBackColor = true;
			this.btnStavki.Visible = false;
			this.btnStavki.Click += new System.EventHandler(this.btnStavki_Click);
			this.btnStavki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnStavki_KeyPress);
			// 
			// lblVkupnoCena
			// 
			this.lblVkupnoCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblVkupnoCena.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblVkupnoCena.Location = new System.Drawing.Point(770, 242);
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
			this.txtVkupnoCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtVkupnoCena.ForeColor = System.Drawing.Color.Red;
			this.txtVkupnoCena.Location = new System.Drawing.Point(839, 242);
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
			this.txtVkupnoCena.Size = new System.Drawing.Size(129, 23);
			this.txtVkupnoCena.TabIndex = 70;
			this.txtVkupnoCena.TabStop = false;
			this.txtVkupnoCena.Text = "0.00";
			this.txtVkupnoCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVkupnoCena.ZeroIsValid = true;
			this.txtVkupnoCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVkupnoCena_KeyPress);
			// 
			// lblPressInsert
			// 
			this.lblPressInsert.BackColor = System.Drawing.Color.Yellow;
			this.lblPressInsert.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblPressInsert.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblPressInsert.Location = new System.Drawing.Point(13, 61);
			this.lblPressInsert.Name = "lblPressInsert";
			this.lblPressInsert.Size = new System.Drawing.Size(951, 15);
			this.lblPressInsert.TabIndex = 82;
			this.lblPressInsert.Text = "<Insert> за нова услуга";
			this.lblPressInsert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPressInsert.Visible = false;
			// 
			// m_grpRezFaktura
			// 
			this.m_grpRezFaktura.Controls.Add(this.dropBtnGostin);
			this.m_grpRezFaktura.Controls.Add(this.dropBtnKomitent);
			this.m_grpRezFaktura.Controls.Add(this.btnNovGostin);
			this.m_grpRezFaktura.Controls.Add(this.btnNovKomitent);
			this.m_grpRezFaktura.Controls.Add(this.btnAllFakturi);
			this.m_grpRezFaktura.Controls.Add(this.txtDatumNaDDO);
			this.m_grpRezFaktura.Controls.Add(this.lblDatuNaDDO);
			this.m_grpRezFaktura.Controls.Add(this.txtDatum);
			this.m_grpRezFaktura.Controls.Add(this.lblDatum);
			this.m_grpRezFaktura.Controls.Add(this.txtFakturaBroj);
			this.m_grpRezFaktura.Controls.Add(this.lblFakturaBrojFix);
			this.m_grpRezFaktura.Controls.Add(this.lblFakturaFirmaIme);
			this.m_grpRezFaktura.Controls.Add(this.txtFakturaFirma);
			this.m_grpRezFaktura.Controls.Add(this.lblFakturaFirmaFix);
			this.m_grpRezFaktura.Controls.Add(this.txtFakturaGostin);
			this.m_grpRezFaktura.Controls.Add(this.lblFakturaFizickoLiceFix);
			this.m_grpRezFaktura.Controls.Add(this.lblFakturaGostinIme);
			this.m_grpRezFaktura.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.m_grpRezFaktura.Location = new System.Drawing.Point(3, -1);
			this.m_grpRezFaktura.Name = "m_grpRezFaktura";
			this.m_grpRezFaktura.Size = new System.Drawing.Size(973, 106);
			this.m_grpRezFaktura.TabIndex = 1;
			this.m_grpRezFaktura.TabStop = false;
			this.m_grpRezFaktura.Text = "Наплата";
			// 
			// dropBtnGostin
			// 
			this.dropBtnGostin.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnGostin.Image")));
			this.dropBtnGostin.ImageIndex = 0;
			this.dropBtnGostin.ImageList = this.imageListIcons;
			this.dropBtnGostin.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnGostin.Location = new System.Drawing.Point(362, 67);
			this.dropBtnGostin.Name = "dropBtnGostin";
			this.dropBtnGostin.Size = new System.Drawing.Size(36, 23);
			this.dropBtnGostin.TabIndex = 78;
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
			// 
			// dropBtnKomitent
			// 
			this.dropBtnKomitent.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnKomitent.Image")));
			this.dropBtnKomitent.ImageIndex = 0;
			this.dropBtnKomitent.ImageList = this.imageListIcons;
			this.dropBtnKomitent.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnKomitent.Location = new System.Drawing.Point(362, 41);
			this.dropBtnKomitent.Name = "dropBtnKomitent";
			this.dropBtnKomitent.Size = new System.Drawing.Size(36, 23);
			this.dropBtnKomitent.TabIndex = 77;
			// 
			// btnNovGostin
			// 
			this.btnNovGostin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnNovGostin.Location = new System.Drawing.Point(400, 67);
			this.btnNovGostin.Name = "btnNovGostin";
			this.btnNovGostin.Size = new System.Drawing.Size(36, 23);
			this.btnNovGostin.TabIndex = 76;
			this.btnNovGostin.TabStop = false;
			this.btnNovGostin.Text = "нов";
			this.btnNovGostin.UseVisualStyleBackColor = true;
			this.btnNovGostin.Click += new System.EventHandler(this.btnNovGostin_Click);
			// 
			// btnNovKomitent
			// 
			this.btnNovKomitent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnNovKomitent.Location = new System.Drawing.Point(400, 41);
			this.btnNovKomitent.Name = "btnNovKomitent";
			this.btnNovKomitent.Size = new System.Drawing.Size(36, 23);
			this.btnNovKomitent.TabIndex = 75;
			this.btnNovKomitent.TabStop = false;
			this.btnNovKomitent.Text = "нов";
			this.btnNovKomitent.UseVisualStyleBackColor = true;
			this.btnNovKomitent.Click += new System.EventHandler(this.btnNovKomitent_Click);
			// 
			// btnAllFakturi
			// 
			this.btnAllFakturi.Location = new System.Drawing.Point(362, 14);
			this.btnAllFakturi.Name = "btnAllFakturi";
			this.btnAllFakturi.Size = new System.Drawing.Size(36, 23);
			this.btnAllFakturi.TabIndex = 74;
			this.btnAllFakturi.TabStop = false;
			this.btnAllFakturi.Text = "...";
			this.btnAllFakturi.UseVisualStyleBackColor = true;
			this.btnAllFakturi.Click += new System.EventHandler(this.btnAllFakturi_Click);
			// 
			// txtDatumNaDDO
			// 
			this.txtDatumNaDDO.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDatumNaDDO.Location = new System.Drawing.Point(874, 68);
			this.txtDatumNaDDO.Mask = "00.00.0000";
			this.txtDatumNaDDO.Name = "txtDatumNaDDO";
			this.txtDatumNaDDO.Size = new System.Drawing.Size(90, 22);
			this.txtDatumNaDDO.TabIndex = 64;
			this.txtDatumNaDDO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDatumNaDDO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDatumNaDDO_KeyPress);
			// 
			// lblDatuNaDDO
			// 
			this.lblDatuNaDDO.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblDatuNaDDO.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDatuNaDDO.Location = new System.Drawing.Point(749, 67);
			this.lblDatuNaDDO.Name = "lblDatuNaDDO";
			this.lblDatuNaDDO.Size = new System.Drawing.Size(119, 23);
			this.lblDatuNaDDO.TabIndex = 73;
			this.lblDatuNaDDO.Text = "Датум на ДДО:";
			this.lblDatuNaDDO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDatum
			// 
			this.txtDatum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDatum.Location = new System.Drawing.Point(874, 42);
			this.txtDatum.Mask = "00.00.0000";
			this.txtDatum.Name = "txtDatum";
			this.txtDatum.Size = new System.Drawing.Size(90, 22);
			this.txtDatum.TabIndex = 63;
			this.txtDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDatum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDatum_KeyPress);
			// 
			// lblDatum
			// 
			this.lblDatum.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblDatum.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDatum.Location = new System.Drawing.Point(794, 41);
			this.lblDatum.Name = "lblDatum";
			this.lblDatum.Size = new System.Drawing.Size(74, 23);
			this.lblDatum.TabIndex = 71;
			this.lblDatum.Text = "Датум:";
			this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFakturaBroj
			// 
			this.txtFakturaBroj.BackColor = System.Drawing.Color.White;
			this.txtFakturaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtFakturaBroj.Location = new System.Drawing.Point(231, 14);
			this.txtFakturaBroj.MaxLength = 15;
			this.txtFakturaBroj.Name = "txtFakturaBroj";
			this.txtFakturaBroj.Size = new System.Drawing.Size(130, 23);
			this.txtFakturaBroj.TabIndex = 60;
			this.txtFakturaBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFakturaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFakturaBroj_KeyPress);
			this.txtFakturaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFakturaBroj_KeyDown);
			// 
			// lblFakturaBrojFix
			// 
			this.lblFakturaBrojFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFakturaBrojFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFakturaBrojFix.Location = new System.Drawing.Point(26, 14);
			this.lblFakturaBrojFix.Name = "lblFakturaBrojFix";
			this.lblFakturaBrojFix.Size = new System.Drawing.Size(204, 23);
			this.lblFakturaBrojFix.TabIndex = 70;
			this.lblFakturaBrojFix.Text = "Број :";
			this.lblFakturaBrojFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFakturaFirmaIme
			// 
			this.lblFakturaFirmaIme.BackColor = System.Drawing.SystemColors.Control;
			this.lblFakturaFirmaIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFakturaFirmaIme.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblFakturaFirmaIme.Location = new System.Drawing.Point(438, 41);
			this.lblFakturaFirmaIme.Name = "lblFakturaFirmaIme";
			this.lblFakturaFirmaIme.Size = new System.Drawing.Size(307, 23);
			this.lblFakturaFirmaIme.TabIndex = 63;
			this.lblFakturaFirmaIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFakturaFirma
			// 
			this.txtFakturaFirma.BackColor = System.Drawing.Color.White;
			this.txtFakturaFirma.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtFakturaFirma.Location = new System.Drawing.Point(231, 41);
			this.txtFakturaFirma.MaxLength = 5;
			this.txtFakturaFirma.Name = "txtFakturaFirma";
			this.txtFakturaFirma.Size = new System.Drawing.Size(130, 23);
			this.txtFakturaFirma.TabIndex = 61;
			this.txtFakturaFirma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFakturaFirma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFakturaFirma_KeyPress);
			this.txtFakturaFirma.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFakturaFirma_KeyDown);
			// 
			// lblFakturaFirmaFix
			// 
			this.lblFakturaFirmaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFakturaFirmaFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFakturaFirmaFix.Location = new System.Drawing.Point(9, 41);
			this.lblFakturaFirmaFix.Name = "lblFakturaFirmaFix";
			this.lblFakturaFirmaFix.Size = new System.Drawing.Size(221, 23);
			this.lblFakturaFirmaFix.TabIndex = 68;
			this.lblFakturaFirmaFix.Text = "Наплата на правно лице :";
			this.lblFakturaFirmaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFakturaGostin
			// 
			this.txtFakturaGostin.BackColor = System.Drawing.Color.White;
			this.txtFakturaGostin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtFakturaGostin.Location = new System.Drawing.Point(231, 67);
			this.txtFakturaGostin.MaxLength = 15;
			this.txtFakturaGostin.Name = "txtFakturaGostin";
			this.txtFakturaGostin.Size = new System.Drawing.Size(130, 23);
			this.txtFakturaGostin.TabIndex = 62;
			this.txtFakturaGostin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFakturaGostin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFakturaGostin_KeyPress);
			this.txtFakturaGostin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFakturaGostin_KeyDown);
			// 
			// lblFakturaFizickoLiceFix
			// 
			this.lblFakturaFizickoLiceFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFakturaFizickoLiceFix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFakturaFizickoLiceFix.Location = new System.Drawing.Point(6, 67);
			this.lblFakturaFizickoLiceFix.Name = "lblFakturaFizickoLiceFix";
			this.lblFakturaFizickoLiceFix.Size = new System.Drawing.Size(224, 23);
			this.lblFakturaFizickoLiceFix.TabIndex = 55;
			this.lblFakturaFizickoLiceFix.Text = "Наплата на физичко лице :";
			this.lblFakturaFizickoLiceFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFakturaGostinIme
			// 
			this.lblFakturaGostinIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFakturaGostinIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFakturaGostinIme.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFakturaGostinIme.Location = new System.Drawing.Point(438, 67);
			this.lblFakturaGostinIme.Name = "lblFakturaGostinIme";
			this.lblFakturaGostinIme.Size = new System.Drawing.Size(307, 23);
			this.lblFakturaGostinIme.TabIndex = 54;
			this.lblFakturaGostinIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlAllFakturi
			// 
			this.pnlAllFakturi.Location = new System.Drawing.Point(230, 13);
			this.pnlAllFakturi.Name = "pnlAllFakturi";
			this.pnlAllFakturi.Size = new System.Drawing.Size(742, 438);
			this.pnlAllFakturi.TabIndex = 74;
			this.pnlAllFakturi.Visible = false;
			// 
			// pnlAllKomintenti
			// 
			this.pnlAllKomintenti.Location = new System.Drawing.Point(230, 13);
			this.pnlAllKomintenti.Name = "pnlAllKomintenti";
			this.pnlAllKomintenti.Size = new System.Drawing.Size(420, 438);
			this.pnlAllKomintenti.TabIndex = 75;
			this.pnlAllKomintenti.Visible = false;
			// 
			// pnlAllGosti
			// 
			this.pnlAllGosti.Location = new System.Drawing.Point(230, 13);
			this.pnlAllGosti.Name = "pnlAllGosti";
			this.pnlAllGosti.Size = new System.Drawing.Size(742, 438);
			this.pnlAllGosti.TabIndex = 75;
			this.pnlAllGosti.Visible = false;
			// 
			// btnIzlez
			// 
			this.btnIzlez.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnIzlez.Location = new System.Drawing.Point(901, 463);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 76;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlPrijavaFaktura
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlAllFakturi);
			this.Controls.Add(this.pnlAllGosti);
			this.Controls.Add(this.pnlAllKomintenti);
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.m_grpRezFaktura);
			this.Controls.Add(this.m_grpRezGeneral);
			this.Controls.Add(this.m_grpRezNumber);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlPrijavaFaktura";
			this.Size = new System.Drawing.Size(982, 494);
			this.m_grpRezNumber.ResumeLayout(false);
			this.m_grpRezGeneral.ResumeLayout(false);
			this.m_grpRezGeneral.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.m_grpRezFaktura.ResumeLayout(false);
			this.m_grpRezFaktura.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion 
		#endregion
	}
}
