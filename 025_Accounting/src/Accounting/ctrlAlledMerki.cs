/*
 * Shows every unit from a CColEdmerka in a three-column list view (code, name, active) and turns
 * list actions into events for the hosting form. A selection change raises MoveInAll with the
 * selected row's values. Enter, a double-click or the select button raise SelectOneofAllEdMerki,
 * and Insert raises NewEdMerka; both of these also disable the control. Escape or the escape
 * button raise EscapeFromMerki, and Initialize must be given the collection before the list shows
 * anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;


namespace Accounting
{
	public class ctrlAlledMerki : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ListView lstViewAllMerki;
		private System.Windows.Forms.ColumnHeader columnMerki;
		private System.Windows.Forms.ColumnHeader columnMerkiIme;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.ColumnHeader columnMerkiAktivna;
		private ctrlListViewButton ctrlListViewButton1;
		private CColEdmerka m_colEdMerka;
		/// <summary>
		/// Backing delegates for the four events below; the explicit add and remove accessors keep
		/// handlers here so the control's own methods can invoke them directly.
		/// </summary>
		private SelectFromAllEdMerkiEventHandler  selectOneofAllEdMerki;
		private EscapeFromEdMerkiEventHandler  escapeFromMerki;
		private NewEdMerkaEventHandler  newEdMerka;
		private MoveInAllEdMerkiEventHandler moveInAll;
        public event SelectFromAllEdMerkiEventHandler SelectOneofAllEdMerki
		{
			 add{selectOneofAllEdMerki += value;}
			 remove{selectOneofAllEdMerki -= value;}
		}
        public event EscapeFromEdMerkiEventHandler EscapeFromMerki
		{
			 add{escapeFromMerki += value;}
			 remove{escapeFromMerki -= value;}
		}
        public event NewEdMerkaEventHandler NewEdMerka
		{
			 add{newEdMerka += value;}
			 remove{newEdMerka -= value;}
		}
        public event MoveInAllEdMerkiEventHandler MoveInAll
		{
			 add{moveInAll += value;}
			 remove{moveInAll -= value;}
		}
		public ctrlAlledMerki()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//odnapred zavrsen nastan
			lstViewAllMerki.SelectedIndexChanged+= new EventHandler(lstViewAllMerki_SelectedIndexChanged);
			lstViewAllMerki.Focus();
			// Links the shared button strip to this list view and routes its escape and select
			// buttons to the same handlers used by the Escape key and double-click.
			this.ctrlListViewButton1.ListViewForButton = this.lstViewAllMerki;
			this.ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
			this.ctrlListViewButton1.btnSelectLVI.Click+= new EventHandler(btnSelectLVI_Click);
			this.columnMerki.Text = Lang.GetString("edMerki");
			this.columnMerkiIme.Text = Lang.GetString("description");
			this.columnMerkiAktivna.Text = Lang.GetString("active");
		}


		private void lstViewAllMerki_SelectedIndexChanged(object sender, EventArgs e)
		{
			string sEdMerka= "";
			string sEdMerkaIme = "";
			string sEdMerkaAktivna = "";

			// ListView also raises SelectedIndexChanged when an item is deselected, so MoveInAll
			// still fires with no selection, carrying three empty strings.
			if(lstViewAllMerki.SelectedItems != null && lstViewAllMerki.SelectedItems.Count > 0)
			{
				ListViewItem lvi = lstViewAllMerki.SelectedItems[0];
				sEdMerka = lvi.Text;
				sEdMerkaIme = lvi.SubItems[1].Text;

				// Translates the localized text in the third column back to the stored code "D" or
				// "N", reversing the translation in AllEdMerkiinListView; any other text yields an
				// empty string.
				string sTonder = String.Empty;
				if(lvi.SubItems[2].Text == Lang.GetString("D"))
					sTonder = "D";
				else if(lvi.SubItems[2].Text == Lang.GetString("N"))
					sTonder = "N";

				sEdMerkaAktivna = sTonder;

			} //if
			if(moveInAll != null)
				moveInAll(this,new MoveInAllEdMerkiEventArgs(sEdMerka,sEdMerkaIme,sEdMerkaAktivna));
		} //lstViewAllMerki_SelectedIndexChanged


		public void Initialize(CColEdmerka chkedmerka)
		{
			m_colEdMerka = chkedmerka;
			if(lstViewAllMerki.Items != null)
			{
				lstViewAllMerki.Items.Clear();
			}
			AllEdMerkiinListView(m_colEdMerka);
			lstViewAllMerki.Focus();
			//ako e prazna lista da se nemoze korsti opcija
			this.ActiveControl = this.lstViewAllMerki;
			// Preselects the first row only when the list is non-empty; selecting it raises
			// SelectedIndexChanged and therefore MoveInAll for that row.
			if(this.lstViewAllMerki.Items.Count != 0)
			{
				lstViewAllMerki.Items[0].Selected = true;
				lstViewAllMerki.Items[0].Focused = true;
			}
		} //End Initialize	

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstViewAllMerki = new System.Windows.Forms.ListView();
			this.columnMerki = new System.Windows.Forms.ColumnHeader();
			this.columnMerkiIme = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
			this.columnMerkiAktivna = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstViewAllMerki
			// 
			this.lstViewAllMerki.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnMerki,
            this.columnMerkiIme,
            this.columnMerkiAktivna});
			this.lstViewAllMerki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewAllMerki.FullRowSelect = true;
			this.lstViewAllMerki.GridLines = true;
			this.lstViewAllMerki.HideSelection = false;
			this.lstViewAllMerki.Location = new System.Drawing.Point(0, 0);
			this.lstViewAllMerki.MultiSelect = false;
			this.lstViewAllMerki.Name = "lstViewAllMerki";
			this.lstViewAllMerki.Size = new System.Drawing.Size(636, 154);
			this.lstViewAllMerki.TabIndex = 0;
			this.lstViewAllMerki.UseCompatibleStateImageBehavior = false;
			this.lstViewAllMerki.View = System.Windows.Forms.View.Details;
			this.lstViewAllMerki.DoubleClick += new System.EventHandler(this.lstViewAllMerki_DoubleClick);
			this.lstViewAllMerki.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllMerki_KeyDown);
			this.lstViewAllMerki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllMerki_KeyPress);
			// 
			// columnMerki
			// 
			this.columnMerki.Text = "Мерки";
			// 
			// columnMerkiIme
			// 
			this.columnMerkiIme.Text = "Опис";
			this.columnMerkiIme.Width = 215;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lstViewAllMerki);
			this.panel1.Controls.Add(this.pnlButtons);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(640, 181);
			this.panel1.TabIndex = 30;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 154);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(636, 23);
			this.pnlButtons.TabIndex = 32;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(516, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// columnMerkiAktivna
			// 
			this.columnMerkiAktivna.Text = "Активна";
			this.columnMerkiAktivna.Width = 70;
			// 
			// ctrlAlledMerki
			// 
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "ctrlAlledMerki";
			this.Size = new System.Drawing.Size(640, 181);
			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void AllEdMerkiinListView(CColEdmerka colEdMerka)
		{
			ListViewItem lvItems;
			
			// Appends without clearing, which is why Initialize clears first; subitems are added
			// in column order because the selection handler reads the name at index 1 and the
			// active text at index 2.
			foreach(CEdmerka edmerka in colEdMerka)
			{
				lvItems = new ListViewItem();
				lvItems.Text = edmerka.Edmerka;
				lvItems.SubItems.Add(edmerka.EdmerkaIme);

				string sTonder = string.Empty;
				if(edmerka.EdMerkaAktivna == "D")
					sTonder = Lang.GetString("D");
				else if(edmerka.EdMerkaAktivna == "N")
					sTonder = Lang.GetString("N");
				lvItems.SubItems.Add(sTonder);

				lstViewAllMerki.Items.Add(lvItems);
			}//End ForEach
			lstViewAllMerki.Focus();
		} //End AllEdMerkiinListView


		private void lstViewAllMerki_KeyPress(object sender, KeyPressEventArgs e)
		{
			char chKey = e.KeyChar;
			switch(chKey)
			{
				// Keys.Enter cast to char is 13 and Keys.Escape is 27, the same values KeyPress
				// reports in KeyChar for those keys.
				case(char)Keys.Enter:
					OnSelectOneofAllEdMerki();
					break;
				case(char)Keys.Escape:
					if(escapeFromMerki != null)
						escapeFromMerki(this, null);
					break;
			}//switch
		}//lstViewAllMerki_KeyPress

        public void OnSelectOneofAllEdMerki()
        {
            string sEdMerka = "";
            if (lstViewAllMerki.SelectedItems.Count > 0)
            {
                // Disables the control before notifying subscribers, so a second Enter or
                // double-click cannot select again until the control is enabled again.
                this.Enabled = false;
                if (lstViewAllMerki.SelectedItems != null && lstViewAllMerki.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lstViewAllMerki.SelectedItems[0];
                    sEdMerka = lvi.Text;
                }
                selectOneofAllEdMerki(this, new SelectFromAllEdMerkiEventArgs(sEdMerka));
            }
        } //OnSelectOneOfAll
		private void lstViewAllMerki_KeyDown(object sender, KeyEventArgs e)
		{
			Keys key = e.KeyCode;
			switch(key)
			{
				case(Keys.Insert):
					// Subscribers receive null instead of a NewEdMerkaEventArgs, and the control
					// then stays disabled until it is enabled again.
					newEdMerka(this,null);
					this.Enabled = false;
					break;
			}//switch
		}//lstViewAllMerki_KeyDown

		private void lstViewAllMerki_DoubleClick(object sender, EventArgs e)
		{
			OnSelectOneofAllEdMerki();
		}


		private void btnSelectLVI_Click(object sender, EventArgs e)
		{
			OnSelectOneofAllEdMerki();
		}
		private void btnEscapeLV_Click(object sender, EventArgs e)
		{
			if(escapeFromMerki != null)
				escapeFromMerki(this,null);
		}


	} //End ctrlAlledMerki




}
