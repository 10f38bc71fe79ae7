/*
 * User control that lists view records in a two-column ListView and reports the user's actions
 * through events. Initialize clears the list, fills it from a CCollPogledi and selects the first
 * row. Moving the selection raises MoveInAll. Enter, a double click or the select button raise
 * SelectOneofAllPogledi, while Escape or the escape button raise EscapeFromPogledi, and Insert
 * raises NewPogled. Selecting and Insert both disable the control, and nothing in it enables it
 * again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using evveVio.Base;
using Accounting;

namespace evmeTor
{
	#region class ctrlAllPogledi 

	public class ctrlAllPogledi : System.Windows.Forms.UserControl
	{

		#region private variable
		public System.Windows.Forms.ListView lstViewAllPogledi;
		private System.Windows.Forms.ColumnHeader columnPogled;
		private System.Windows.Forms.ColumnHeader columnPogledOpis;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlButtons;
		private CCollPogledi m_collPogledi;
		private Accounting.ctrlListViewButton ctrlListViewButton1;
		#endregion

		#region Event
		public event SelectFromAllPoglediEventHandler SelectOneofAllPogledi;
			
		public event EscapeFromPoglediEventHandler EscapeFromPogledi;
		public event NewPogledEventHandler NewPogled;
		public event MoveInAllPoglediEventHandler MoveInAll;
		#endregion

		#region constructor
		public ctrlAllPogledi()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Language translation loaded
			LoadControlLanguage();


			this.lstViewAllPogledi.SelectedIndexChanged += new EventHandler(lstViewAllPogledi_SelectedIndexChanged);


			lstViewAllPogledi.Focus();


			// InitializeComponent sets ListViewForButton to null, so the list is linked here,
			// after that call.
			ctrlListViewButton1.ListViewForButton = lstViewAllPogledi;
			ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
			ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);

		}
		#endregion

		/// <summary>
		/// Replaces the designer's column captions with translated ones, so it must run after
		/// InitializeComponent, which sets them.
		/// </summary>
		private void LoadControlLanguage()
		{
			// Language translation of Interface
			columnPogled.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Pogled");
			columnPogledOpis.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("description");
		}

		private void lstViewAllPogledi_SelectedIndexChanged(object sender, EventArgs e)
		{
			string sPogled = "";
			string sPogledOpis = "";

			// When nothing is selected, as can happen while one row gives way to another, handlers
			// get two empty strings.
			if (lstViewAllPogledi.SelectedItems != null && lstViewAllPogledi.SelectedItems.Count > 0)
			{
				ListViewItem item = lstViewAllPogledi.SelectedItems[0];
				sPogled = item.Text;
				// SubItems[1] is the description column that AllPoglediInListView adds to each
				// row.
				sPogledOpis = item.SubItems[1].Text;
			}

			if ( MoveInAll != null ) 
			{
				MoveInAll(this, new MoveInAllPoglediEventArgs(sPogled, sPogledOpis) );
			}
	
	
		}

		public void Initialize(CCollPogledi collPogled)
		{
			m_collPogledi = collPogled;

			if (lstViewAllPogledi.Items != null)
			{
				lstViewAllPogledi.Items.Clear();
			}

			AllPoglediInListView(m_collPogledi);

			// for inserirane so insert
			lstViewAllPogledi.Focus();
			this.ActiveControl = lstViewAllPogledi;

			// Selecting row 0 raises SelectedIndexChanged, so a MoveInAll handler that is already
			// attached hears about the first record.
			if (lstViewAllPogledi.Items.Count != 0)
			{
				lstViewAllPogledi.Items[0].Selected = true; 
				lstViewAllPogledi.Items[0].Focused = true; 
			}
		}

		private void InitializeComponent()
		{
			this.lstViewAllPogledi = new System.Windows.Forms.ListView();
			this.columnPogled = new System.Windows.Forms.ColumnHeader();
			this.columnPogledOpis = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstViewAllPogledi
			// 
			this.lstViewAllPogledi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnPogled,
																								 this.columnPogledOpis});
			this.lstViewAllPogledi.FullRowSelect = true;
			this.lstViewAllPogledi.GridLines = true;
			this.lstViewAllPogledi.Location = new System.Drawing.Point(2, 3);
			this.lstViewAllPogledi.MultiSelect = false;
			this.lstViewAllPogledi.Name = "lstViewAllPogledi";
			this.lstViewAllPogledi.Size = new System.Drawing.Size(448, 171);
			this.lstViewAllPogledi.TabIndex = 0;
			this.lstViewAllPogledi.UseCompatibleStateImageBehavior = false;
			this.lstViewAllPogledi.View = System.Windows.Forms.View.Details;
			this.lstViewAllPogledi.DoubleClick += new System.EventHandler(this.lstViewAllPogledi_DoubleClick);
			this.lstViewAllPogledi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllPogledi_KeyDown);
			this.lstViewAllPogledi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllPogledi_KeyPress);
			// 
			// columnPogled
			// 
			this.columnPogled.Text = "Поглед";
			this.columnPogled.Width = 80;
			// 
			// columnPogledOpis
			// 
			this.columnPogledOpis.Text = "Опис";
			this.columnPogledOpis.Width = 195;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.pnlButtons);
			this.panel1.Controls.Add(this.lstViewAllPogledi);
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
			this.pnlButtons.TabIndex = 37;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(334, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// ctrlAllPogledi
			// 
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "ctrlAllPogledi";
			this.Size = new System.Drawing.Size(458, 203);
			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Appends without clearing, so calling it twice shows each record twice, which is why
		/// Initialize clears first. Each record becomes one row, with Pogled as the item text and
		/// PogledOpis as the second column.
		/// </summary>
		public void AllPoglediInListView(CCollPogledi collPogled)
		{
			ListViewItem lvitem;

			foreach (IPogledi Pogled in collPogled)
			{

				lvitem = new ListViewItem();
				lvitem.Text = Pogled.Pogled;

				lvitem.SubItems.Add(Pogled.PogledOpis);
				

				lstViewAllPogledi.Items.Add(lvitem);
			}

			lstViewAllPogledi.Focus();
		}

		
		private void lstViewAllPogledi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				// Character 13 is Enter and 27 is Escape.
				case (char)13:
					OnSelectOneOfAllPogledi();
					break;
				case (char)27:
					if (EscapeFromPogledi != null)
					{
						EscapeFromPogledi(this, null);
					}

					break;
			}
		}

		public void OnSelectOneOfAllPogledi()
		{
			string sPogled = "";
			string sPogledOpis = "";

			// Does nothing when no row is selected, so an empty list never raises
			// SelectOneofAllPogledi or disables the control.
			if (lstViewAllPogledi.SelectedItems.Count > 0)
			{
				this.Enabled = false;

				if (lstViewAllPogledi.SelectedItems != null && lstViewAllPogledi.SelectedItems.Count > 0)
				{
					ListViewItem item = lstViewAllPogledi.SelectedItems[0];
					sPogled = item.Text;
					sPogledOpis = item.SubItems[1].Text;
				}

				if ( SelectOneofAllPogledi != null ) 
				{
					SelectOneofAllPogledi(this, new SelectFromAllPoglediEventArgs(sPogled, sPogledOpis) );
				}
			}			

		}

		private void lstViewAllPogledi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys KeyCode;			
			KeyCode = e.KeyCode;

			if (KeyCode == Keys.Insert)
			{
				// NewPogled is raised only when a handler is attached.
				if (NewPogled != null)
				{
					NewPogled(this, null);
					this.Enabled = false;
				}
			}

		}

		private void lstViewAllPogledi_DoubleClick(object sender, System.EventArgs e)
		{			
			OnSelectOneOfAllPogledi();	
			return;		
		}

		private void btnSelectLVI_Click(object sender, System.EventArgs e)
		{
			OnSelectOneOfAllPogledi();
		}
		
		private void btnEscapeLV_Click(object sender, System.EventArgs e)
		{
			if (EscapeFromPogledi != null)
			{
				EscapeFromPogledi(this, null);
			}
		}

	}
	#endregion
}
