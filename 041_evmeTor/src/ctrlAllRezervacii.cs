/*
 * Shows reservations from a CCollRezervacija in a six-column list and reports the user's choice
 * through events. A host calls Initialize with the collection, which clears the list, fills it
 * through AllRezervaciiinListView and selects the first row. Enter, a double click or the select
 * button all go through OnSelectOneOfAllRezervacii, which raises SelectOneOffAllRezervacii. Escape
 * or the escape button raises EscapeFromRezervacii instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using evmeTor.Controls;

using static ZalmeDor.IServices.MultiLang;
using evveVio.Common;
using Accounting;

namespace evmeTor
{
	#region delegates
	public delegate void EscapeFromAllRezervaciiEventHandler(object sender, EscapeFromAllRezervaciiEventArgs arg);
	public delegate void SelectFromAllRezervaciiEventHandler(object sender, SelectFromAllRezervaciiEventArgs arg);
	public delegate void EscapeFromRezervacijaEventHandler(object sender, EscapeFromRezervacijaEventArgs arg);
	#endregion //delegtes
	public class ctrlAllRezervacii : System.Windows.Forms.UserControl
	{
		#region Events
		/// <summary>
		/// Raised only while at least one row is selected; the argument carries the first selected
		/// row's Text, which is the reservation number.
		/// </summary>
		public event SelectFromAllRezervaciiEventHandler SelectOneOffAllRezervacii;
		/// <summary>
		/// Raised by the Escape key and the escape button with a null argument, so handlers must
		/// not read arg.
		/// </summary>
		public event EscapeFromAllRezervaciiEventHandler EscapeFromRezervacii;
		#endregion //Events

		#region fields
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ListView lstViewAllRezervacii;
		private System.Windows.Forms.ColumnHeader columnRezervacijaBroj;
		private System.Windows.Forms.ColumnHeader columnGostin;
		private System.Windows.Forms.ColumnHeader columnRezLice;
		private System.Windows.Forms.ColumnHeader columnRezervantFirma;
		private System.Windows.Forms.ColumnHeader columnOdDatum;
		private System.Windows.Forms.ColumnHeader columnDoDatum;
		/// <summary>
		/// Holds the collection last passed to Initialize.
		/// </summary>
		private CCollRezervacija m_collRezervacija;
		private System.Windows.Forms.Panel pnlButtons;
		private Accounting.ctrlListViewButton ctrlListViewButton1;
		private evmeTor.Controls.ColumnSort colSort;
		#endregion //fields 
		#region Constructor
		public ctrlAllRezervacii()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			LoadControlLanguage();
			lstViewAllRezervacii.Focus();
			// Holds one comparer type per column, in column order; only the fifth, the arrival
			// column, sorts by date, so adding or reordering columns means changing this array to
			// match.
			this.colSort = new evmeTor.Controls.ColumnSort(
				this.lstViewAllRezervacii,
				new Type[] {
							   typeof(evmeTor.Controls.ListViewTextSort),
							   typeof(evmeTor.Controls.ListViewTextSort),
							   typeof(evmeTor.Controls.ListViewTextSort),
							   typeof(evmeTor.Controls.ListViewTextSort),
							   typeof(evmeTor.Controls.ListViewDateSort),
							   typeof(evmeTor.Controls.ListViewTextSort)}
				);

			// Binds the shared button strip to this list and routes its select and escape buttons
			// to the same paths as Enter and Escape.
			ctrlListViewButton1.ListViewForButton = this.lstViewAllRezervacii;
			ctrlListViewButton1.btnEscapeLV.Click+=new EventHandler(btnEscapeLV_Click);
			ctrlListViewButton1.btnSelectLVI.Click+=new EventHandler(btnSelectLVI_Click);
		}
		#endregion //Constructor
		#region Public methods
		/// <summary>
		/// Replaces the list contents; without the Clear, repeated calls would add duplicate rows,
		/// since AllRezervaciiinListView only appends.
		/// </summary>
		public void Initialize(CCollRezervacija collRezervacija)
		{
			m_collRezervacija = collRezervacija;
			if(lstViewAllRezervacii.Items != null)
			{
				lstViewAllRezervacii.Items.Clear();
			}
			AllRezervaciiinListView(m_collRezervacija);
			lstViewAllRezervacii.Focus();
			//set the focus on the first listviewitem			
			this.ActiveControl = this.lstViewAllRezervacii;
			// Selecting and focusing the first row lets Enter pick it at once; an empty collection
			// leaves nothing selected.
			if(lstViewAllRezervacii.Items.Count != 0)
			{
				lstViewAllRezervacii.Items[0].Selected = true;
				lstViewAllRezervacii.Items[0].Focused = true;
			}
		}
		#endregion //Public methods
		#region Component Designer generated code

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstViewAllRezervacii = new System.Windows.Forms.ListView();
			this.columnRezervacijaBroj = new System.Windows.Forms.ColumnHeader();
			this.columnGostin = new System.Windows.Forms.ColumnHeader();
			this.columnRezLice = new System.Windows.Forms.ColumnHeader();
			this.columnRezervantFirma = new System.Windows.Forms.ColumnHeader();
			this.columnOdDatum = new System.Windows.Forms.ColumnHeader();
			this.columnDoDatum = new System.Windows.Forms.ColumnHeader();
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
			this.panel1.Controls.Add(this.lstViewAllRezervacii);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(637, 342);
			this.panel1.TabIndex = 0;
			// 
			// lstViewAllRezervacii
			// 
			this.lstViewAllRezervacii.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnRezervacijaBroj,
																								   this.columnGostin,
																								   this.columnRezLice,
																								   this.columnRezervantFirma,
																								   this.columnOdDatum,
																								   this.columnDoDatum});
			this.lstViewAllRezervacii.FullRowSelect = true;
			this.lstViewAllRezervacii.GridLines = true;
			this.lstViewAllRezervacii.Location = new System.Drawing.Point(3, 3);
			this.lstViewAllRezervacii.Name = "lstViewAllRezervacii";
			this.lstViewAllRezervacii.Size = new System.Drawing.Size(627, 310);
			this.lstViewAllRezervacii.TabIndex = 0;
			this.lstViewAllRezervacii.UseCompatibleStateImageBehavior = false;
			this.lstViewAllRezervacii.View = System.Windows.Forms.View.Details;
			this.lstViewAllRezervacii.DoubleClick += new System.EventHandler(this.lstViewAllRezervacii_DoubleClick);
			this.lstViewAllRezervacii.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllRezervacii_KeyPress);
			// 
			// columnRezervacijaBroj
			// 
			this.columnRezervacijaBroj.Text = "Број";
			// 
			// columnGostin
			// 
			this.columnGostin.Text = "Гостин";
			this.columnGostin.Width = 130;
			// 
			// columnRezLice
			// 
			this.columnRezLice.Text = "Резервант лице";
			this.columnRezLice.Width = 120;
			// 
			// columnRezervantFirma
			// 
			this.columnRezervantFirma.Text = "Резервант фирма";
			this.columnRezervantFirma.Width = 120;
			// 
			// columnOdDatum
			// 
			this.columnOdDatum.Text = "Од";
			this.columnOdDatum.Width = 85;
			// 
			// columnDoDatum
			// 
			this.columnDoDatum.Text = "До";
			this.columnDoDatum.Width = 85;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 315);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(633, 23);
			this.pnlButtons.TabIndex = 38;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(513, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// ctrlAllRezervacii
			// 
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "ctrlAllRezervacii";
			this.Size = new System.Drawing.Size(637, 342);
			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Overwrites the designer's fixed header texts with localized strings, and runs after
		/// InitializeComponent so the headers already exist.
		/// </summary>
		private void LoadControlLanguage()
		{
			this.columnRezervacijaBroj.Text = Lang.GetString("broj");
			this.columnGostin.Text = Lang.GetString("STR_Gostin");
			this.columnRezLice.Text = Lang.GetString("STR_RezervantLice");
			this.columnRezervantFirma.Text = Lang.GetString("STR_RezervantFirma");
			this.columnOdDatum.Text = Lang.GetString("Od");
			this.columnDoDatum.Text = Lang.GetString("Do");
		}	
		#endregion //Component Designer generated code
		#endregion //Component Designer generated code
		#region Private Methods (ListView, no other)

		/// <summary>
		/// Appends one row per reservation that passes the status filter, adding subitems in column
		/// order: number, guest, reserving person, firm, arrival, departure.
		/// </summary>
		public void AllRezervaciiinListView(CCollRezervacija collRezervacija)
		{
			CVratiStatusNaRezervacija vratiStatus = new CVratiStatusNaRezervacija();
			string m_status;
			foreach(IRezervacija rezervacija in collRezervacija)
			{
				// Looks up the status for each reservation; rows with either of the two excluded
				// status strings are skipped entirely.
				m_status = vratiStatus.VratiStatusNaRezervacija(rezervacija.RezervacijaID);
				if(m_status != "Otkazana" && m_status != "Realizirana")
				{
					System.Windows.Forms.ListViewItem listViewItem = new System.Windows.Forms.ListViewItem();
					listViewItem.Text = rezervacija.RezervacijaBroj;
					CVratiGostin vratiGostin = new CVratiGostin();
					// A found guest with a non-empty GuestID shows the trimmed first and last
					// name, a found guest with an empty GuestID shows blank, and no match shows
					// the raw GostinBroj.
					CGostin gostin = vratiGostin.FindGostin(rezervacija.GostinBroj);
					if(gostin != null)
					{
						if(gostin.GuestID != "")
						{
							listViewItem.SubItems.Add(gostin.Ime.Trim() + " " + gostin.Prezime.Trim());
						}
						else
						{
							listViewItem.SubItems.Add("");
						}
					}
					else
					{
						listViewItem.SubItems.Add(rezervacija.GostinBroj);
					}
					listViewItem.SubItems.Add(rezervacija.RezerviralLice);
					CVratiFirma vratiFirma = new CVratiFirma();
					// The firm column shows the trimmed description only when the lookup reports
					// success, otherwise it is blank.
					CSuccesfullNajde successfull = vratiFirma.FindFirma(rezervacija.RezerviralFirma);
					if(successfull.Successful == true)
						listViewItem.SubItems.Add(successfull.Opis.Trim());
					else
						listViewItem.SubItems.Add("");
					listViewItem.SubItems.Add(rezervacija.ArrivalDate.ToShortDateString());
					// When the departure date prints as the fixed string compared here, the column
					// shows the localized STR_Otvoreno text instead of a date.
					if(rezervacija.DepartureDate.ToShortDateString().Trim() == "01.01.2001")
						listViewItem.SubItems.Add(Lang.GetString("STR_Otvoreno"));
					else
						listViewItem.SubItems.Add(rezervacija.DepartureDate.ToShortDateString());
					lstViewAllRezervacii.Items.Add(listViewItem);
				}
			}
			lstViewAllRezervacii.Focus();
		}

		private void lstViewAllRezervacii_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is Enter and 27 is Escape; other keys are ignored.
			switch(e.KeyChar)
			{
				case  (char) 13:
					OnSelectOneOfAllRezervacii();
					break;
				case (char) 27:
					if(EscapeFromRezervacii != null)
					{
						EscapeFromRezervacii(this, null);
					}
					break;
			}
		}

		/// <summary>
		/// Does nothing when no row is selected, so the event never fires with the empty initial
		/// value.
		/// </summary>
		private void OnSelectOneOfAllRezervacii()
		{
			string m_rezervacija = "";
			if(lstViewAllRezervacii.SelectedItems.Count>0)
			{
				if(lstViewAllRezervacii.SelectedItems != null &&
					lstViewAllRezervacii.SelectedItems.Count>0)
				{
					ListViewItem lVI = lstViewAllRezervacii.SelectedItems[0];
					m_rezervacija = lVI.Text;
				}
				if(SelectOneOffAllRezervacii != null)
				{
					SelectOneOffAllRezervacii(this, 
						new SelectFromAllRezervaciiEventArgs(m_rezervacija));
				}
			}
		}
		

		private void lstViewAllRezervacii_DoubleClick(object sender, System.EventArgs e)
		{
			OnSelectOneOfAllRezervacii();
		}

		private void btnSelectLVI_Click(object sender, EventArgs e)
		{
			OnSelectOneOfAllRezervacii();
		}

		private void btnEscapeLV_Click(object sender, EventArgs e)
		{
			if(EscapeFromRezervacii != null)
			{
				EscapeFromRezervacii(this, null);
			}		
		}



		#endregion //Private Methods
	}
	#region Event Arguments Classes
	
	/// 
	/// Select from all rezervacii event and methods
	/// 
	public class SelectFromAllRezervaciiEventArgs : System.EventArgs
	{
		/// <summary>
		/// The reservation number taken from the selected row's Text.
		/// </summary>
		private string rezervacija;
		public SelectFromAllRezervaciiEventArgs(string m_rezervacija)
		{
			rezervacija = m_rezervacija;
		}

		public string Rezervacija
		{
			get
			{
				return rezervacija;
			}
		}
	}
	/// <summary>
	/// Escape event from All rezervacii
	/// </summary>
	public class EscapeFromAllRezervaciiEventArgs : System.EventArgs
	{
		public EscapeFromAllRezervaciiEventArgs()
		{
		}	
	}	
	#endregion //Event Arguments Classes
}
