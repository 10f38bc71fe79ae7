/*
 * A list-view control that shows rooms from a CCollSobi as number, floor, category, single beds
 * and double beds. It reports user actions as events carrying the room number parsed from the
 * first column. Enter, double-click and the select button raise SelectOneofAllSobi, moving the
 * selection raises MoveInAll, Escape and the escape button raise EscapeFromSobi, and Insert raises
 * NewSoba. Selecting a room and pressing Insert both disable the control, and nothing in this
 * control enables it again. Initialize clears the view, fills it and selects the first row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Accounting;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	/// <summary>
	/// EscapeFromSobi and NewSoba are raised here with null arguments, so their handlers must not
	/// read e.
	/// </summary>
	public delegate void SelectFromAllSobiEventHandler(object sender, SelectFromAllSobiEventArgs e);
	public delegate void MoveInAllSobiEventHandler(object sender, MoveInAllSobiEventArgs e);
	public delegate void EscapeFromSobiEventHandler(object sender , EscapeFromSobiEventArgs e);
	public delegate void NewSobaEventHandler(object sender , NewSobaEventArgs e);
	
	/// <summary>
	/// Contains all of the Sobi.
	/// </summary>
	public class ctrlAllSobi : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ListView lstViewAllSobi;
		private System.Windows.Forms.ColumnHeader columnBroj;
		private System.Windows.Forms.ColumnHeader columnKategorija;
		private System.Windows.Forms.ColumnHeader columnSingleBed;
		private System.Windows.Forms.ColumnHeader columnDoubleBed;
		private System.Windows.Forms.ColumnHeader columnSprat;
		private CCollSobi m_collSobi;
		private System.Windows.Forms.Panel pnlButtons;
		private evmeTor.Controls.ColumnSort colSort;
		private Accounting.ctrlListViewButton ctrlListViewButton1;
		
		public ctrlAllSobi()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			LoadControlLanguage();
			lstViewAllSobi.Focus();
			// One sorter type per column, in the order the columns are added. Number, floor and
			// both bed counts sort as integers; the third column, category, sorts as text.
			colSort = new evmeTor.Controls.ColumnSort( this.lstViewAllSobi, new Type[5] { typeof( evmeTor.Controls.ListViewInt32Sort),
																								typeof( evmeTor.Controls.ListViewInt32Sort),
																								typeof( evmeTor.Controls.ListViewTextSort),
																								typeof( evmeTor.Controls.ListViewInt32Sort),
																								typeof( evmeTor.Controls.ListViewInt32Sort) });
			// Binds the button control to this list and routes its select and escape buttons to
			// the same paths as the Enter and Escape keys.
			ctrlListViewButton1.ListViewForButton = lstViewAllSobi;
			this.ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(this.btnSelectLVI_Click);
			this.ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(this.btnEscapeLV_Click);
		}

		/// <summary>
		/// Clears first because AllSobiInListView only appends; calling it twice without clearing
		/// would list each room twice.
		/// </summary>
		public void Initialize(CCollSobi collSobi){
			m_collSobi= collSobi;
			if(lstViewAllSobi.Items != null){
				lstViewAllSobi.Items.Clear();
			}
			AllSobiInListView(m_collSobi);
			lstViewAllSobi.Focus();
			this.ActiveControl = lstViewAllSobi;
			// Selecting the first row fires SelectedIndexChanged, so MoveInAll reports that room
			// at once. An empty collection fires nothing.
			if(lstViewAllSobi.Items.Count!=0){
				lstViewAllSobi.Items[0].Selected=true;
				lstViewAllSobi.Items[0].Focused=true;
			}	
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
			this.lstViewAllSobi = new System.Windows.Forms.ListView();
			this.columnBroj = new System.Windows.Forms.ColumnHeader();
			this.columnSprat = new System.Windows.Forms.ColumnHeader();
			this.columnKategorija = new System.Windows.Forms.ColumnHeader();
			this.columnSingleBed = new System.Windows.Forms.ColumnHeader();
			this.columnDoubleBed = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.pnlButtons);
			this.panel1.Controls.Add(this.lstViewAllSobi);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(610, 313);
			this.panel1.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 286);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(606, 23);
			this.pnlButtons.TabIndex = 33;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(486, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// lstViewAllSobi
			// 
			this.lstViewAllSobi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnBroj,
																							 this.columnSprat,
																							 this.columnKategorija,
																							 this.columnSingleBed,
																							 this.columnDoubleBed});
			this.lstViewAllSobi.FullRowSelect = true;
			this.lstViewAllSobi.GridLines = true;
			this.lstViewAllSobi.Location = new System.Drawing.Point(2, 3);
			this.lstViewAllSobi.MultiSelect = false;
			this.lstViewAllSobi.Name = "lstViewAllSobi";
			this.lstViewAllSobi.Size = new System.Drawing.Size(601, 281);
			this.lstViewAllSobi.TabIndex = 0;
			this.lstViewAllSobi.UseCompatibleStateImageBehavior = false;
			this.lstViewAllSobi.View = System.Windows.Forms.View.Details;
			this.lstViewAllSobi.DoubleClick += new System.EventHandler(this.lstViewAllSobi_DoubleClick);
			this.lstViewAllSobi.SelectedIndexChanged += new System.EventHandler(this.lstViewAllSobi_SelectedIndexChanged);
			this.lstViewAllSobi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllSobi_KeyDown);
			this.lstViewAllSobi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllSobi_KeyPress);
			// 
			// columnBroj
			// 
			this.columnBroj.Text = "Број";
			this.columnBroj.Width = 50;
			// 
			// columnSprat
			// 
			this.columnSprat.Text = "Спрат";
			this.columnSprat.Width = 50;
			// 
			// columnKategorija
			// 
			this.columnKategorija.Text = "Категорија";
			this.columnKategorija.Width = 110;
			// 
			// columnSingleBed
			// 
			this.columnSingleBed.Text = "Ед. кревети";
			this.columnSingleBed.Width = 90;
			// 
			// columnDoubleBed
			// 
			this.columnDoubleBed.Text = "Дв. кревети";
			this.columnDoubleBed.Width = 90;
			// 
			// ctrlAllSobi
			// 
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "ctrlAllSobi";
			this.Size = new System.Drawing.Size(610, 313);
			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Runs after InitializeComponent so these localized headers replace the texts the designer
		/// set.
		/// </summary>
		private void LoadControlLanguage() {
			columnBroj.Text= Lang.GetString("broj");
			columnSprat.Text = Lang.GetString("STR_Sprat");
			columnKategorija.Text = Lang.GetString("STR_Kategorija");
			columnSingleBed.Text = Lang.GetString("STR_SingleBed");
			columnDoubleBed.Text = Lang.GetString("STR_DoubleBed");
		}
		
		public void AllSobiInListView(evmeTor.CCollSobi collSobi){
			foreach(ISoba soba in collSobi){
				ListViewItem lvi = new ListViewItem();
				// The room number is stored as the item text, which the selection handlers later
				// read back with Convert.ToInt32.
				lvi.Text=soba.BrojSoba.ToString();
				lvi.SubItems.Add(soba.Sprat.ToString());
				lvi.SubItems.Add(soba.Kategory.ToString());
				lvi.SubItems.Add(soba.SingleBed.ToString());
				lvi.SubItems.Add(soba.DoubleBed.ToString());
				lstViewAllSobi.Items.Add(lvi);
			}
			lstViewAllSobi.Focus();
		}

		public event SelectFromAllSobiEventHandler SelectOneofAllSobi;
		
		private void lstViewAllSobi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
			switch(e.KeyChar){
				case '\r':
					OnSelectOneOfAllSobi();
					break;
				// 27 is the Escape character.
				case (char)27:
					if(EscapeFromSobi != null)
						EscapeFromSobi(this,null);
					break;
				default:
					break;
			}
		}

		public void OnSelectOneOfAllSobi(){
			int brojSoba=0;
			bool findit=false;
			if(lstViewAllSobi.SelectedItems.Count>0){
				// The control is disabled only when a row is selected; with nothing selected the
				// call does nothing at all.
				this.Enabled=false;
				if(lstViewAllSobi.SelectedItems != null && lstViewAllSobi.SelectedItems.Count > 0){
					ListViewItem lvi=lstViewAllSobi.SelectedItems[0];
					brojSoba = Convert.ToInt32(lvi.Text);
					findit=true;
				}
				if(findit && SelectOneofAllSobi != null)
					SelectOneofAllSobi(this, new SelectFromAllSobiEventArgs(brojSoba));
			}
		}
		
		public event MoveInAllSobiEventHandler MoveInAll;
		
		private void lstViewAllSobi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Keys key = e.KeyCode;
			switch(key){
				case Keys.Insert:
					NewSoba(this,null);
					this.Enabled = false;
					break;
				default:
					break;
			}
		}

		public event NewSobaEventHandler NewSoba;

		private void lstViewAllSobi_SelectedIndexChanged(object sender, System.EventArgs e) {
			int brojSoba=0;
			bool findit=false;
			// SelectedIndexChanged also fires when a row is deselected; with an empty selection no
			// MoveInAll is raised.
			if(lstViewAllSobi.SelectedItems != null && lstViewAllSobi.SelectedItems.Count > 0){
				ListViewItem lvi=lstViewAllSobi.SelectedItems[0];
				brojSoba = Convert.ToInt32(lvi.Text);
				findit=true;
			}
			if(findit && MoveInAll != null)
				MoveInAll(this, new MoveInAllSobiEventArgs(brojSoba));
		}
		
		private void lstViewAllSobi_DoubleClick(object sender, System.EventArgs e) {
			OnSelectOneOfAllSobi();
		}

		public event EscapeFromSobiEventHandler EscapeFromSobi;
		private void btnEscapeLV_Click(object sender, EventArgs e) {
			if(EscapeFromSobi != null)
				EscapeFromSobi(this,null);
		}

		private void btnSelectLVI_Click(object sender, EventArgs e) {
			OnSelectOneOfAllSobi();
		}

	}

	public class SelectFromAllSobiEventArgs : EventArgs{
		private int brojSoba;
		public SelectFromAllSobiEventArgs(int m_soba){
			brojSoba=m_soba;
		}
		
		public int BrojSoba{
			get{return brojSoba;}
		}
	}
	
	public class MoveInAllSobiEventArgs : EventArgs{
		private int brojSoba;
		public MoveInAllSobiEventArgs(int m_brojaSoba) {
			brojSoba = m_brojaSoba;
		}
		public int BrojSoba {
			get{
				return brojSoba;
			}
		}
	}
	
	public class EscapeFromSobiEventArgs : EventArgs{
		public EscapeFromSobiEventArgs() {
		}
	}

	public class NewSobaEventArgs : EventArgs{
		public NewSobaEventArgs() {
		}
	}
}
