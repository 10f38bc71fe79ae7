/*
 * ctrlAllTarifi shows tariffs in a four-column list view and turns keyboard, mouse and button
 * input into events for its host. Initialize takes a CColTarifa, refills the list and selects the
 * first row. Every selection change raises MoveInAll with the row's values; Enter, double-click or
 * the select button raise SelectOneofAllTarifi with the row's code; Esc or the escape button raise
 * EscapeFromTarifi; Insert raises NewTarifi. The active flag is shown as translated text and
 * turned back into "D" or "N" when read, and this control only ever sets Enabled to false, after a
 * selection or an Insert.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MultiLang = ZalmeDor.IServices.MultiLang;

namespace Accounting 
{
	public delegate void SelectFromAllTarifiEventHandler(object sender, SelectFromAllTarifiEventArgs arg);
	public delegate void EscapeFromTarifiEventHandler(object sender, EscapeFromTarifiEventArgs arg);
	public delegate void NewTarifiEventHandler(object sender, NewTarifiEventArgs arg);
	public delegate void MoveInAllTarifiEventHandler(object sender, MoveInAllTarifiEventArgs arg);

	#region CtrlAllTarifi
	public class ctrlAllTarifi : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ListView lstViewAllTarifi;
		private System.Windows.Forms.ColumnHeader columnTarifi;
		private System.Windows.Forms.ColumnHeader columnOpis;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ColumnHeader columnProcent;
		private System.Windows.Forms.Panel pnlButtons;
		private ctrlListViewButton ctrlListViewButton1;
		private System.Windows.Forms.ColumnHeader columnAktivna;
		private CColTarifa m_colTarifi;
		public event SelectFromAllTarifiEventHandler SelectOneofAllTarifi;
		public event EscapeFromTarifiEventHandler EscapeFromTarifi;
		public event NewTarifiEventHandler    NewTarifi;
		public event MoveInAllTarifiEventHandler MoveInAll;
		/// <summary>
		/// The list is handed to the button control, and its buttons are wired to the same select
		/// and escape paths as the keys.
		/// </summary>
		public ctrlAllTarifi()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			lstViewAllTarifi.Focus();
			lstViewAllTarifi.SelectedIndexChanged +=new EventHandler(lstViewAllTarifi_SelectedIndexChanged);
		
			//events
			ctrlListViewButton1.ListViewForButton = lstViewAllTarifi;
			ctrlListViewButton1.btnEscapeLV.Click +=new EventHandler(btnEscapeLV_Click);
			ctrlListViewButton1.btnSelectLVI.Click +=new EventHandler(btnSelectLVI_Click);
		
			columnTarifi.Text = MultiLang.Lang.GetString("Tarifa");
			columnOpis.Text = MultiLang.Lang.GetString("description");
			columnAktivna.Text =  MultiLang.Lang.GetString("active");
			columnProcent.Text = MultiLang.Lang.GetString("Procent");
		}
			
		/// <summary>
		/// Clears the list before filling it, because AllTarifiinListView only appends; selecting
		/// the first row fires SelectedIndexChanged and so MoveInAll for that row.
		/// </summary>
		public void Initialize(CColTarifa colZsmetka)
		{
			m_colTarifi = colZsmetka;
			if(lstViewAllTarifi.Items!= null)
			{
				lstViewAllTarifi.Items.Clear();
			}
			AllTarifiinListView(m_colTarifi);
			lstViewAllTarifi.Focus();
			this.ActiveControl = lstViewAllTarifi;
			if(lstViewAllTarifi.Items.Count>0)
			{
				lstViewAllTarifi.Items[0].Selected = true;
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstViewAllTarifi = new System.Windows.Forms.ListView();
			this.columnTarifi = new System.Windows.Forms.ColumnHeader();
			this.columnOpis = new System.Windows.Forms.ColumnHeader();
			this.columnProcent = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctrlListViewButton1 = new ctrlListViewButton();
			this.columnAktivna = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstViewAllTarifi
			// 
			this.lstViewAllTarifi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                               this.columnTarifi,
                                                                                               this.columnOpis,
                                                                                               this.columnProcent,
                                                                                               this.columnAktivna});
			this.lstViewAllTarifi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewAllTarifi.FullRowSelect = true;
			this.lstViewAllTarifi.GridLines = true;
			this.lstViewAllTarifi.Location = new System.Drawing.Point(0, 0);
			this.lstViewAllTarifi.MultiSelect = false;
			this.lstViewAllTarifi.Name = "lstViewAllTarifi";
			this.lstViewAllTarifi.Size = new System.Drawing.Size(636, 154);
			this.lstViewAllTarifi.TabIndex = 0;
			this.lstViewAllTarifi.UseCompatibleStateImageBehavior = false;
			this.lstViewAllTarifi.View = System.Windows.Forms.View.Details;
			this.lstViewAllTarifi.DoubleClick += new System.EventHandler(this.lstViewAllTarifi_DoubleClick);
			this.lstViewAllTarifi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllTarifi_KeyDown);
			this.lstViewAllTarifi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllTarifi_KeyPress);
			// 
			// columnTarifi
			// 
			this.columnTarifi.Text = "Тарифи";
			// 
			// columnOpis
			// 
			this.columnOpis.Text = "Опис";
			this.columnOpis.Width = 160;
			// 
			// columnProcent
			// 
			this.columnProcent.Text = "Процент";
			this.columnProcent.Width = 65;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.lstViewAllTarifi,
                                                                                 this.pnlButtons});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(640, 181);
			this.panel1.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.ctrlListViewButton1});
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 154);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(636, 23);
			this.pnlButtons.TabIndex = 32;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(516, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// columnAktivna
			// 
			this.columnAktivna.Text = "Активна";
			this.columnAktivna.Width = 70;
			// 
			// ctrlAllTarifi
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panel1});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "ctrlAllTarifi";
			this.Size = new System.Drawing.Size(640, 181);
			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region methods
		/// <summary>
		/// Columns hold code, name, percentage and the flag's translated text; a flag other than
		/// "D" or "N" shows as empty.
		/// </summary>
		public void AllTarifiinListView(CColTarifa colTarifi)
		{
			ListViewItem lvi;
			foreach(ITarifa Tarifa in colTarifi)
			{
				lvi = new ListViewItem();
			
				lvi.Text = Tarifa.Tarifa;
				lvi.SubItems.Add(Tarifa.TarifaIme);
				lvi.SubItems.Add(Tarifa.Procent.ToString());
				string m_Aktivna = string.Empty;
				if(Tarifa.Aktivna == "D")
				{
					m_Aktivna = MultiLang.Lang.GetString("D");
				}
				else if(Tarifa.Aktivna == "N")
				{
					m_Aktivna = MultiLang.Lang.GetString("N");
				}
				lvi.SubItems.Add(m_Aktivna);

				lstViewAllTarifi.Items.Add(lvi);
			}	
			lstViewAllTarifi.Focus();
		}
		#endregion

		#region lstViewAllZsmetki
		
		private void lstViewAllTarifi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				// Enter (13) and Esc (27) arrive as characters here, while Insert has no character
				// and is handled in KeyDown.
				case (Char)13:
					OnselectOneOfAllTarifi();
					break;
				case (Char)27:
					if(EscapeFromTarifi != null)
					{
						EscapeFromTarifi(this,(EscapeFromTarifiEventArgs)null);
					}
					break;
			}
		}
		
		/// <summary>
		/// With no row selected nothing happens; otherwise the control is disabled and the selected
		/// row's code is sent.
		/// </summary>
		public void OnselectOneOfAllTarifi()
		{
			string m_Tarifi= "";
			if(lstViewAllTarifi.SelectedItems.Count>0)
			{
				this.Enabled = false;
				if (lstViewAllTarifi.SelectedItems != null && lstViewAllTarifi.SelectedItems.Count > 0)
				{
					ListViewItem currentItem = lstViewAllTarifi.SelectedItems[0];
					m_Tarifi = currentItem.Text;
				}
				SelectOneofAllTarifi(this,new SelectFromAllTarifiEventArgs(m_Tarifi));
			}
		}


		#endregion
		
		/// <summary>
		/// Also fires when the selection is cleared, and MoveInAll then carries four empty strings.
		/// </summary>
		private void lstViewAllTarifi_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string m_Tarifa = "";
			string m_TarifaIme = "";
			string m_Procent = "";
			string m_Aktivna = "";
			if (lstViewAllTarifi.SelectedItems != null && lstViewAllTarifi.SelectedItems.Count > 0)
			{
				ListViewItem currentItem = lstViewAllTarifi.SelectedItems[0];
				m_Tarifa = currentItem.Text;
				m_TarifaIme = currentItem.SubItems[1].Text;
				m_Procent = currentItem.SubItems[2].Text;
				string m_al_Aktiven = string.Empty;
				// The flag code is recovered by comparing the shown text with the translations of
				// "D" and "N": a row showing the translation of "D" gives back "D", and any other
				// text gives an empty flag.
				if(currentItem.SubItems[3].Text == MultiLang.Lang.GetString("D"))
				{
					m_al_Aktiven = "D";
				}
				else if(currentItem.SubItems[3].Text == MultiLang.Lang.GetString("N"))
				{
					m_al_Aktiven = "N";
				}
				m_Aktivna = m_al_Aktiven;
				
			}
			if(MoveInAll != null)
			{
				MoveInAll(this,new MoveInAllTarifiEventArgs(m_Tarifa, m_TarifaIme, m_Procent, m_Aktivna));
			}
		}

		private void lstViewAllTarifi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys m_KeyCode = e.KeyCode;
			switch(m_KeyCode)
			{
				case System.Windows.Forms.Keys.Insert:
					// Insert raises NewTarifi with null arguments and then disables the control.
					NewTarifi(this,null);
					this.Enabled = false;
					break;
			}
		}

		private void lstViewAllTarifi_DoubleClick(object sender, System.EventArgs e)
		{
			OnselectOneOfAllTarifi();
		}

		private void btnSelectLVI_Click(object sender, System.EventArgs e)
		{
			OnselectOneOfAllTarifi();
		}

		private void btnEscapeLV_Click(object sender, System.EventArgs e)
		{
			if(EscapeFromTarifi != null)
			{
				EscapeFromTarifi(this,(EscapeFromTarifiEventArgs)null);
			}
		}
	}
		
	/// <summary>
	/// Carries the code of the tariff picked with Enter, double-click or the select button.
	/// </summary>
	public class SelectFromAllTarifiEventArgs : EventArgs
	{
		private string tarifi;
		public SelectFromAllTarifiEventArgs(string m_tarifi )
		{
			tarifi = m_tarifi;
		}
		public string Tarifi
		{
			get{return tarifi;}
		}
	}
		
	/// <summary>
	/// Carries the selected row's values as shown text, with the flag turned back into "D", "N" or
	/// empty.
	/// </summary>
	public class MoveInAllTarifiEventArgs : EventArgs
	{
		private string tarifi;
		private string tarifiIme;
		private string procent;
		private string aktivna;

		public MoveInAllTarifiEventArgs(string m_tarifi, string m_tarifiIme,string m_procent, string m_aktivna)
		{
			tarifi = m_tarifi;
			tarifiIme = m_tarifiIme;
			procent = m_procent;
			aktivna = m_aktivna;
		}
		public string Tarifi
		{
			get{return tarifi;}
		}
		public string TarifiIme
		{
			get{return tarifiIme;}
		}
		public string Procent
		{
			get{return procent;}
		}
		public string Aktivna
		{
			get{return aktivna;}
		}
	}

	/// <summary>
	/// Raised with a null argument; this type is used only in the handler's signature.
	/// </summary>
	public class EscapeFromTarifiEventArgs : EventArgs
	{
		public EscapeFromTarifiEventArgs()
		{
		}
	}

	public class NewTarifiEventArgs : EventArgs
	{
		public NewTarifiEventArgs()
		{
		}
	}
	#endregion
}
