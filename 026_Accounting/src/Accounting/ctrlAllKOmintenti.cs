/*
 * Shows parties in a three-column ListView (Firma as the code, then Ime and Mesto) and turns user
 * actions into events for the hosting code. Initialize stores the collection, clears and refills
 * the list, then selects the first row. That selection fires SelectedIndexChanged, which raises
 * MoveInAll with the row's code and name. Enter, double-click and the select button raise
 * SelectOneOffAllKomintenti with the selected code. Escape and the escape button raise
 * EscapeFromKomintenti, and Insert raises NewKomintent. MoveInAll, NewKomintent and
 * SelectOneOffAllKomintenti are invoked without a null check, so their handlers must be attached
 * before Initialize and before any user input.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;

using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	#region EventHandler Delegates
	public delegate void SelectFromAllKomintentiEventHandler(object sender, SelectFromAllKomintentiEventArgs arg);
	public delegate void MoveInAllKomintentiEventHandler(object sender, MoveInAllKomintentiEventArgs arg);
	public delegate void NewKomintentEventHandler(object sender, NewKomintentEventArgs arg);
	#endregion

	#region EventArgs	
	/// <summary>
	/// Carries the Text of the selected row, which AllKomintentiinListView fills from Firma.
	/// </summary>
	public class SelectFromAllKomintentiEventArgs: System.EventArgs
	{
		//Selektiran komitent od AllKomitenti
		private string komintent;
		public SelectFromAllKomintentiEventArgs(string m_komintent)
		{
			this.komintent = m_komintent;
		}

		public string Komintent
		{
			get {return komintent;}			
		}
	}

	/// <summary>
	/// Firma is the row's first column (the code) and FirmaIme is its second column, filled from
	/// Ime. When no row is selected, both are "".
	/// </summary>
	public class MoveInAllKomintentiEventArgs: System.EventArgs
	{
		// MoveIn in  AllKomitenti
		private string firmaSifra;
		private string ime;

		public MoveInAllKomintentiEventArgs(string m_firmaSifra, string m_ime)
		{
			this.firmaSifra = m_firmaSifra;
			this.ime = m_ime;
		}
		public string Firma
		{
			get {return firmaSifra;}			
		}
		public string FirmaIme
		{
			get {return ime;}			
		}
	}

	/// <summary>
	/// Carries no data. The control raises EscapeFromKomintenti and NewKomintent with null instead
	/// of an instance, so their handlers must not read arg.
	/// </summary>
	public class EscapeFromKomintentiEventArgs: System.EventArgs
	{
		//Escape od AllKomitenti
		public EscapeFromKomintentiEventArgs(){}
	}

	public class NewKomintentEventArgs: System.EventArgs
	{
		//New Komitent - Ins key
		public NewKomintentEventArgs(){}
	}

	#endregion

	public class ctrlAllKOmintenti : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ListView lstViewAllKomintenti;
		private System.Windows.Forms.ColumnHeader columnFirma;
		private System.Windows.Forms.ColumnHeader columnImeFirma;
		private System.Windows.Forms.ColumnHeader columnMesto;
        private Panel pnlButtons;
        private ctrlListViewButton ctrlListViewButton1;
        // firmi
        private CColKomintent m_colKomintenti = null;
        #region Events
        public event SelectFromAllKomintentiEventHandler SelectOneOffAllKomintenti;
        /// <summary>
        /// Raises the event only when a row is selected. With MultiSelect off, SelectedItems[0] is
        /// that one row.
        /// </summary>
        private void OnSelectOneOfAllKomitenti()
        {
            if (lstViewAllKomintenti.SelectedItems.Count > 0)
            {
                string firmaSifra = lstViewAllKomintenti.SelectedItems[0].Text;
                this.SelectOneOffAllKomintenti(this, new SelectFromAllKomintentiEventArgs(firmaSifra));
            }
        }

        public event MoveInAllKomintentiEventHandler MoveInAll;
        public event NewKomintentEventHandler NewKomintent;
        public event EscapeFromKomintentiEventHandler EscapeFromKomintenti;
        #endregion
        /// <summary>
        /// The designer code wires DoubleClick, KeyDown and KeyPress; SelectedIndexChanged and the
        /// two buttons of ctrlListViewButton1 are wired here. The column captions from Lang replace
        /// the designer's fixed captions.
        /// </summary>
        public ctrlAllKOmintenti()
		{
			this.InitializeComponent();
			this.lstViewAllKomintenti.Focus();
			this.lstViewAllKomintenti.SelectedIndexChanged += new System.EventHandler(this.lstViewAllKomintenti_SelectedIndexChanged);
            this.ctrlListViewButton1.ListViewForButton = lstViewAllKomintenti;
            this.ctrlListViewButton1.btnEscapeLV.Click +=new EventHandler(btnEscapeLV_Click);
                this.ctrlListViewButton1.btnSelectLVI.Click +=new EventHandler(btnSelectLVI_Click);

			this.columnFirma.Text = Lang.GetString("Code");
			this.columnImeFirma.Text = Lang.GetString("firmaIme");
			this.columnMesto.Text = Lang.GetString("korMesto");
		}	

		/// <summary>
		/// Can be called again to reload. The Clear here is what keeps AllKomintentiinListView,
		/// which only appends, from duplicating rows.
		/// </summary>
		public void Initialize(CColKomintent colKomintenti)
		{
			this.m_colKomintenti = colKomintenti;

			if (this.lstViewAllKomintenti.Items != null)
			{
				this.lstViewAllKomintenti.Items.Clear();
			}
			AllKomintentiinListView(m_colKomintenti);

			this.lstViewAllKomintenti.Focus();

			this.ActiveControl = lstViewAllKomintenti;
			// Selecting row 0 fires SelectedIndexChanged at once, so MoveInAll reports the first
			// party as soon as the list is filled.
			if (lstViewAllKomintenti.Items.Count != 0)
				lstViewAllKomintenti.Items[0].Selected = true;
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewAllKomintenti = new System.Windows.Forms.ListView();
            this.columnFirma = new System.Windows.Forms.ColumnHeader();
            this.columnImeFirma = new System.Windows.Forms.ColumnHeader();
            this.columnMesto = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ctrlListViewButton1 = new ctrlListViewButton();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lstViewAllKomintenti);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 378);
            this.panel1.TabIndex = 0;
            // 
            // lstViewAllKomintenti
            // 
            this.lstViewAllKomintenti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFirma,
            this.columnImeFirma,
            this.columnMesto});
            this.lstViewAllKomintenti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewAllKomintenti.FullRowSelect = true;
            this.lstViewAllKomintenti.GridLines = true;
            this.lstViewAllKomintenti.Location = new System.Drawing.Point(0, 0);
            this.lstViewAllKomintenti.MultiSelect = false;
            this.lstViewAllKomintenti.Name = "lstViewAllKomintenti";
            this.lstViewAllKomintenti.Size = new System.Drawing.Size(316, 351);
            this.lstViewAllKomintenti.TabIndex = 0;
            this.lstViewAllKomintenti.UseCompatibleStateImageBehavior = false;
            this.lstViewAllKomintenti.View = System.Windows.Forms.View.Details;
            this.lstViewAllKomintenti.DoubleClick += new System.EventHandler(this.lstViewAllKomintenti_DoubleClick);
            this.lstViewAllKomintenti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllKomintenti_KeyDown);
            this.lstViewAllKomintenti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllKomintenti_KeyPress);
            // 
            // columnFirma
            // 
            this.columnFirma.Text = "Шифра";
            // 
            // columnImeFirma
            // 
            this.columnImeFirma.Text = "Име на фирма";
            this.columnImeFirma.Width = 160;
            // 
            // columnMesto
            // 
            this.columnMesto.Text = "Место";
            this.columnMesto.Width = 65;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 351);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(316, 23);
            this.pnlButtons.TabIndex = 32;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(196, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // ctrlAllKOmintenti
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ctrlAllKOmintenti";
            this.Size = new System.Drawing.Size(320, 378);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Appends one row per item without clearing first. Firma becomes the item text, and Ime
        /// and Mesto become the two subitems. That subitem order must match the columns, since
        /// SelectedIndexChanged reads Ime back from SubItems[1].
        /// </summary>
        public void AllKomintentiinListView(CColKomintent colKomintenti)
        {
            ListViewItem lvi;
            foreach (IKomintent k in colKomintenti)
            {
                lvi = new ListViewItem();
                lvi.Text = k.Firma;
                lvi.SubItems.Add(k.Ime);
                lvi.SubItems.Add(k.Mesto);
                lstViewAllKomintenti.Items.Add(lvi);
            }
            this.lstViewAllKomintenti.Focus();
        }

        #region EventHandlers
        /// <summary>
        /// Moving the selection from one row to another fires this twice: first with no row
        /// selected, then with the new one. Subscribers therefore receive an empty code and name
        /// first, then the new row's values.
        /// </summary>
        private void lstViewAllKomintenti_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string FirmaSifra = "";
            string Ime = "";

            if (lstViewAllKomintenti.SelectedItems != null)
            {
                if (lstViewAllKomintenti.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lstViewAllKomintenti.SelectedItems[0];
                    FirmaSifra = lvi.Text;
                    Ime = lvi.SubItems[1].Text;
                    string Location = lvi.SubItems[2].Text;
                }
            }
            // За истурени податоци во mask-ата
            this.MoveInAll(this, new MoveInAllKomintentiEventArgs(FirmaSifra, Ime));
        }

        private void lstViewAllKomintenti_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Enter and Escape arrive as characters 13 and 27, which is why the Keys values
                // are cast to char for the comparison.
                case (char)Keys.Enter: // KeyReturn
                    this.OnSelectOneOfAllKomitenti();
                    break;
                case (char)Keys.Escape: // KeyEscape
                    if (this.EscapeFromKomintenti != null)
                        this.EscapeFromKomintenti(this, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Insert produces no character, so it is caught in KeyDown rather than in KeyPress.
        /// </summary>
        private void lstViewAllKomintenti_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case Keys.Insert: //KeyInsert
                    this.NewKomintent(this, null);
                    break;

                default:
                    break;
            }
        }

        private void lstViewAllKomintenti_DoubleClick(object sender, System.EventArgs e)
        {
            this.OnSelectOneOfAllKomitenti();
        }

        /// <summary>
        /// Gives the same result as Enter or a double-click on the list.
        /// </summary>
        private void btnSelectLVI_Click(object sender, System.EventArgs e)
        {
            this.OnSelectOneOfAllKomitenti();
        }

        private void btnEscapeLV_Click(object sender, System.EventArgs e)
        {
            if (this.EscapeFromKomintenti != null)
                this.EscapeFromKomintenti(this, null);
        }
        #endregion
    }
}
