/*
 * A user control that lists products in a three-column ListView and turns user actions into events
 * for its host. Initialize takes a loaded CCollProizvod, refills the list and selects the first
 * row. Enter, double-click or the select button then raise SelectOneOffAllProizvodi with the
 * selected row's code. Escape or the escape button raise EscapeFromProizvodi, and Insert raises
 * NewProizvod. The host subscribes to these events and decides what happens next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	/// <summary>
	/// Summary description for ctrlAllProizvodi.
	/// </summary>
	public class ctrlAllProizvodi : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ListView lstViewAllProizvodi;
		private System.Windows.Forms.ColumnHeader columnSifra;
		private System.Windows.Forms.ColumnHeader columnIme;
		private System.Windows.Forms.ColumnHeader columnBarKod;
		private System.Windows.Forms.Panel pnlButtons;
		private ctrlListViewButton ctrlListViewButton1;
		
		/// <summary>
		/// Kept from Initialize and read only while filling the list.
		/// </summary>
		private CCollProizvod m_colProizvodi;

		public event SelectFromAllProizvodiEventHandler SelectOneOffAllProizvodi;
		public event NewProizvodEventHandler NewProizvod;
		public event EscapeFromProizvodiEventHandler EscapeFromProizvodi;

		/// <summary>
		/// Hooks the shared button control to this ListView and routes its two buttons to the same
		/// handlers the keyboard uses. Header texts are replaced by Lang lookups, overriding the
		/// designer defaults.
		/// </summary>
		public ctrlAllProizvodi()
		{

			InitializeComponent();
            lstViewAllProizvodi.Focus();

            this.ctrlListViewButton1.ListViewForButton = this.lstViewAllProizvodi;
            this.ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
            this.ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
            this.columnSifra.Text = Lang.GetString("Code");
            this.columnIme.Text = Lang.GetString("PrIme");
            this.columnBarKod.Text = Lang.GetString("Barkod");	
		}

        /// <summary>
        /// Clears first because AllProizvodiinListView only appends. colProizvodi must already be
        /// initialized, since enumerating it walks its loaded list. Selecting item 0 lets Enter,
        /// pressed right after opening, pick the first product without any navigation.
        /// </summary>
        public void Initialize(CCollProizvod colProizvodi)
        {
            m_colProizvodi = colProizvodi;
            if (lstViewAllProizvodi.Items != null)
            {
                lstViewAllProizvodi.Items.Clear();
            }
            AllProizvodiinListView(m_colProizvodi);
            lstViewAllProizvodi.Focus();
            ActiveControl = lstViewAllProizvodi;
            if (lstViewAllProizvodi.Items.Count != 0)
            {
                lstViewAllProizvodi.Items[0].Selected = true;
            }
        }
		
		#region Component Designer generated code
		
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewAllProizvodi = new System.Windows.Forms.ListView();
            this.columnSifra = new System.Windows.Forms.ColumnHeader();
            this.columnIme = new System.Windows.Forms.ColumnHeader();
            this.columnBarKod = new System.Windows.Forms.ColumnHeader();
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
            this.panel1.Controls.Add(this.lstViewAllProizvodi);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 218);
            this.panel1.TabIndex = 30;
            // 
            // lstViewAllProizvodi
            // 
            this.lstViewAllProizvodi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSifra,
            this.columnIme,
            this.columnBarKod});
            this.lstViewAllProizvodi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewAllProizvodi.FullRowSelect = true;
            this.lstViewAllProizvodi.GridLines = true;
            this.lstViewAllProizvodi.Location = new System.Drawing.Point(0, 0);
            this.lstViewAllProizvodi.MultiSelect = false;
            this.lstViewAllProizvodi.Name = "lstViewAllProizvodi";
            this.lstViewAllProizvodi.Size = new System.Drawing.Size(446, 191);
            this.lstViewAllProizvodi.TabIndex = 0;
            this.lstViewAllProizvodi.UseCompatibleStateImageBehavior = false;
            this.lstViewAllProizvodi.View = System.Windows.Forms.View.Details;
            this.lstViewAllProizvodi.DoubleClick += new System.EventHandler(this.lstViewAllProizvodi_DoubleClick);
            this.lstViewAllProizvodi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllProizvodi_KeyDown);
            this.lstViewAllProizvodi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllProizvodi_KeyPress);
            // 
            // columnSifra
            // 
            this.columnSifra.Text = "Шифра";
            // 
            // columnIme
            // 
            this.columnIme.Text = "Име на производ";
            this.columnIme.Width = 270;
            // 
            // columnBarKod
            // 
            this.columnBarKod.Text = "Бар код";
            this.columnBarKod.Width = 85;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 191);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(446, 23);
            this.pnlButtons.TabIndex = 31;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(326, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // ctrlAllProizvodi
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ctrlAllProizvodi";
            this.Size = new System.Drawing.Size(450, 218);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		#region ffff

		/// <summary>
		/// The foreach casts each element to IProizvod. The first column holds ProizvodSifra, which
		/// is the value later passed in the selection event.
		/// </summary>
		public void AllProizvodiinListView(CCollProizvod colProizvodi)
		{
			ListViewItem lvi;
			foreach (IProizvod prozivod in colProizvodi)
			{
				lvi = new ListViewItem();
								
				lvi.Text = prozivod.ProizvodSifra;
				lvi.SubItems.Add(prozivod.ProizvodIme);
				lvi.SubItems.Add(prozivod.ProizvodBarkod);

				lstViewAllProizvodi.Items.Add(lvi);
			}
			lstViewAllProizvodi.Focus();
		}
		private void lstViewAllProizvodi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

            switch (e.KeyChar)
            {
                // Enter arrives here as a carriage return.
                case '\r':
                    OnSelectOneOfAllProizvodi();
                	break;

                // Escape is matched as its character code, and the event is raised with null
                // arguments.
                case (char)Keys.Escape:
                    if (EscapeFromProizvodi != null)
                    {
                        EscapeFromProizvodi(this, null);
                    }
                	break;
            }
		}

		/// <summary>
		/// Only the first selected item is used, and with MultiSelect off in the designer setup
		/// there is at most one. With nothing selected, no event is raised.
		/// </summary>
		private void OnSelectOneOfAllProizvodi()
		{
            string proizvod = "";
            if (lstViewAllProizvodi.SelectedItems.Count > 0)
            {
                if (lstViewAllProizvodi.SelectedItems != null && lstViewAllProizvodi.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = (ListViewItem)lstViewAllProizvodi.SelectedItems[0];
                    proizvod = lvi.Text;
                }
                SelectOneOffAllProizvodi(this, new SelectFromAllProizvodiEventArgs(proizvod));
            }

		}

		private void lstViewAllProizvodi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key = e.KeyCode;

			switch (key)
			{
                // Insert raises NewProizvod with null arguments.
                case Keys.Insert:
                    NewProizvod(this, null);
                	break;
			}
		}

        private void lstViewAllProizvodi_DoubleClick(object sender, EventArgs e)
        {
            OnSelectOneOfAllProizvodi();
        }

        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
            if (EscapeFromProizvodi != null)
            {
                EscapeFromProizvodi(this, null);
            }
        }

        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            OnSelectOneOfAllProizvodi();
        }
		#endregion
	}
	public delegate void SelectFromAllProizvodiEventHandler(object sender, SelectFromAllProizvodiEventArgs e);
	/// <summary>
	/// Carries the selected product's code text to the SelectOneOffAllProizvodi handler.
	/// </summary>
	public class SelectFromAllProizvodiEventArgs : EventArgs
	{
		private string proizvod;
		public SelectFromAllProizvodiEventArgs(string m_proizvod)
		{
			proizvod = m_proizvod;
		}

		public string Proizvod
		{
			get
			{
				return proizvod;
			}
		}
	}
	public delegate void EscapeFromProizvodiEventHandler(object sender, EscapeFromProizvodiEventArgs e);
	public class EscapeFromProizvodiEventArgs : EventArgs
	{
		public EscapeFromProizvodiEventArgs()
		{
		}

	}
	public delegate void NewProizvodEventHandler(object sender, NewProizvodEventArgs e);
	public class NewProizvodEventArgs : EventArgs
	{
		public NewProizvodEventArgs()
		{
		}
	}
}
