/*
 * Lets a user create, look up and edit one product record at a time: its code, barcode, name, unit
 * of measure, tariff, sale price and three D/N flags. Field values flow from the text boxes into
 * m_Proizvod through ControlToObject just before Save, and back into the boxes through the
 * ObjectToControl overloads whenever a product is loaded or the form is reset by New. Three hidden
 * overlay panels host list controls for products, units and tariffs; Enter on an empty field, the
 * drop-down menus or Down on the code box show them, and the lists' select and escape events hide
 * them again and move focus on. Keyboard flow is built on Enter (char 13), which usually tabs
 * forward through SendKeys, and Escape (char 27), which usually resets the form. The parent is
 * told to close the panel through CloseFrm and receives key hints for its status bar through
 * onStatusBarInformacija.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using evveVio.Tarifi;
using Accounting;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using evveVio.Base;
using static ZalmeDor.IServices.MultiLang;



namespace Accounting
{
    public partial class pnlProizvod : UserControl
    {
        /// <summary>
        /// The product being created or edited. Loading a product from a lookup fills only the
        /// controls; its values reach this object through ControlToObject when Save runs.
        /// </summary>
        private IProizvod m_Proizvod;
        private CColEdmerka m_collEdMerka;
        /// <summary>
        /// Last unit of measure found by a lookup; its name is shown in lblEdmerkaIme.
        /// </summary>
        private CEdmerka m_EM;
        private ctrlAlledMerki m_ctrlAllEdMerki;
        private CColTarifa m_collTarifa;
        /// <summary>
        /// Last tariff found by a lookup; its percent is shown in lblTarifaProcent.
        /// </summary>
        private CTarifa m_TA;
        /// <summary>
        /// Product collection shared with ctrAllProizvod. Initialize reloads it, and
        /// FindProizvodPoSifra or FindProizvodPoIme is called on it before the list is bound, so
        /// the list shows whatever state those calls leave behind.
        /// </summary>
        private CCollProizvod colProizvod;
        private ctrlAllTarifi m_ctrlAllTarifi;
        private ContextMenu contextMenuProizvod;
        /// <summary>
        /// Menu item arrays are kept as fields next to the context menus built from them.
        /// </summary>
        private MenuItem[] menuItemProizvod;
        private ContextMenu contextMenuEdMerka;
        private ContextMenu contextMenuTarifa;
        private MenuItem[] menuItemEdMerka;
        private MenuItem[] menuItemTarifa;
        /// <summary>
        /// Backing delegates for the two public events below.
        /// </summary>
        private CloseFrmeventHandler m_frmeventHandler;
        private StatusBarProInfEventHandler m_statusBarProInf;

        public event CloseFrmeventHandler CloseFrm
        {
            // Synchronized makes add and remove lock on this instance, so two threads subscribing
            // at once cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_frmeventHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_frmeventHandler -= value; }
        }

        public event StatusBarProInfEventHandler onStatusBarInformacija
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_statusBarProInf += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_statusBarProInf -= value; }
        }

        /// <summary>
        /// Default number of decimals for the price. ConfigStatus may replace it before the
        /// constructor hands it to the price box.
        /// </summary>
        private int m_cenaDecMesta = 2; //defaultna decimalna preciznost za cena
        public pnlProizvod()
        {
            // Must run first, because every following step touches controls that it creates.
            InitializeComponent();
             // Runs before the scale is copied, so a configured value of 3 gives the price box
             // three decimals both while focused and after leaving it; with no config entry it
             // stays at 2.
             ConfigStatus();
             txtProdCena.NumericScaleOnFocus = m_cenaDecMesta;
             txtProdCena.NumericScaleOnLostFocus = m_cenaDecMesta;
            m_EM = new CEdmerka();
            colProizvod = new CCollProizvod();
            colProizvod.Initialize();
            m_Proizvod = new CProizvod();
            // The designer leaves this group box disabled; it is enabled here so the fields can be
            // typed into at once.
            m_grpFirmaProperties.Enabled = true;
            txtProizvodSifra.Focus();
            m_collEdMerka = new CColEdmerka();
            m_ctrlAllEdMerki = new ctrlAlledMerki();
            // The unit list stays hidden until PregledAllEdMerki shows it.
            pnlAddAllEdMerki.Visible = false;
            pnlAddAllEdMerki.Controls.Add(m_ctrlAllEdMerki);
            m_ctrlAllEdMerki.SelectOneofAllEdMerki += new SelectFromAllEdMerkiEventHandler(m_ctrlAllEdMerki_SelectOneofAllEdMerki);
            m_ctrlAllEdMerki.MoveInAll += new MoveInAllEdMerkiEventHandler(m_ctrlAllEdMerki_MoveInAll);
            m_ctrlAllEdMerki.NewEdMerka += new NewEdMerkaEventHandler(m_ctrlAllEdMerki_NewEdMerka);
            m_ctrlAllEdMerki.EscapeFromMerki += new EscapeFromEdMerkiEventHandler(m_ctrlAllEdMerki_EscapeFromMerki);
            m_collTarifa = new CColTarifa();
            m_ctrlAllTarifi = new ctrlAllTarifi();
            // The tariff list stays hidden until PregledAllTarifi shows it.
            pnlAddAllTarifi.Visible = false;
            pnlAddAllTarifi.Controls.Add(m_ctrlAllTarifi);
            m_ctrlAllTarifi.MoveInAll += new MoveInAllTarifiEventHandler(m_ctrlAllTarifi_MoveInAll);
            m_ctrlAllTarifi.SelectOneofAllTarifi += new SelectFromAllTarifiEventHandler(m_ctrlAllTarifi_SelectOneofAllTarifi);
            m_ctrlAllTarifi.NewTarifi += new NewTarifiEventHandler(m_ctrlAllTarifi_NewTarifi);
            m_ctrlAllTarifi.EscapeFromTarifi += new EscapeFromTarifiEventHandler(m_ctrlAllTarifi_EscapeFromTarifi);
            // The product list is bound to colProizvod and sized to fill pnlAddCtrl's 450 by 270
            // area, which overlays the right side of the form when it is shown.
            ctrAllProizvod = new ctrlAllProizvodi();
            ctrAllProizvod.Initialize(colProizvod);
            ctrAllProizvod.SelectOneOffAllProizvodi += new SelectFromAllProizvodiEventHandler(ctrAllProizvod_SelectOneOffAllProizvodi);
            ctrAllProizvod.EscapeFromProizvodi += new EscapeFromProizvodiEventHandler(ctrAllProizvod_EscapeFromProizvodi);
            ctrAllProizvod.NewProizvod += new NewProizvodEventHandler(ctrAllProizvod_NewProizvod);
            ctrAllProizvod.lstViewAllProizvodi.Size = new Size(440, 261);
            ctrAllProizvod.Size = new Size(450, 270);
            pnlAddCtrl.Visible = false;
            pnlAddCtrl.Controls.Add(ctrAllProizvod);
            // The drop-down menus are built after the lookup controls exist, since their items
            // open those controls.
            ButtonSearchPoFilterProizvod();
            ButtonSearchPoFilterEdmerka();
            ButtonSearchPoFilterTarifa();
            // New needs m_Proizvod and the collections created above, so it comes after them.
            New();
            // Replaces the fixed captions from the designer with texts from Lang.
            LoadControlLanguage();

            // Focus events are wired here in code to push key hints to the status bar.
            txtAvtKolicina.GotFocus += new EventHandler(txtAvtKolicina_GotFocus);
            txtAvtKolicina.LostFocus += new EventHandler(txtAvtKolicina_LostFocus);
            txtProizvodSifra.GotFocus += new EventHandler(txtProizvodSifra_GotFocus);
            txtProizvodSifra.LostFocus += new EventHandler(txtProizvodSifra_LostFocus);
        }


        #region MENU
        /// <summary>
        /// Builds a three-item menu for the product drop-down button: item 0 opens the full list,
        /// item 1 runs the code lookup and item 2 filters by name. Any exception is only shown in a
        /// message box, so construction goes on without the menu.
        /// </summary>
        private void ButtonSearchPoFilterProizvod()
        {//Create the menuitems
            try
            {
                this.menuItemProizvod = new MenuItem[3];
                this.menuItemProizvod[0] = new MenuItem();
                menuItemProizvod[0].Click += new System.EventHandler(this.menuProizvod0_Click);
                this.menuItemProizvod[1] = new System.Windows.Forms.MenuItem();
                this.menuItemProizvod[1].Click += new System.EventHandler(this.menuProizvod1_Click);
                this.menuItemProizvod[2] = new System.Windows.Forms.MenuItem();
                this.menuItemProizvod[2].Click += new System.EventHandler(this.menuProizvod2_Click);
                this.menuItemProizvod[0].Text = Lang.GetString("dropSite");
                this.menuItemProizvod[1].Text = Lang.GetString("dropPoSifr");
                this.menuItemProizvod[2].Text = Lang.GetString("dropPoIme");
                // Create the ButtonContextMenu and add the MenuItems to it

                this.contextMenuProizvod = new System.Windows.Forms.ContextMenu(menuItemProizvod);

                this.dropBtnProizvod.ContextMenu = contextMenuProizvod;
                this.dropBtnProizvod.ImageIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void menuProizvod0_Click(object sender, System.EventArgs e)
        {
            PregledAllProizvodi();
        }
        /// <summary>
        /// Repeats the Enter logic of the code box. Trace: code "A1" that exists is loaded and
        /// edited; "A" with no exact match but a partial one opens the filtered list; a code
        /// matching nothing just tabs on, keeping the code for a new product. An empty box only
        /// gets focus back.
        /// </summary>
        private void menuProizvod1_Click(object sender, System.EventArgs e)
        {
            if (txtProizvodSifra.Text != "")
            {
                // The collection is initialized again first, so the exact lookup runs on a fresh
                // collection rather than one left by an earlier search.
                colProizvod.Initialize();
                CProizvod proizvod = colProizvod.FindProizvod(txtProizvodSifra.Text.Trim());
                // FindProizvod signals "not found" with an empty code on the returned product, not
                // with null.
                if (proizvod.ProizvodSifra != "")
                {
                    ObjectToControl(proizvod);
                    Edit();
                    // Edit has already moved focus to the barcode box, so this queued Tab goes on
                    // from there to the next tab stop.
                    SendKeys.Send("\t");
                }
                else
                {
                    String sifra = txtProizvodSifra.Text.Trim();
                    bool ret = colProizvod.FindProizvodPoSifra(sifra);
                    if (ret)
                    {
                        FindPoSifra();
                    }
                    else
                    {
                        // Nothing matched, so focus moves on and the typed code stays for a new
                        // product.
                        SendKeys.Send("\t");
                    }
                }
            }
            else
            {
                txtProizvodSifra.Focus();
            }
        }
        /// <summary>
        /// Filters the products by the typed text as a name and shows the list; an empty box just
        /// gets focus.
        /// </summary>
        private void menuProizvod2_Click(object sender, System.EventArgs e)
        {
            if (txtProizvodSifra.Text.Trim() != "")
            {
                String znaci = txtProizvodSifra.Text.Trim();
                FindPoIme(znaci);
            }
            else
            {
                txtProizvodSifra.Focus();
            }
        }

        /// <summary>
        /// Builds the unit drop-down menu with one item that opens the full unit list; errors are
        /// shown, not thrown.
        /// </summary>
        private void ButtonSearchPoFilterEdmerka()
        {//Create the menuitems
            try
            {
                this.menuItemEdMerka = new System.Windows.Forms.MenuItem[1];
                this.menuItemEdMerka[0] = new System.Windows.Forms.MenuItem();
                this.menuItemEdMerka[0].Click += new System.EventHandler(this.menuEdMerka0_Click);
                this.menuItemEdMerka[0].Text = Lang.GetString("dropSite");
                this.contextMenuEdMerka = new ContextMenu(menuItemEdMerka);
                this.dropBtnEdMerka.ContextMenu = contextMenuEdMerka;
                this.dropBtnEdMerka.ImageIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void menuEdMerka0_Click(object sender, System.EventArgs e)
        {
            PregledAllEdMerki();
        }

        /// <summary>
        /// Builds the tariff drop-down menu with one item that opens the full tariff list; errors
        /// are shown, not thrown.
        /// </summary>
        private void ButtonSearchPoFilterTarifa()
        {//Create the menuitems
            try
            {
                this.menuItemTarifa = new System.Windows.Forms.MenuItem[1];
                this.menuItemTarifa[0] = new System.Windows.Forms.MenuItem();
                this.menuItemTarifa[0].Click += new System.EventHandler(this.menuTarifa0_Click);
                this.menuItemTarifa[0].Text = Lang.GetString("dropSite");
                this.contextMenuTarifa = new ContextMenu(menuItemTarifa);
                this.dropBtnTarifa.ContextMenu = contextMenuTarifa;
                this.dropBtnTarifa.ImageIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void menuTarifa0_Click(object sender, System.EventArgs e)
        {
            PregledAllTarifi();
        }
        #endregion

        /// <summary>
        /// Reads the price decimals from the CENA_DECIMALNI_MESTA config entry. A missing config
        /// service throws, which aborts the constructor; a missing entry keeps the default.
        /// </summary>
        private void ConfigStatus()
        {
            IConfigFunction iConfigFunctions = (IConfigFunction)((ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }
            IConfigObject ret = null;
            //decimalno mesto za Цена
            ret = iConfigFunctions.GetConfig("CENA_DECIMALNI_MESTA");
            if (ret != null)
            {
                // This is an unboxing cast, so the stored value must be a boxed int or an
                // InvalidCastException is thrown.
                m_cenaDecMesta = (int)ret.ObjectVrednost;
            }

        }
        private void LoadControlLanguage()
        {
            btnRecord.Text = Lang.GetString("btnSnimi");
            btnCancel.Text = Lang.GetString("btnOtkazi");
            btnIzlez.Text = Lang.GetString("btnIzlez");
            btnNew.Text = Lang.GetString("btnNov");
            lblProizvodSifra.Text = Lang.GetString("Code");
            lblProizvodBarkod.Text = Lang.GetString("Barkod");
            lblProizvodIme.Text = Lang.GetString("PrIme");
            lblEdmerka.Text = Lang.GetString("edMerka");
            lblTarifa.Text = Lang.GetString("Tarifa");
            lblProdCena.Text = Lang.GetString("PrCena");
            lblPlatenDanok.Text = Lang.GetString("PodlDDV");
            lblAvtKolicina.Text = Lang.GetString("AvtKolicina");
            lblDomasenProizvod.Text = Lang.GetString("STR_DomasenProizvod");
        }

		/// <summary>
		/// Copies the trimmed field texts into m_Proizvod. Each flag is true only when the text
		/// equals Lang's "D"; anything else, including "N" or an empty box, gives false.
		/// </summary>
		private void ControlToObject()
		{
			m_Proizvod.ProizvodSifra =txtProizvodSifra.Text.Trim();
			m_Proizvod.ProizvodBarkod = txtProizvodBarkod.Text.Trim();
			m_Proizvod.ProizvodIme = txtProizvodIme.Text.Trim();
			m_Proizvod.Edmerka.Edmerka = txtEdmerka.Text.Trim();
            m_Proizvod.Tarifa.Tarifa = txtTarifa.Text.Trim();
            if (txtPlatenDanok.Text == Lang.GetString("D"))
            {
                m_Proizvod.PlatenDanok = true;
            }
            else
            {
                m_Proizvod.PlatenDanok = false;
            }
            if (txtAvtKolicina.Text == Lang.GetString("D"))
            {
                m_Proizvod.AvtomatskaKolicina = true;
            }
            else
            {
                m_Proizvod.AvtomatskaKolicina = false;
            }
			// An empty price becomes 0. Otherwise Convert.ToSingle parses with the current
			// culture, so "12.50" gives 12.5 only where "." is the decimal separator; text that
			// does not parse throws a FormatException that is not caught here.
			if (txtProdCena.Text!="")
			{
				m_Proizvod.ProdaznaCena = (float)Convert.ToSingle(txtProdCena.Text.Trim());			
			}
			else
			{
				m_Proizvod.ProdaznaCena = 0;
			}
            if (txtDomasenProizvod.Text == Lang.GetString("D"))
            {
                m_Proizvod.DomasenProizvod = true;
            }
            else
            {
                m_Proizvod.DomasenProizvod = false;
            }
           }

		/// <summary>
		/// Fills the controls from m_Proizvod; New uses it to show the freshly reset object.
		/// </summary>
		private void ObjectToControl()
		{
			txtProizvodSifra.Text = m_Proizvod.ProizvodSifra;
            txtProizvodBarkod.Text = m_Proizvod.ProizvodBarkod;
			txtProizvodIme.Text = m_Proizvod.ProizvodIme;
			txtEdmerka.Text = m_Proizvod.Edmerka.Edmerka;
            txtTarifa.Text = m_Proizvod.Tarifa.Tarifa;
            // The Leave handlers are called directly to look up the unit name and tariff percent.
            // They skip empty codes, but an unknown code pops the warning and clears its box.
            txtEdmerka_Leave(this, new EventArgs());
            txtTarifa_Leave(this, new EventArgs());
            if (m_Proizvod.PlatenDanok)
            {
                txtPlatenDanok.Text = Lang.GetString("D");
            }
            else
            {
                txtPlatenDanok.Text = Lang.GetString("N");
            }
            if (m_Proizvod.AvtomatskaKolicina)
            {
                txtAvtKolicina.Text = Lang.GetString("D");
            }
            else
            {
                txtAvtKolicina.Text = Lang.GetString("N");
            }
			// The float is shown in its default ToString format, so 12.5 becomes "12.5".
			txtProdCena.Text = m_Proizvod.ProdaznaCena.ToString().Trim();
            if (m_Proizvod.DomasenProizvod)
            {
                txtDomasenProizvod.Text = Lang.GetString("D");
            }
            else
            {
                txtDomasenProizvod.Text = Lang.GetString("N");
            }
        }

		/// <summary>
		/// Fills the controls from a product found by a lookup, leaving m_Proizvod untouched.
		/// </summary>
		private void ObjectToControl(CProizvod proizvod)
		{
			txtProizvodSifra.Text = proizvod.ProizvodSifra;
            txtProizvodBarkod.Text = proizvod.ProizvodBarkod;
			txtProizvodIme.Text = proizvod.ProizvodIme;
			txtEdmerka.Text = proizvod.Edmerka.Edmerka;
            txtTarifa.Text = proizvod.Tarifa.Tarifa;
            txtEdmerka_Leave(this, new EventArgs());
            txtTarifa_Leave(this, new EventArgs());
            txtAvtKolicina_Leave(this, new EventArgs());
            if (proizvod.PlatenDanok)
            {
                txtPlatenDanok.Text = Lang.GetString("D"); 
            }
            else
            {
                txtPlatenDanok.Text = Lang.GetString("N"); 
            }
            if (proizvod.AvtomatskaKolicina)
            {
                txtAvtKolicina.Text = Lang.GetString("D");
            }
            else
            {
                txtAvtKolicina.Text = Lang.GetString("N");
            }
			txtProdCena.Text = proizvod.ProdaznaCena.ToString().Trim();
            if (proizvod.DomasenProizvod)
            {
                txtDomasenProizvod.Text = Lang.GetString("D");
            }
            else
            {
                txtDomasenProizvod.Text = Lang.GetString("N");
            }
		}

		/// <summary>
		/// Resets for a new product: m_Proizvod.New, then the controls from the reset object, then
		/// the default unit and tariff.
		/// </summary>
		private void New()
		{
			//Kreiri Novo CProizvod
            m_Proizvod.New();
			ObjectToControl();
			m_grpFirmaProperties.Enabled = true;
            // The labels are cleared after ObjectToControl, and the default codes below are
            // written straight to the text, so the name and percent labels stay empty until those
            // boxes are left.
            this.lblEdmerkaIme.Text = "";
            this.lblTarifaProcent.Text = "";
			this.txtProizvodSifra.Enabled = true;
			this.txtProizvodSifra.Focus();
            this.txtEdmerka.Text = FindDefaultEdMerka();
            this.txtTarifa.Text = FindDefaultTarifa();
		}

        /// <summary>
        /// Returns the code of the active tariff from CVratiDefaultTarifa, or string.Empty when
        /// none is found or its code is empty, so the box stays blank.
        /// </summary>
        private String FindDefaultTarifa()
        {
            String defaultTarifa =  string.Empty;
            CVratiDefaultTarifa vratiDefaultTarifa = new CVratiDefaultTarifa();
            CTarifa tarifa = vratiDefaultTarifa.FindAktivnaTarifa();
            if (tarifa != null)
                if (tarifa.Tarifa != "")
                {
                    defaultTarifa = tarifa.Tarifa;
                }
            return defaultTarifa;
        }
        /// <summary>
        /// Returns the code of the active unit from CVratiDefaultEdMerka, or string.Empty when none
        /// is found or its code is empty.
        /// </summary>
        private String FindDefaultEdMerka()
        {
            String defaultEdMerka = string.Empty;
            evveVio.EdinecniMerki.CVratiDefaultEdMerka vratiDefaultEdMerka = new evveVio.EdinecniMerki.CVratiDefaultEdMerka();
            CEdmerka edMerka = vratiDefaultEdMerka.FindAktivnaEdMerka();
            if (edMerka != null)
                if (edMerka.Edmerka != "")
                {
                    defaultEdMerka = edMerka.Edmerka;
                }
            return defaultEdMerka;
        }
		/// <summary>
		/// Edit mode for an existing product: the code box is locked so the key cannot change, and
		/// typing starts at the barcode.
		/// </summary>
		private void Edit()
		{
			//Enable TextBox za vnesuvanje Nov CProizvod
            m_grpFirmaProperties.Enabled = true;
            txtProizvodSifra.Enabled = false;
            txtProizvodBarkod.Focus();
		}

		/// <summary>
		/// After m_Proizvod.Save succeeds the group box is disabled; btnRecord_Click reads that
		/// state to learn whether the save worked.
		/// </summary>
		private void Save()
		{
			//Prvo da gi prefrle site influvanja od lokalniot objekt a potoa da go snimi vo baza
            this.ControlToObject();
            if (m_Proizvod.Save())
			{
				m_grpFirmaProperties.Enabled = false;
			}
		}

		/// <summary>
		/// Expects colProizvod to have just been searched by FindProizvodPoSifra; binds the list to
		/// it, shows the overlay and focuses the list so arrow keys work at once.
		/// </summary>
		private void FindPoSifra()
		{
            ctrAllProizvod.Initialize(colProizvod);
			pnlAddCtrl.Visible = true;
			ctrAllProizvod.lstViewAllProizvodi.Focus();
		}

		/// <summary>
		/// Filters colProizvod by the given text, then binds, shows and focuses the list just as
		/// FindPoSifra does.
		/// </summary>
		private void FindPoIme(String znaci)
		{
			colProizvod.FindProizvodPoIme(znaci);
            ctrAllProizvod.Initialize(colProizvod);
			pnlAddCtrl.Visible = true;
			ctrAllProizvod.lstViewAllProizvodi.Focus();
		}

        private void Cancel()
        {
            m_Proizvod.Cancel();
            m_grpFirmaProperties.Enabled = false;
        }

        private bool txtProizvod_Validate()
        {
            bool ret = true; ;
            CProizvod proizvod = colProizvod.FindProizvod(txtProizvodSifra.Text.Trim() + "  ");
            if (proizvod == null)
            {
                MessageBox.Show(Lang.GetString("messDBaseProblem"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtProizvodSifra.Focus();
                ret = false;
            }
            else
            {
                if (proizvod.ProizvodSifra != "")
                {
                    txtProizvodSifra.Text = proizvod.ProizvodSifra;
                    m_Proizvod.ProizvodSifra = proizvod.ProizvodSifra;
                }
            }
            return ret;
        }

        /// <summary>
        /// An empty selection only hides the panel. Otherwise the product is read from colProizvod,
        /// the same collection the list was bound to, loaded into the controls and opened in edit
        /// mode.
        /// </summary>
        private void ctrAllProizvod_SelectOneOffAllProizvodi(object sender, SelectFromAllProizvodiEventArgs arg)
        {
            m_grpFirmaProperties.Enabled = true;
            this.txtProizvodIme.Enabled = true;
            if (arg.Proizvod != "")
            {
                txtProizvodSifra.Text = arg.Proizvod;
                CProizvod prozvod = colProizvod.FindProizvod(arg.Proizvod);
                ObjectToControl(prozvod);
                Edit();
            }
            pnlAddCtrl.Visible = false;
        }
        /// <summary>
        /// Escape from the product list resets the form and re-enables the barcode box before
        /// hiding the panel.
        /// </summary>
        private void ctrAllProizvod_EscapeFromProizvodi(object sender, EscapeFromProizvodiEventArgs arg)
        {
            New();
            txtProizvodBarkod.Enabled = true;
            pnlAddCtrl.Visible = false;
        }
        /// <summary>
        /// Choosing a new product from the list does the same reset as Escape.
        /// </summary>
        private void ctrAllProizvod_NewProizvod(object sender, NewProizvodEventArgs arg)
        {
            New();
            txtProizvodBarkod.Enabled = true;
            pnlAddCtrl.Visible = false;
        }
        /// <summary>
        /// Checks a typed unit code when the box is left; an empty box is skipped. The collection
        /// is initialized on every call, so units added meanwhile are found.
        /// </summary>
        private void txtEdmerka_Leave(object sender, EventArgs e)
        {
            if (txtEdmerka.Text != "")
            {
                m_collEdMerka.Initialize();
                m_EM = m_collEdMerka.FindEdmerka(txtEdmerka.Text);
                lblEdmerkaIme.Text = m_EM.EdmerkaIme;
                // An empty code on the result means the unit does not exist: warn, clear the box
                // and put focus back so the user must correct it.
                if (m_EM.Edmerka == "")
                {
                    String izlez = Lang.GetString("messNePostoiVakva") + " " + Lang.GetString("edMerka").ToLower() + "!";
                    MessageBox.Show(izlez, Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEdmerka.Text = "";
                    txtEdmerka.Focus();
                }
            } 
        }
        /// <summary>
        /// Same check as for the unit, for the tariff code.
        /// </summary>
        private void txtTarifa_Leave(object sender, EventArgs e)
        {
            if (txtTarifa.Text != "")
            {
                m_collTarifa.Initialize();
                m_TA = m_collTarifa.FindTarifa(txtTarifa.Text);
                // A tariff with Procent 18 shows "18 %".
                lblTarifaProcent.Text = m_TA.Procent.ToString() + " %";
                if (m_TA.Tarifa == "")
                {
                    String izlez = Lang.GetString("messNePostoiVakva") + " " + Lang.GetString("Tarifa").ToLower() + "!"; 
                    MessageBox.Show(izlez, Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTarifa.Text = "";
                    txtTarifa.Focus();
                }
            }
        }

        /// <summary>
        /// The D/N fields accept exactly Lang's "D" or "N". Any other text, including an empty box,
        /// warns and pulls focus back, so the user cannot leave with a bad value.
        /// </summary>
        private void txtPlatenDanok_Leave(object sender, EventArgs e)
        {
            String PlatenDanok = txtPlatenDanok.Text;
            if (PlatenDanok != Lang.GetString("D") && PlatenDanok != Lang.GetString("N"))
            {
                MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPlatenDanok.Focus();
            }
        }

        private void txtAvtKolicina_Leave(object sender, EventArgs e)
        {
            String AvtKolicina = txtAvtKolicina.Text;
            if (AvtKolicina != Lang.GetString("D") && AvtKolicina != Lang.GetString("N"))
            {
                MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAvtKolicina.Focus();
            }

        }

        /// <summary>
        /// When the code box is left with an exact match, that product is loaded for editing.
        /// Unlike Enter, this path does not initialize the collection first and tries no partial
        /// match.
        /// </summary>
        private void txtProizvodSifra_Leave(object sender, EventArgs e)
        {            
            if (txtProizvodSifra.Text != "")
            {
                CProizvod proizvod = colProizvod.FindProizvod(txtProizvodSifra.Text.Trim());
                if (proizvod.ProizvodSifra != "")
                {
                    ObjectToControl(proizvod);
                    Edit();
                }
            }
        }

        private void txtDomasenProizvod_Leave(object sender, EventArgs e)
        {
            String DomProizvod = txtDomasenProizvod.Text;
            if (DomProizvod != Lang.GetString("D") && DomProizvod != Lang.GetString("N"))
            {
                MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDomasenProizvod.Focus();
            }
        }
        #region Key Press
        /// <summary>
        /// Enter on an empty code opens the full list; otherwise it does the same exact, then
        /// partial, then tab-on lookup as the "by code" menu item. Escape resets the form when
        /// there is text, and raises CloseFrm with null arguments when the box is empty.
        /// </summary>
        private void txtProizvodSifra_KeyPress(object sender, KeyPressEventArgs e)
        {           
            switch (e.KeyChar)
            {
                case (char)13:
                    if (txtProizvodSifra.Text.Trim() == "")
                    {
                        PregledAllProizvodi();
                    }
                    else
                    {
                        colProizvod.Initialize();
                        CProizvod proizvod = colProizvod.FindProizvod(txtProizvodSifra.Text.Trim());
                        if (proizvod.ProizvodSifra != "")
                        {
                            ObjectToControl(proizvod);
                            Edit();
                            SendKeys.Send("\t");
                        }
                        else
                        {
                            String sifra = txtProizvodSifra.Text.Trim();
                            bool ret = colProizvod.FindProizvodPoSifra(sifra);
                            if (ret)
                            {
                                FindPoSifra();
                            }
                            else
                            {
                                SendKeys.Send("\t");
                            }
                        }
                    }
                    break;
                case (char)27:
                    if (txtProizvodSifra.Text != "")
                    {
                        New();
                    }
                    else
                    {
                        // The delegate is called directly, so a CloseFrm subscriber must be
                        // attached.
                        m_frmeventHandler(this, null);
                    }
                    break;
            }
        }
        /// <summary>
        /// Initialize comes before binding, so the list shows every product and not the result of
        /// an earlier filter.
        /// </summary>
        private void PregledAllProizvodi()
        {
            colProizvod.Initialize();
            ctrAllProizvod.Initialize(colProizvod);
            pnlAddCtrl.Visible = true;
            ctrAllProizvod.lstViewAllProizvodi.Focus();

        }
        /// <summary>
        /// Barcode, name and price share one pattern: Enter tabs to the next field and Escape
        /// resets the form.
        /// </summary>
        private void txtProizvodBarkod_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    SendKeys.Send("\t");
                    break;
                case (char)27:
                    New();
                  
                    break;
            }
        }
        private void txtProizvodIme_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    SendKeys.Send("\t");
                    break;
                case (char)27:
                    New();                   
                    break;
            }


        }
        /// <summary>
        /// Enter on an empty unit box opens the unit list instead of tabbing; test stops the Tab
        /// from being sent as well.
        /// </summary>
        private void txtEdmerka_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool test = true;
            switch (e.KeyChar)
            {
                case (char)13:
                    if (txtEdmerka.Text.Trim() == "")
                    {
                        test = false;
                        PregledAllEdMerki();
                    }
                    if (test)
                        SendKeys.Send("\t");

                    break;
                case (char)27:
                    New();
                    
                    break;

            }
        }
        /// <summary>
        /// Same as the unit box: Enter on an empty tariff box opens the tariff list instead of
        /// tabbing.
        /// </summary>
        private void txtTarifa_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool test = true;
            switch (e.KeyChar)
            {
                case (char)13:
                    if (txtTarifa.Text.Trim() == "")
                    {
                        test = false;
                        PregledAllTarifi();
                    }
                    if (test)
                        SendKeys.Send("\t");
                    break;
                case (char)27:
                    New();
                    break;

            }
        }
        private void txtProdCena_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                  
                    SendKeys.Send("\t");
                    break;
                case (char)27:
                    New();
                 
                    break;
            }
        }
        /// <summary>
        /// Enter on an empty box warns and stays there. Any non-empty text tabs on, and the exact
        /// D/N check is left to the Leave handler.
        /// </summary>
        private void txtPlatenDanok_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool test = true;
            switch (e.KeyChar)
            {
                case (char)13:
                   
                    if (txtPlatenDanok.Text.Trim() == "")
                    {
                        test = false;
                        MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (test)
                        SendKeys.Send("\t");
                    break;
                case (char)27:
                    New();
                   
                    break;
            }
        }
        private void txtAvtKolicina_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool test = true;
            switch (e.KeyChar)
            {
                case (char)13:
                    
                    if (txtAvtKolicina.Text.Trim() == "")
                    {
                        test = false;
                        MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (test)
                        SendKeys.Send("\t");
                    break;
                case (char)27:
                    New();
                   
                    break;
            }
        }

        /// <summary>
        /// The last field in the form: on valid Enter, focus goes straight to the Record button
        /// instead of tabbing.
        /// </summary>
        private void txtDomasenProizvod_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool test = true;
            switch (e.KeyChar)
            {
                case (char)13:
                   
                    if (txtDomasenProizvod.Text.Trim() == "")
                    {
                        test = false;
                        MessageBox.Show(Lang.GetString("messTypeDN"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (test)
                        btnRecord.Focus();
                    break;
                case (char)27:
                    New();
                   
                    break;
            }
        }
        #endregion 


        /// <summary>
        /// Clears the status bar hint. The null check lets the panel work with no status bar
        /// subscriber.
        /// </summary>
        private void txtAvtKolicina_LostFocus(object sender, EventArgs e)
        {
            if (m_statusBarProInf != null)
                m_statusBarProInf(this, new StatusBarProInfEventArgs(""));
        }

        /// <summary>
        /// Builds a legend such as "D - text, N - text" from four Lang strings to explain the two
        /// accepted values.
        /// </summary>
        private void txtAvtKolicina_GotFocus(object sender, EventArgs e)
        {
            String s = Lang.GetString("D") + " - " + Lang.GetString("AvtKolD") + ", " + Lang.GetString("N") + " - " + Lang.GetString("AvtKolN");
            if (m_statusBarProInf != null)
                m_statusBarProInf(this, new StatusBarProInfEventArgs(s));
        }

        private void txtProizvodSifra_LostFocus(object sender, EventArgs e)
        {
            if (m_statusBarProInf != null)
                m_statusBarProInf(this, new StatusBarProInfEventArgs(""));
        }
        /// <summary>
        /// The hint names the Esc, End and Enter actions handled by this box's key handlers.
        /// </summary>
        private void txtProizvodSifra_GotFocus(object sender, EventArgs e)
        {
            if (m_statusBarProInf != null)
                m_statusBarProInf(this, new StatusBarProInfEventArgs("<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <End>-" + Lang.GetString("firmaSlednaSifra") + ", <Enter>-" + Lang.GetString("SiteProizvodi")));
        }
        /// <summary>
        /// Down filters products by the typed text as a name; End fills in a product code through
        /// NovaSifraProizvod.
        /// </summary>
        private void txtProizvodSifra_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    if (txtProizvodSifra.Text.Trim() != "")
                    {
                        String znaci = txtProizvodSifra.Text.Trim();
                        FindPoIme(znaci);
                    }
                    break;
                case Keys.End:
                    NovaSifraProizvod();
                    break;
            }
        }

        /// <summary>
        /// Asks the collection for a code through FindLastProizvod. If a product with that code
        /// exists it is loaded into the controls; otherwise only the code is filled in.
        /// </summary>
        private void NovaSifraProizvod()
        {
            //Pronogzij mu ja poslednata sifra
            colProizvod.Initialize();
            String proizvodSifra = colProizvod.FindLastProizvod();
            if (proizvodSifra != "")
            {
                CProizvod proizvod = colProizvod.FindProizvod(proizvodSifra.Trim());
                if (proizvod.ProizvodSifra != "")
                {
                    ObjectToControl(proizvod);
                }
                else
                {
                    txtProizvodSifra.Text = proizvodSifra.Trim();
                }
            }
            else
            {
                // An empty result means no code came back, so numbering starts at "000001".
                txtProizvodSifra.Text = "000001";
            }
            // Edit is not called here, so the code box stays enabled while focus goes to the
            // barcode.
            txtProizvodBarkod.Focus();

        }
        private void txtEdmerka_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.End:
                    
                    break;
            }
        }
        /// <summary>
        /// Reloads the units, binds and enables the list, shows its overlay and focuses the list.
        /// </summary>
        private void PregledAllEdMerki()
        {
            m_collEdMerka.Initialize();
            m_ctrlAllEdMerki.Initialize(m_collEdMerka);
            m_ctrlAllEdMerki.Enabled = true;
            pnlAddAllEdMerki.Visible = true;
            m_ctrlAllEdMerki.lstViewAllMerki.Focus();
        }

        private void txtTarifa_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.End:
                   
                    break;
            }
        }
        /// <summary>
        /// Reloads the tariffs, binds and enables the list, shows its overlay and focuses the list.
        /// </summary>
        private void PregledAllTarifi()
        {
            m_collTarifa.Initialize();
            m_ctrlAllTarifi.Initialize(m_collTarifa);
            m_ctrlAllTarifi.Enabled = true;
            pnlAddAllTarifi.Visible = true;
            m_ctrlAllTarifi.lstViewAllTarifi.Focus();
        }
        #region Control Buttons
        /// <summary>
        /// Code, name, unit, tariff and VAT flag are required; barcode, price, auto quantity and
        /// domestic flag may be empty.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            String proizvodSifra = txtProizvodSifra.Text.Trim();
            String proizvodIme = txtProizvodIme.Text.Trim();
            String edmerka = txtEdmerka.Text.Trim();
            String tarifa = txtTarifa.Text.Trim();
            String platenDanok = txtPlatenDanok.Text.Trim();
            if (proizvodSifra != "" && proizvodIme != "" && edmerka != "" && tarifa != "" && platenDanok != "")
            {
                // The group box is enabled before Save, so a disabled state afterwards can only
                // come from a successful save.
                m_grpFirmaProperties.Enabled = true;
                Save();
                // Save disables the group box only on success. Only then is the form cleared;
                // after a failed save the entered data stays in the enabled form.
                if (!m_grpFirmaProperties.Enabled)
                {
                    New();
                }
            }
            else
            {
                // With required data missing, warn and send the user back to the code box.
                MessageBox.Show(Lang.GetString("messUncompletedData"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_grpFirmaProperties.Enabled = true;
                txtProizvodSifra.Focus();
            }
        }

        /// <summary>
        /// Cancel resets the form through New, dropping whatever was typed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
          New();     
        }
      
    
        /// <summary>
        /// Exit asks the parent to close the panel by raising CloseFrm with null arguments.
        /// </summary>
        private void btnIzlez_Click(object sender, EventArgs e)
        {
            m_frmeventHandler(this, null);     
        }
        /// <summary>
        /// Escape on the Exit button resets the form instead of closing it.
        /// </summary>
        private void btnIzlez_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)27:
                    New();
                    break;
            }
        }
        #endregion
        /// <summary>
        /// The "new" button fills in a product code through NovaSifraProizvod.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            NovaSifraProizvod();
        }
        void m_ctrlAllEdMerki_NewEdMerka(object sender, NewEdMerkaEventArgs arg)
        {

        }

        void m_ctrlAllEdMerki_MoveInAll(object sender, MoveInAllEdMerkiEventArgs arg)
        {

        }

        /// <summary>
        /// Uses m_collEdMerka as PregledAllEdMerki left it, without initializing it again, then
        /// hides the list and moves on to the tariff box.
        /// </summary>
        void m_ctrlAllEdMerki_SelectOneofAllEdMerki(object sender, SelectFromAllEdMerkiEventArgs arg)
        {
            txtEdmerka.Text = arg.Merka;
            m_EM = m_collEdMerka.FindEdmerka(arg.Merka);
            lblEdmerkaIme.Text = m_EM.EdmerkaIme;
            pnlAddAllEdMerki.Visible = false;
            txtTarifa.Focus();
        }

        /// <summary>
        /// Escape hides the unit list and returns focus to the unit box.
        /// </summary>
        void m_ctrlAllEdMerki_EscapeFromMerki(object sender, EscapeFromEdMerkiEventArgs arg)
        {
            pnlAddAllEdMerki.Visible = false;
                txtEdmerka.Focus();
        }

        void m_ctrlAllTarifi_NewTarifi(object sender, NewTarifiEventArgs arg)
        {

        }

        void m_ctrlAllTarifi_MoveInAll(object sender, MoveInAllTarifiEventArgs arg)
        {

        }

        /// <summary>
        /// Unlike the unit handler, this one initializes the tariffs again before looking up the
        /// percent, then hides the list and moves on to the price.
        /// </summary>
        void m_ctrlAllTarifi_SelectOneofAllTarifi(object sender, SelectFromAllTarifiEventArgs arg)
        { 
            txtTarifa.Text = arg.Tarifi;
            m_collTarifa.Initialize();
            m_TA = m_collTarifa.FindTarifa(arg.Tarifi);
            lblTarifaProcent.Text = m_TA.Procent.ToString() + " %";
            pnlAddAllTarifi.Visible = false;
            txtProdCena.Focus();
        }

        /// <summary>
        /// Escape hides the tariff list and returns focus to the tariff box.
        /// </summary>
        void m_ctrlAllTarifi_EscapeFromTarifi(object sender, EscapeFromTarifiEventArgs arg)
        {
            pnlAddAllTarifi.Visible = false;
                txtTarifa.Focus();
        }
        #region Control Buttons input Key
        /// <summary>
        /// Escape on Record or Cancel unlocks the code box and clears both labels but keeps every
        /// field value, unlike New.
        /// </summary>
        private void btnRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)27:
                    m_grpFirmaProperties.Enabled = true;
                    this.lblEdmerkaIme.Text = "";
                    this.lblTarifaProcent.Text = "";
                    this.txtProizvodSifra.Enabled = true; 
                    txtProizvodSifra.Focus();
                    break;
            }
        }

       private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)27:
                    m_grpFirmaProperties.Enabled = true;
                    this.lblEdmerkaIme.Text = "";
                    this.lblTarifaProcent.Text = "";
                    this.txtProizvodSifra.Enabled = true; 
                    txtProizvodSifra.Focus();
                    break;
            }
        }
        #endregion 

    }
}
