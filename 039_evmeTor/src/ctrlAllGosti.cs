/*
 * A list view user control that shows guests from a CCollGostin and reports the user's choice
 * through two events. Initialize fills the list and selects the first row. Enter, double-click or
 * the select button raise SelectOneofAllGosti with the chosen GuestID, while Escape or the escape
 * button raise EscapeFromGosti with null arguments. Column captions come from the MultiLang
 * lookup, and ColumnSort sorts the five columns as text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using evmeTor.Controls;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	public delegate void SelectFromAllGostiEventHandler(object sender, SelectFromAllGostiEventArgs arg);
	public delegate void EscapeFromGostiEventHandler(object sender, EscapeFromGostiEventArgs arg);

	public class ctrlAllGosti : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ListView lstViewAllGosti;
		private System.Windows.Forms.ColumnHeader columnGostiIme;
		private System.Windows.Forms.ColumnHeader columnGostiPrezime;
		private System.Windows.Forms.ColumnHeader columnGostiAdresa;
		private System.Windows.Forms.ColumnHeader columnGostiMesto;
		private System.Windows.Forms.ColumnHeader columnGostinBroj;
		private CCollGostin m_collGostin;
		private System.Windows.Forms.Panel pnlButtons;
		private Accounting.ctrlListViewButton ctrlListViewButton1;
		private ColumnSort colSort;

		public event SelectFromAllGostiEventHandler SelectOneofAllGosti;
		public event EscapeFromGostiEventHandler EscapeFromGosti;

		public ctrlAllGosti()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the translated captions replace the designer's
			// defaults.
			LoadControlLanguage();

			this.lstViewAllGosti.SelectedIndexChanged += new EventHandler(lstViewAllGosti_SelectedIndexChanged);

			// One text sorter per column, matching the five columns added in InitializeComponent.
			this.colSort = new ColumnSort(this.lstViewAllGosti,new Type[] {typeof(ListViewTextSort),typeof(ListViewTextSort),typeof(ListViewTextSort),typeof(ListViewTextSort),typeof(ListViewTextSort)});
			// The button control is tied to this list view, and its two buttons are wired to the
			// same select and escape paths as the keyboard.
			ctrlListViewButton1.ListViewForButton = this.lstViewAllGosti;
			ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
			ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);

		}

		/// <summary>
		/// Replaces the shown rows with the given collection; selecting and focusing the first item
		/// lets Enter pick it at once. An empty collection leaves nothing selected.
		/// </summary>
		public void Initialize(CCollGostin collGostin)
		{
			m_collGostin = collGostin;

			if(lstViewAllGosti.Items != null)
			{
				lstViewAllGosti.Items.Clear();
			}
			AllGostiInListView(m_collGostin);
			lstViewAllGosti.Focus();
			this.ActiveControl = lstViewAllGosti;
			if(lstViewAllGosti.Items.Count != 0)
			{
				lstViewAllGosti.Items[0].Selected = true;
				lstViewAllGosti.Items[0].Focused = true;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstViewAllGosti = new System.Windows.Forms.ListView();
			this.columnGostinBroj = new System.Windows.Forms.ColumnHeader();
			this.columnGostiIme = new System.Windows.Forms.ColumnHeader();
			this.columnGostiPrezime = new System.Windows.Forms.ColumnHeader();
			this.columnGostiAdresa = new System.Windows.Forms.ColumnHeader();
			this.columnGostiMesto = new System.Windows.Forms.ColumnHeader();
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
			this.panel1.Controls.Add(this.lstViewAllGosti);

			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;

			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(618, 287);
			this.panel1.TabIndex = 0;
			// 
			// lstViewAllGosti
			// 
			this.lstViewAllGosti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnGostinBroj,
																							   this.columnGostiIme,
																							   this.columnGostiPrezime,
																							   this.columnGostiAdresa,
																							   this.columnGostiMesto});
			this.lstViewAllGosti.FullRowSelect = true;
			this.lstViewAllGosti.GridLines = true;

			this.lstViewAllGosti.Location = new System.Drawing.Point(2, 3);
			this.lstViewAllGosti.MultiSelect = false;
			this.lstViewAllGosti.Name = "lstViewAllGosti";
			this.lstViewAllGosti.Size = new System.Drawing.Size(609, 255);
			this.lstViewAllGosti.TabIndex = 0;
			this.lstViewAllGosti.UseCompatibleStateImageBehavior = false;
			this.lstViewAllGosti.View = System.Windows.Forms.View.Details;
			this.lstViewAllGosti.DoubleClick += new System.EventHandler(this.lstViewAllGosti_DoubleClick);
			this.lstViewAllGosti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllGosti_KeyDown);
			this.lstViewAllGosti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllGosti_KeyPress);
			// 
			// columnGostinBroj
			// 
			this.columnGostinBroj.Text = "Број";
			this.columnGostinBroj.Width = 90;
			// 
			// columnGostiIme
			// 
			this.columnGostiIme.Text = "Име";
			this.columnGostiIme.Width = 110;
			// 
			// columnGostiPrezime
			// 
			this.columnGostiPrezime.Text = "Презиме";
			this.columnGostiPrezime.Width = 125;
			// 
			// columnGostiAdresa
			// 
			this.columnGostiAdresa.Text = "Адреса";
			this.columnGostiAdresa.Width = 170;
			// 
			// columnGostiMesto
			// 
			this.columnGostiMesto.Text = "Место";
			this.columnGostiMesto.Width = 80;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);

			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 260);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(614, 23);
			this.pnlButtons.TabIndex = 35;

			this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(494, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// ctrlAllGosti
			// 
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "ctrlAllGosti";
			this.Size = new System.Drawing.Size(618, 287);

			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void LoadControlLanguage()
		{
			columnGostiAdresa.Text = Lang.GetString("korAdresa");	
			columnGostiIme.Text = Lang.GetString("ime");
			columnGostiMesto.Text = Lang.GetString("korMesto");
			columnGostinBroj.Text = Lang.GetString("broj");
			columnGostiPrezime.Text = Lang.GetString("STR_Prezime"); 
		}

		/// <summary>
		/// Adds rows without clearing, so calling this directly appends to what is shown. Guests
		/// whose GuestID is exactly "XX" are skipped. The item's Tag keeps the untrimmed GuestID
		/// that the selection event passes on, while the visible text is trimmed.
		/// </summary>
		public void AllGostiInListView(CCollGostin collGostin)
		{
			foreach(IGostin gostin in collGostin)
			{
				if(gostin.GuestID != "XX")
				{
					ListViewItem lvWItemGostin = new ListViewItem();
					lvWItemGostin.Tag = gostin.GuestID;
					lvWItemGostin.Text = gostin.GuestID.ToString().Trim();
					lvWItemGostin.SubItems.Add(gostin.Ime);
					lvWItemGostin.SubItems.Add(gostin.Prezime);
					lvWItemGostin.SubItems.Add(gostin.Adresa);
					lvWItemGostin.SubItems.Add(gostin.Mesto);
					lstViewAllGosti.Items.Add(lvWItemGostin);
				}
			}
			lstViewAllGosti.Focus();

		}

		private void lstViewAllGosti_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lstViewAllGosti.SelectedItems != null
				&& lstViewAllGosti.SelectedItems.Count > 0)
			{
				ListViewItem item = (ListViewItem)lstViewAllGosti.SelectedItems[0];			
				string tag = (string)item.Tag;
			}
		}

		private void lstViewAllGosti_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				// Character codes 13 and 27 are Enter and Escape.
				case (char)13:
					OnSelectOneOffAllGosti();
					break;
				case (char)27:
					if(EscapeFromGosti != null)
						EscapeFromGosti(this, null);
					break;
			}
		}

		/// <summary>
		/// Does nothing when no row is selected; otherwise raises SelectOneofAllGosti with the
		/// first selected item's Tag. The event is raised without a null check, so a handler must
		/// be attached before any selection is confirmed.
		/// </summary>
		public void OnSelectOneOffAllGosti()
		{
			string tag = "";
			if(lstViewAllGosti.SelectedItems.Count > 0)
			{
				if (lstViewAllGosti.SelectedItems != null
					&& lstViewAllGosti.SelectedItems.Count > 0)
				{
					ListViewItem item = (ListViewItem)lstViewAllGosti.SelectedItems[0];			
					tag = (string)item.Tag;
				}			
				SelectOneofAllGosti(this, new SelectFromAllGostiEventArgs(tag));				
			}
		}

		private void lstViewAllGosti_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Insert:
					break;
			}
		}

		private void lstViewAllGosti_DoubleClick(object sender, System.EventArgs e)
		{
			OnSelectOneOffAllGosti();
		}

		private void btnSelectLVI_Click(object sender, EventArgs e)
		{
			this.OnSelectOneOffAllGosti();
		}

		private void btnEscapeLV_Click(object sender, EventArgs e)
		{
			if(EscapeFromGosti != null)
				EscapeFromGosti(this, null);
		}
	}

	public class SelectFromAllGostiEventArgs : EventArgs
	{
		private string guestNumber;

		/// <summary>
		/// Carries the GuestID taken from the selected item's Tag.
		/// </summary>
		public SelectFromAllGostiEventArgs(string m_guestNumber)
		{
			guestNumber = m_guestNumber;
		}

		public string GuestNumber
		{
			get
			{
				return guestNumber;
			}
		}
	}

	public class EscapeFromGostiEventArgs : EventArgs
	{
		public EscapeFromGostiEventArgs()
		{
		}
	}
}
