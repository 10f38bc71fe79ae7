/*
 * Shows a collection of invoice records in a four-column list view with number, room, holder and
 * date columns, and reports the user's choice through events. Initialize must be called to fill
 * the list: it clears old rows, adds one row per record and selects the first row. Enter, a
 * double-click or the select button raises SelectOneOffAllFAkturi with the selected row's invoice
 * number. Escape or the escape button raises EscapeFromFakturi. The file also declares the event
 * argument classes and the invoice record interfaces the list reads from.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ext = evveVio.Controls;
using System.Resources;

using Accounting;
using evveVio.SQLConnection;
using evveVio.Base;
using evveVio.Common;


using evveVio.Fiskalizacija;

namespace evmeTor
{
	public class ctrlAllPrijaviFaktura : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ListView lstViewAllFakturi;
		private System.Windows.Forms.ColumnHeader columnFakturaBroj;
		private System.Windows.Forms.ColumnHeader columnSoba;
		private System.Windows.Forms.ColumnHeader columnDatum;
		private System.Windows.Forms.ColumnHeader columnNositel;
		/// <summary>
		/// Holds the collection most recently passed to Initialize, which fills the list from it.
		/// </summary>
		private CCollPrijavaFaktura m_collPrijavaFaktura;
		private System.Windows.Forms.Panel pnlButtons;
        private Accounting.ctrlListViewButton ctrlListViewButton1;
        private evmeTor.Controls.ColumnSort	colSort;

		public event SelectFromAllFakturiEventHandler SelectOneOffAllFAkturi;
		public event EscapeFromAllFakturiEventHandler EscapeFromFakturi;


		public ctrlAllPrijaviFaktura()
		{
			InitializeComponent();
			LoadControlLanguage();

			lstViewAllFakturi.Focus();
			// The sorter types are given in column order: text for the number, Int32 for the room,
			// text for the holder and date for the date column.
			this.colSort	= new evmeTor.Controls.ColumnSort(this.lstViewAllFakturi,
				typeof(evmeTor.Controls.ListViewTextSort),
				typeof(evmeTor.Controls.ListViewInt32Sort),
				typeof(evmeTor.Controls.ListViewTextSort),
				typeof(evmeTor.Controls.ListViewDateSort)
				);

			// Links the shared button strip to this list and sends its clicks to the same handlers
			// the keyboard uses.
			this.ctrlListViewButton1.ListViewForButton = this.lstViewAllFakturi;
			this.ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
			this.ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);

		}

		public void Initialize(CCollPrijavaFaktura collPrijavaFaktura)
		{
			m_collPrijavaFaktura = collPrijavaFaktura;
			if (this.lstViewAllFakturi.Items != null)
			{
				// Clearing first is needed because AllFakturiinListView only appends, so calling
				// Initialize again would otherwise duplicate rows.
				this.lstViewAllFakturi.Items.Clear();
			}
			AllFakturiinListView(m_collPrijavaFaktura);
			this.lstViewAllFakturi.Focus();
			this.ActiveControl = this.lstViewAllFakturi;
			// Guards an empty collection, where Items[0] would throw.
			if (this.lstViewAllFakturi.Items.Count != 0)
			{
				this.lstViewAllFakturi.Items[0].Selected = true;
				this.lstViewAllFakturi.Items[0].Focused = true;
			}

			return;
		}	
	


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewAllFakturi = new System.Windows.Forms.ListView();
            this.columnFakturaBroj = new System.Windows.Forms.ColumnHeader();
            this.columnSoba = new System.Windows.Forms.ColumnHeader();
            this.columnNositel = new System.Windows.Forms.ColumnHeader();
            this.columnDatum = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Controls.Add(this.lstViewAllFakturi);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 357);
            this.panel1.TabIndex = 0;
            // 
            // lstViewAllFakturi
            // 
            this.lstViewAllFakturi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFakturaBroj,
            this.columnSoba,
            this.columnNositel,
            this.columnDatum});
            this.lstViewAllFakturi.FullRowSelect = true;
            this.lstViewAllFakturi.GridLines = true;
            this.lstViewAllFakturi.Location = new System.Drawing.Point(2, 2);
            this.lstViewAllFakturi.Name = "lstViewAllFakturi";
            this.lstViewAllFakturi.Size = new System.Drawing.Size(728, 326);
            this.lstViewAllFakturi.TabIndex = 0;
            this.lstViewAllFakturi.UseCompatibleStateImageBehavior = false;
            this.lstViewAllFakturi.View = System.Windows.Forms.View.Details;
            this.lstViewAllFakturi.DoubleClick += new System.EventHandler(this.lstViewAllFakturi_DoubleClick);
            this.lstViewAllFakturi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllFakturi_KeyPress);
            // 
            // columnFakturaBroj
            // 
            this.columnFakturaBroj.Text = "Број";
            this.columnFakturaBroj.Width = 120;
            // 
            // columnSoba
            // 
            this.columnSoba.Text = "Соба";
            this.columnSoba.Width = 80;
            // 
            // columnNositel
            // 
            this.columnNositel.Text = "Носител";
            this.columnNositel.Width = 320;
            // 
            // columnDatum
            // 
            this.columnDatum.Text = "Датум";
            this.columnDatum.Width = 120;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 330);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(733, 23);
            this.pnlButtons.TabIndex = 39;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(613, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // ctrlAllPrijaviFaktura
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ctrlAllPrijaviFaktura";
            this.Size = new System.Drawing.Size(737, 357);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaces the fixed header text set by the designer with localized strings, so it must
		/// run after InitializeComponent has created the headers.
		/// </summary>
		private void LoadControlLanguage()
		{
			columnFakturaBroj.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("broj");
			columnSoba.Text	= ZalmeDor.IServices.MultiLang.Lang.GetString("STR_SobaBroj");
			columnNositel.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("nositel");
			columnDatum.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("datum");
		}	



		/// <summary>
		/// Appends one row per record without clearing existing rows. The holder is the company
		/// description when FirmaBroj is non-empty, otherwise the guest's first and last names. For
		/// example, FirmaBroj "" and a found guest with names "Ana" and "Petrova" give "Ana
		/// Petrova", joined by two spaces.
		/// </summary>
		public void AllFakturiinListView(CCollPrijavaFaktura collPrijavaFAktura)
		{   
			foreach(IPrijavaFaktura itemPrijavaFaktura in collPrijavaFAktura)
			{
				ListViewItem itemLv = new ListViewItem();
				itemLv.Text = itemPrijavaFaktura.FakturaBroj.Trim();

				itemLv.SubItems.Add(itemPrijavaFaktura.SobaBroj.ToString().Trim());

				string nositel = "";
				// A company number takes precedence, so when both numbers are set the guest is
				// never looked up.
				if(itemPrijavaFaktura.FirmaBroj != "")
				{
					evveVio.Common.CVratiFirma vrFirma = new evveVio.Common.CVratiFirma();
					CSuccesfullNajde succ = new CSuccesfullNajde();
					succ = vrFirma.FindFirma(itemPrijavaFaktura.FirmaBroj.Trim());
					// When the company or guest lookup fails, the holder column is left empty for
					// that row.
					if (succ.Successful == true && succ.Najde==true)
						nositel = succ.Opis.Trim();
				}
				else
				{
					if (itemPrijavaFaktura.GostinBroj != "")
					{
						CVratiGostin vrGostin = new CVratiGostin();
						CGostin gostin = vrGostin.FindGostin(itemPrijavaFaktura.GostinBroj.Trim());
						if (gostin != null)
						{
							nositel = gostin.Ime.Trim() + "  "+ gostin.Prezime.Trim();
						}
					}
				}


				itemLv.SubItems.Add(nositel);
				itemLv.SubItems.Add(itemPrijavaFaktura.Datum.ToShortDateString());
				this.lstViewAllFakturi.Items.Add(itemLv);
			}
			this.lstViewAllFakturi.Focus();
		}

		private void lstViewAllFakturi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is Enter and 27 is Escape. Other keys are ignored.
			switch(e.KeyChar)
			{
				case (char)13 : 
					OnSelectOneOfAllFakturi();
					break;
				case (char)27:
					if (EscapeFromFakturi != null)
					{
						this.EscapeFromFakturi(this, null);
					}
					break;
			}
		}

		/// <summary>
		/// Raises the selection event only when at least one row is selected. It sends the first
		/// selected row's Text, which is the trimmed invoice number from the first column.
		/// </summary>
		private void OnSelectOneOfAllFakturi()
		{
			String fakturaBroj = "";
			if (this.lstViewAllFakturi.SelectedItems.Count > 0)
			{
				if(lstViewAllFakturi.SelectedItems != null)
				{	
					if (this.lstViewAllFakturi.SelectedItems.Count > 0)
					{
						ListViewItem lvi = this.lstViewAllFakturi.SelectedItems[0];
						fakturaBroj = lvi.Text;
					}
				}		
				this.SelectOneOffAllFAkturi(this,new SelectFromAllFakturiEventArgs(fakturaBroj));
			}

		}

		private void lstViewAllFakturi_DoubleClick(object sender, System.EventArgs e)
		{
			OnSelectOneOfAllFakturi();
		}


        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            OnSelectOneOfAllFakturi();
        }

        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
            if (EscapeFromFakturi != null)
            {
                this.EscapeFromFakturi(this, null);
            }
        }
        
        

	}

	/// <summary>
	/// Carries the invoice number of the chosen row to the SelectOneOffAllFAkturi subscribers.
	/// </summary>
	public class SelectFromAllFakturiEventArgs : System.EventArgs
	{
		string faktura;
		
		public SelectFromAllFakturiEventArgs(string m_faktura)
		{
			this.faktura = m_faktura;
		}
	
		public string Faktura
		{
			get{return this.faktura;}
		}
	}

	public class EscapeFromAllFakturiEventArgs : System.EventArgs
	{
		public EscapeFromAllFakturiEventArgs()
		{
		}


	}

	/// <summary>
	/// The list reads FakturaBroj, SobaBroj, FirmaBroj, GostinBroj and Datum from each record. An
	/// empty string in FirmaBroj or GostinBroj means no company or guest is set.
	/// </summary>
	public interface IPrijavaFaktura
	{
		int		PrijavaID			{get; set;}
		string	PrijavaBroj			{ get; set; }
		int		SobaBroj			{ get; set; }
		DateTime CurrentDate		{ get; set; }
		DateTime ArrivalDate		{ get; set; }
		DateTime DepartureDate		{ get; set; }
		float	CenaTotal			{ get; set; }
		string	Status				{ get; set; }

		DateTime ChangeStatusDate	{ get; set; }
		DateTime DatumNaDDO			{ get; set; }
		DateTime	Datum			{ get; set; }
		string	GostinBroj			{ get; set; }
		string	FirmaBroj			{ get; set; }
		string	FakturaBroj			{ get; set; }
		int		FakturaID			{ get; set; }
		string	NacinNaPlacanje		{ get; set; }
		int		BrojDenovi			{ get; set; }

		void	NovaPrijavaFaktura();
		bool	Save();


	}


    public interface IPrijavaGostiFaktura
    {
        int FakturaID { get; set; }
        int RedenBroj { get; set; }
        string GostinBroj { get; set; }
        string UslugaSifra { get; set; }
        float Kolicina { get; set; }
        int BrojDenovi { get; set; }

        float TarifaProcent { get; set; }
        float IznosBezTaksaOdDen { get; set; }
        float CenaDDVodDen { get; set; }
        float IznosBezDDVodDen { get; set; }
        float VkupnoDDV { get; set; }
        float Vkupno { get; set; }
    }

}
