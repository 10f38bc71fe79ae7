/*
 * Shows a collection of prijava entries as a four-column sortable list and reports the user's
 * choice through two events. Initialize stores the collection, clears the list, refills it through
 * AllPrijaviinListView and selects the first row. Enter, a double click or the helper control's
 * select button all go through OnSelectOneOfAllPrijavi, which raises SelectOneOffAllPrijavi with
 * the first selected row's number. Escape or the helper's escape button raise EscapeFromPrijavi.
 * Header texts come from Lang once the designer code has built the columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using evmeTor.Controls;
using Accounting;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor {
    public class ctrlAllPrijavi : UserControl {
        #region Private Fields

        private ColumnSort colSort;
        private CCollPrijava m_collPrijava;

        #endregion Private Fields

        #region Public Constructors

        public ctrlAllPrijavi() {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the header texts on column
            // objects created there.
            LoadControlLanguage();
            lstViewAllPrijavi.Focus();
            // One sorter type per column, in column order: number as text, room as Int32, arrival
            // as date, departure as text.
            colSort = new ColumnSort(lstViewAllPrijavi, new Type[] {typeof(ListViewTextSort),typeof(ListViewInt32Sort),typeof(ListViewDateSort),typeof(ListViewTextSort)});
            // Links the helper control to this list and routes its two buttons to the same
            // handlers the Enter and Escape keys use.
            this.ctrlListViewButton1.ListViewForButton = this.lstViewAllPrijavi;
            this.ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
            this.ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
        }

        #endregion Public Constructors

        #region Public Events

        /// <summary>
        /// Carries the Text of the first selected row, which is the PrijavaBroj of that entry.
        /// </summary>
        public event SelectFromAllPrijaviEventHandler SelectOneOffAllPrijavi;

        /// <summary>
        /// Raised with null arguments, so handlers must not read arg.
        /// </summary>
        public event EscapeFromAllPrijaviEventHandler EscapeFromPrijavi;

        #endregion Public Events

        #region Public Methods

        public void Initialize(CCollPrijava collPrijava) {
            m_collPrijava = collPrijava;
            
            // Clearing first matters because AllPrijaviinListView only appends rows.
            if (this.lstViewAllPrijavi.Items != null) {
                this.lstViewAllPrijavi.Items.Clear();
            }
            AllPrijaviinListView(m_collPrijava);
            lstViewAllPrijavi.Focus();
            // Focus does nothing while the control cannot yet take focus; ActiveControl records
            // the list as the one to focus when it can.
            this.ActiveControl = lstViewAllPrijavi;
            // On an empty list no row is selected, so Enter or the select button raise no event
            // until rows exist.
            if (this.lstViewAllPrijavi.Items.Count != 0) {
                lstViewAllPrijavi.Items[0].Selected = true;//тука се врши селектирање на првата ставка во листата ако има бар една ставка
                lstViewAllPrijavi.Items[0].Focused = true;
            }
        }

        #endregion Public Methods

        #region Private Methods

        private void InitializeComponent(){
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewAllPrijavi = new System.Windows.Forms.ListView();
            this.columnRezervacijaBroj = new System.Windows.Forms.ColumnHeader();
            this.columnSoba = new System.Windows.Forms.ColumnHeader();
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
            this.panel1.Controls.Add(this.lstViewAllPrijavi);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(339, 307);
            this.panel1.TabIndex = 0;
            // 
            // lstViewAllPrijavi
            // 
            this.lstViewAllPrijavi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnRezervacijaBroj,
            this.columnSoba,
            this.columnOdDatum,
            this.columnDoDatum});
            this.lstViewAllPrijavi.FullRowSelect = true;
            this.lstViewAllPrijavi.GridLines = true;
            this.lstViewAllPrijavi.Location = new System.Drawing.Point(2, 2);
            this.lstViewAllPrijavi.Name = "lstViewAllPrijavi";
            this.lstViewAllPrijavi.Size = new System.Drawing.Size(329, 276);
            this.lstViewAllPrijavi.TabIndex = 0;
            this.lstViewAllPrijavi.UseCompatibleStateImageBehavior = false;
            this.lstViewAllPrijavi.View = System.Windows.Forms.View.Details;
            this.lstViewAllPrijavi.DoubleClick += new System.EventHandler(this.lstViewAllPrijavi_DoubleClick);
            this.lstViewAllPrijavi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllRezervacii_KeyPress);
            // 
            // columnRezervacijaBroj
            // 
            this.columnRezervacijaBroj.Text = "Број";
            this.columnRezervacijaBroj.Width = 70;
            // 
            // columnSoba
            // 
            this.columnSoba.Text = "Соба";
            // 
            // columnOdDatum
            // 
            this.columnOdDatum.Text = " Пријава";
            this.columnOdDatum.Width = 85;
            // 
            // columnDoDatum
            // 
            this.columnDoDatum.Text = "Одјава";
            this.columnDoDatum.Width = 85;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 280);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(335, 23);
            this.pnlButtons.TabIndex = 38;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(215, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // ctrlAllPrijavi
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ctrlAllPrijavi";
            this.Size = new System.Drawing.Size(339, 307);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void LoadControlLanguage(){
            // Replaces the designer's hard-coded header texts with localized ones from Lang.
            this.columnRezervacijaBroj.Text = Lang.GetString("broj");
            this.columnSoba.Text = Lang.GetString("STR_SobaBroj");
            this.columnOdDatum.Text = Lang.GetString("STR_Prijava");
            this.columnDoDatum.Text = Lang.GetString("STR_Odjava");
        }

        /// <summary>
        /// Appends one row per entry whose status passes the filter; it does not clear rows already
        /// present.
        /// </summary>
        public void AllPrijaviinListView(CCollPrijava collPrijava) {
            CVratiStatusNaPrijava gStatus = new CVratiStatusNaPrijava();
            string status;
            foreach (IPrijava prijava in collPrijava) {
                // Looks up the status of each entry by its PrijavaID, one call per entry.
                status = gStatus.VratiStatusNaPrijava(prijava.PrijavaID);
                // Entries whose status equals either of these two literals are left out; every
                // other status value is shown.
                if (status != "Otkazana" && status != "Realizirana") {
                    ListViewItem item = new ListViewItem();
                    item.Text = prijava.PrijavaBroj;
                    item.SubItems.Add(prijava.SobaBroj.ToString().Trim());
                    item.SubItems.Add(prijava.ArrivalDate.ToShortDateString());
                    // A departure date whose short text equals this literal shows the STR_Otvoreno
                    // text instead; the test compares formatted text, so it follows the current
                    // culture's date pattern.
                    if (prijava.DepartureDate.ToShortDateString().Trim() == "01.01.2001") {
                        item.SubItems.Add(Lang.GetString("STR_Otvoreno"));
                    } else {
                        item.SubItems.Add(prijava.DepartureDate.ToShortDateString());
                    }
                    this.lstViewAllPrijavi.Items.Add(item);
                }
            }
            lstViewAllPrijavi.Focus();
        }

        private void lstViewAllRezervacii_KeyPress(object sender, KeyPressEventArgs e) {
            switch (e.KeyChar) {
                // Enter and Escape arrive as the characters with those key codes; any other key is
                // ignored.
                case (char)(int)Keys.Enter:
                    OnSelectOneOfAllPrijavi();
                    break;
                case (char)(int)Keys.Escape:
                    if (EscapeFromPrijavi != null) {
                        EscapeFromPrijavi(this, null);
                    }
                    break;
                default:
                    break;
            }
        }

        private void OnSelectOneOfAllPrijavi() {
            string prijaviBroj = "";
            // With no selection nothing is raised; otherwise the first selected row's Text, from
            // the number column, is sent.
            if (lstViewAllPrijavi.SelectedItems.Count > 0) {
                if (lstViewAllPrijavi.SelectedItems != null && lstViewAllPrijavi.SelectedItems.Count > 0) {
                    ListViewItem item = lstViewAllPrijavi.SelectedItems[0];
                    prijaviBroj = item.Text;
                }
                SelectOneOffAllPrijavi(this, new SelectFromAllPrijaviEventArgs(prijaviBroj));
            }
        }

        private void lstViewAllPrijavi_DoubleClick(object sender, EventArgs e) {
            OnSelectOneOfAllPrijavi();
        }

        #endregion Private Methods

        #region Private Fields

        private Panel panel1;
        public ListView lstViewAllPrijavi;
        private ColumnHeader columnRezervacijaBroj;
        private ColumnHeader columnSoba;
        private ColumnHeader columnOdDatum;
        private ColumnHeader columnDoDatum;
        private Panel pnlButtons;
        private ctrlListViewButton ctrlListViewButton1;

        #endregion Private Fields

        #region Event's Invokators

        /// <summary>
        /// The helper's buttons reuse the keyboard paths, so each way of selecting or escaping
        /// raises the same event.
        /// </summary>
        private void btnSelectLVI_Click(object sender, EventArgs e) {
            OnSelectOneOfAllPrijavi();
        }

        private void btnEscapeLV_Click(object sender, EventArgs e) {
            if (EscapeFromPrijavi != null) {
                EscapeFromPrijavi(this, null);
            }
        }

        #endregion Event's Invokators
    }
}
