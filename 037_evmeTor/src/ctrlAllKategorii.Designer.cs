using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace evmeTor
{
	public partial class ctrlAllKategorii
	{

		#region Events

		public event SelectFromAllKategoriiEventHandler SelectOneofAllKategory;

		public event EscapeFromKategoriiEventHandler EscapeFromKategory;

		public event NewKategoryEventHandler NewKategory;

		public event MoveInAllKategoriiEventHandler MoveInAll;

		#endregion
		#region Constructors
		public ctrlAllKategorii()
		{
			InitializeComponent();
			this.LoadControlLanguage();
			this.lstViewAllKategorii.SelectedIndexChanged += new System.EventHandler(this.lstViewAllLica_SelectedIndexChanged);
			this.lstViewAllKategorii.Focus();

			this.ctrlListViewButton1.ListViewForButton = this.lstViewAllKategorii;
			this.ctrlListViewButton1.btnEscapeLV.Click += new System.EventHandler(this.btnEscapeLV_Click);
			this.ctrlListViewButton1.btnSelectLVI.Click += new System.EventHandler(this.btnSelectLVI_Click);
		}
		#endregion //Constructors


		private void LoadControlLanguage()
		{
			this.columnKategory.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Kategorija");
			this.columnKategorijaOpis.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("description");
		}


		#region Methods

		private void lstViewAllLica_SelectedIndexChanged(object sender, EventArgs e)
		{
			#region code
			string selectedkategorija = "";
			string selectedopis = "";


			if (lstViewAllKategorii.SelectedItems != null && lstViewAllKategorii.SelectedItems.Count > 0)
			{
				ListViewItem itemSelctd = lstViewAllKategorii.SelectedItems[0];

				selectedkategorija = itemSelctd.Text;
				selectedopis = itemSelctd.SubItems[1].Text;
			}
			#endregion code
			//raise event
			if (MoveInAll != null)
			{
				MoveInAll(this, new MoveInAllKategoriiEventArgs(selectedkategorija, selectedopis));
			}

		}

		public void Initialize(CCollKategorija collKat)
		{
			#region code

			m_collKategorija = collKat;

			//Clear the listview
			if (this.lstViewAllKategorii.Items != null)
			{
				this.lstViewAllKategorii.Items.Clear();
			}

			AllKategoriiInListView(m_collKategorija);

			this.lstViewAllKategorii.Focus();
			this.ActiveControl = this.lstViewAllKategorii;

			if (this.lstViewAllKategorii.Items.Count != 0)
			{
				this.lstViewAllKategorii.Items[0].Selected = true;
				this.lstViewAllKategorii.Items[0].Focused = true;
			}

			#endregion //code
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lstViewAllKategorii = new System.Windows.Forms.ListView();
			this.columnKategory = new System.Windows.Forms.ColumnHeader();
			this.columnKategorijaOpis = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstViewAllKategorii
			// 
			this.lstViewAllKategorii.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnKategory,
			this.columnKategorijaOpis});
			this.lstViewAllKategorii.FullRowSelect = true;
			this.lstViewAllKategorii.GridLines = true;
			this.lstViewAllKategorii.Location = new System.Drawing.Point(2, 3);
			this.lstViewAllKategorii.MultiSelect = false;
			this.lstViewAllKategorii.Name = "lstViewAllKategorii";
			this.lstViewAllKategorii.Size = new System.Drawing.Size(448, 171);
			this.lstViewAllKategorii.TabIndex = 0;
			this.lstViewAllKategorii.UseCompatibleStateImageBehavior = false;
			this.lstViewAllKategorii.View = System.Windows.Forms.View.Details;
			this.lstViewAllKategorii.DoubleClick += new System.EventHandler(this.lstViewAllKategorii_DoubleClick);
			this.lstViewAllKategorii.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllKategorii_KeyDown);
			this.lstViewAllKategorii.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllKategorii_KeyPress);
			// 
			// columnKategory
			// 
			this.columnKategory.Text = "Категорија";
			this.columnKategory.Width = 80;
			// 
			// columnKategorijaOpis
			// 
			this.columnKategorijaOpis.Text = "Опис";
			this.columnKategorijaOpis.Width = 195;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.pnlButtons);
			this.panel1.Controls.Add(this.lstViewAllKategorii);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(458, 203);
			this.panel1.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 176);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(454, 23);
			this.pnlButtons.TabIndex = 36;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(334, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// ctrlAllKategorii
			// 
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "ctrlAllKategorii";
			this.Size = new System.Drawing.Size(458, 203);
			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
