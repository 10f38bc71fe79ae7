/*
 * Shows every payment method of a CColPlacanje in a three-column list and turns user actions into
 * events for its host. Selecting a row raises MoveInAll with the row's values. Enter, double-click
 * or the select button raise SelectOneofAllPlacanja with the code. Insert raises NewPlacanje, and
 * Escape or the escape button raise EscapeFromPlacanja. The active flag is shown as localized text
 * for "D" or "N" and mapped back when read, so both directions depend on the same Lang keys.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
                #region ctrlAllNaciniNaPlacanje events
		public class ctrlAllNaciniNaPlacanje : System.Windows.Forms.UserControl
	{
		public event SelectFromAllPlacanjaEventHandler SelectOneofAllPlacanja;
		public event EscapeFromPlacanjeEventHandler EscapeFromPlacanja;
		public event NewPlacanjeEventHandler NewPlacanje;
		public event MoveInAllPalcanjaEventHandler MoveInAll;
		public ListView lstViewAllPlacanje;
		private System.Windows.Forms.ColumnHeader columnPlacanje;
		private System.Windows.Forms.ColumnHeader columnPlacanjeIme;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ColumnHeader columnAktivna;
		private System.Windows.Forms.Panel pnlButtons;
		private ctrlListViewButton ctrlListViewButton1;
		private CColPlacanje m_colPlacanje;
                    
                    

		/// <summary>
		/// ctrlListViewButton1 is bound to the list so its buttons act on it. The designer's column
		/// titles are replaced with localized text.
		/// </summary>
		public ctrlAllNaciniNaPlacanje()
			{

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				lstViewAllPlacanje.SelectedIndexChanged += new EventHandler(lstViewAllPlacanje_SelectedIndexChanged);
				lstViewAllPlacanje.Focus();
               
				ctrlListViewButton1.ListViewForButton = this.lstViewAllPlacanje;
				ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
				ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);


				this.columnPlacanje.Text = Lang.GetString("Placanje");
				this.columnPlacanjeIme.Text = Lang.GetString("description");
				this.columnAktivna.Text = Lang.GetString("active");

			}

		/// <summary>
		/// The list is cleared before filling, so a second call replaces the rows and does not add
		/// to them. The first row, if any, is selected so keyboard use starts there.
		/// </summary>
		public void Initialize(CColPlacanje chkplacanje)
		{
			m_colPlacanje = chkplacanje;
			if(lstViewAllPlacanje.Items != null)
				lstViewAllPlacanje.Items.Clear();

			
			AllPlacanjeinListView(this.m_colPlacanje);
			lstViewAllPlacanje.Focus();
			this.ActiveControl = lstViewAllPlacanje;
			if(lstViewAllPlacanje.Items.Count != 0)
				lstViewAllPlacanje.Items[0].Selected = true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
{
this.lstViewAllPlacanje = new System.Windows.Forms.ListView();
this.columnPlacanje = new System.Windows.Forms.ColumnHeader();
this.columnPlacanjeIme = new System.Windows.Forms.ColumnHeader();
this.columnAktivna = new System.Windows.Forms.ColumnHeader();
this.panel1 = new System.Windows.Forms.Panel();
this.pnlButtons = new System.Windows.Forms.Panel();
this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
this.panel1.SuspendLayout();
this.pnlButtons.SuspendLayout();
this.SuspendLayout();
// 
// lstViewAllPlacanje
// 
this.lstViewAllPlacanje.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPlacanje,
            this.columnPlacanjeIme,
            this.columnAktivna});
this.lstViewAllPlacanje.Dock = System.Windows.Forms.DockStyle.Fill;
this.lstViewAllPlacanje.FullRowSelect = true;
this.lstViewAllPlacanje.GridLines = true;
this.lstViewAllPlacanje.Location = new System.Drawing.Point(0,0);
this.lstViewAllPlacanje.MultiSelect = false;
this.lstViewAllPlacanje.Name = "lstViewAllPlacanje";
this.lstViewAllPlacanje.Size = new System.Drawing.Size(636,154);
this.lstViewAllPlacanje.TabIndex = 0;
this.lstViewAllPlacanje.UseCompatibleStateImageBehavior = false;
this.lstViewAllPlacanje.View = System.Windows.Forms.View.Details;
this.lstViewAllPlacanje.DoubleClick += new System.EventHandler(this.lstViewAllPlacanje_DoubleClick);
this.lstViewAllPlacanje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllPlacanje_KeyDown);
this.lstViewAllPlacanje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllPlacanje_KeyPress);
// 
// columnPlacanje
// 
this.columnPlacanje.Text = "Плаќање";
this.columnPlacanje.Width = 80;
// 
// columnPlacanjeIme
// 
this.columnPlacanjeIme.Text = "Опис";
this.columnPlacanjeIme.Width = 175;
// 
// columnAktivna
// 
this.columnAktivna.Text = "Активна";
this.columnAktivna.Width = 80;
// 
// panel1
// 
this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.panel1.Controls.Add(this.lstViewAllPlacanje);
this.panel1.Controls.Add(this.pnlButtons);
this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel1.Location = new System.Drawing.Point(0,0);
this.panel1.Name = "panel1";
this.panel1.Size = new System.Drawing.Size(640,181);
this.panel1.TabIndex = 0;
// 
// pnlButtons
// 
this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
this.pnlButtons.Location = new System.Drawing.Point(0,154);
this.pnlButtons.Name = "pnlButtons";
this.pnlButtons.Size = new System.Drawing.Size(636,23);
this.pnlButtons.TabIndex = 32;
// 
// ctrlListViewButton1
// 
this.ctrlListViewButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
this.ctrlListViewButton1.ListViewForButton = null;
this.ctrlListViewButton1.Location = new System.Drawing.Point(516,1);
this.ctrlListViewButton1.Name = "ctrlListViewButton1";
this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
this.ctrlListViewButton1.TabIndex = 0;
// 
// ctrlAllNaciniNaPlacanje
// 
this.Controls.Add(this.panel1);
this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
this.Name = "ctrlAllNaciniNaPlacanje";
this.Size = new System.Drawing.Size(640,181);
this.panel1.ResumeLayout(false);
this.pnlButtons.ResumeLayout(false);
this.ResumeLayout(false);
}
		#endregion

		/// <summary>
		/// Adds rows without clearing, so calling this directly appends. Any Aktivna value other
		/// than "D" or "N" gives an empty third column; for example, "X" shows a blank cell.
		/// </summary>
		public void AllPlacanjeinListView(CColPlacanje colPlacanje)
		{
			foreach(IPlacanje Placanje in colPlacanje)
			{
				ListViewItem LVIPlacanje = new ListViewItem();

				LVIPlacanje.Text = Placanje.Placanje;
				LVIPlacanje.SubItems.Add( Placanje.PlacanjeIme);

				string retValue = string.Empty;

				if(Placanje.Aktivna == "D")
				{
					retValue = Lang.GetString("D");
				}

				else if(Placanje.Aktivna == "N")
				{
					retValue = Lang.GetString("N");
				}

				LVIPlacanje.SubItems.Add(retValue);

				this.lstViewAllPlacanje.Items.Add(LVIPlacanje);
			}
			lstViewAllPlacanje.Focus();
		}

		#region ListView events

		/// <summary>
		/// Runs on every selection change, including when the selection empties, and then sends
		/// three empty strings. The third column's text is turned back into "D" or "N" by comparing
		/// it with the same localized strings used when filling.
		/// </summary>
		private void lstViewAllPlacanje_SelectedIndexChanged(object sender, EventArgs e)
		{
			string placanje = "";
			string placanjeIme = "";
			string aktivna = "";
			if(lstViewAllPlacanje.SelectedItems != null && lstViewAllPlacanje.SelectedItems.Count > 0)
			{
				ListViewItem LVIPlacanje = lstViewAllPlacanje.SelectedItems[0];
				placanje = LVIPlacanje.Text;
				placanjeIme = LVIPlacanje.SubItems[1].Text;
				string retValue = string.Empty;
				if(LVIPlacanje.SubItems[2].Text == Lang.GetString("D"))
				{
					retValue = "D";
				}
				else if(LVIPlacanje.SubItems[2].Text == Lang.GetString("N"))
				{
					retValue = "N";
				}
				aktivna = retValue;
			}
							
			MoveInAll(this, new MoveInAllPalcanjaEventArgs(placanje, placanjeIme, aktivna)); 
		}

		#endregion

		#region Key Handling and paint escape etc

		private void lstViewAllPlacanje_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				// 13 is the Enter character and 27 is Escape.
				case (char)13: 
					this.OnSelectOneofAllPlacanja();
					break;
				case (char)27:
					if(EscapeFromPlacanja != null) EscapeFromPlacanja(this, null);
					break;
			}
		}

		/// <summary>
		/// Acts only when a row is selected, so Enter on an empty list does nothing. It disables
		/// the whole control before raising the event, and nothing in this control enables it
		/// again.
		/// </summary>
		public void OnSelectOneofAllPlacanja()
		{
			string placanje = "";
			// od listata
			
			if(this.lstViewAllPlacanje.SelectedItems.Count > 0)
			{
				this.Enabled = false;
				if(lstViewAllPlacanje.SelectedItems != null && lstViewAllPlacanje.SelectedItems.Count > 0)
				{
					ListViewItem LVIPlacanje = lstViewAllPlacanje.SelectedItems[0];
					placanje = LVIPlacanje.Text;
				}
				SelectOneofAllPlacanja(this, new SelectFromAllPlacanjaEventArgs(placanje));
				
			}
		}

		private void lstViewAllPlacanje_KeyDown(object sender, KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				// Insert raises NewPlacanje with null arguments and then disables the control, as
				// a selection does.
				case Keys.Insert :
					NewPlacanje(this,null);
					this.Enabled = false;
					break;
			}
		}

		private void lstViewAllPlacanje_DoubleClick(object sender, EventArgs e)
		{
			OnSelectOneofAllPlacanja();
		}

		private void btnSelectLVI_Click(object sender, EventArgs e)
		{
			OnSelectOneofAllPlacanja();
		}

		private void btnEscapeLV_Click(object sender, EventArgs e)
		{
			if(EscapeFromPlacanja != null) EscapeFromPlacanja(this, null);
		}
		#endregion
	}
	#endregion
}
