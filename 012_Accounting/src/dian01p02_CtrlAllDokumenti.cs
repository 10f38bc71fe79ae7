/*
 * A user control that lists document types in a three-column ListView (Dokument, Ime, Numeracija)
 * and turns user actions into events. Changing the selection raises MoveInAll. Enter, a
 * double-click or the select button raises SelectOneOffAllDokumenti. Escape or the escape button
 * raises EscapeFromDokumenti, and the Insert key raises NewDokument. The caller passes a loaded
 * CColTipNaDokument to Initialize, which refills the list and selects the first row. Events carry
 * only the Dokument text of the selected row, so a handler needs the collection, for example
 * FindTipNaDokument, to get the full type. The event argument classes and delegates are declared
 * alongside the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Services;
using ZalmeDor.IServices;

namespace Accounting
{
    /// <summary>
    /// Summary description for CtrlAllDokumenti.
    /// </summary>
    public class CtrlAllDokumenti : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ListView lstViewAllDokumenti;
        private System.Windows.Forms.ColumnHeader columnDok;
        private System.Windows.Forms.ColumnHeader columnDokIme;
        private System.Windows.Forms.ColumnHeader columnNumeracija;
        private System.Windows.Forms.Panel pnlButtons;
        private ctrlListViewButton ctrlListViewButton1;
   
        /// <summary>
        /// The collection most recently passed to Initialize, used to fill the list.
        /// </summary>
        private CColTipNaDokument m_colDokument;

        public CtrlAllDokumenti()
        {
            InitializeComponent();
            this.lstViewAllDokumenti.Focus();
            // Attached here, outside InitializeComponent, where the other list events are wired.
            this.lstViewAllDokumenti.SelectedIndexChanged +=new EventHandler(lstViewAllDokumenti_SelectedIndexChanged);


            // InitializeComponent sets this to null, so it has to be assigned afterwards.
            this.ctrlListViewButton1.ListViewForButton = this.lstViewAllDokumenti;
            this.ctrlListViewButton1.btnEscapeLV.Click +=new EventHandler(btnEscapeLV_Click);
            this.ctrlListViewButton1.btnSelectLVI.Click +=new EventHandler(btnSelectLVI_Click);

            // Initialize the controls
            this.columnDok.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("dokument");
            // These localized captions replace the column texts set in InitializeComponent.
            this.columnDokIme.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("ime");
            this.columnNumeracija.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("numeracija");
        }

        public void Initialize(CColTipNaDokument colDokumenti)
        {
            m_colDokument = colDokumenti;
            if (lstViewAllDokumenti.Items != null)
            {
                // Cleared so that calling Initialize again does not append duplicate rows.
                lstViewAllDokumenti.Items.Clear();
            }
            AllDokumentiinListView(m_colDokument);
            lstViewAllDokumenti.Focus();
            this.ActiveControl = lstViewAllDokumenti;

            // Selecting row 0 raises SelectedIndexChanged, so MoveInAll fires at once with the
            // first Dokument; an empty list raises nothing.
            if(this.lstViewAllDokumenti.Items.Count != 0)
            {
                this.lstViewAllDokumenti.Items[0].Selected = true;
            }
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewAllDokumenti = new System.Windows.Forms.ListView();
            this.columnDok = new System.Windows.Forms.ColumnHeader();
            this.columnDokIme = new System.Windows.Forms.ColumnHeader();
            this.columnNumeracija = new System.Windows.Forms.ColumnHeader();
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
            this.panel1.Controls.Add(this.lstViewAllDokumenti);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 181);
            this.panel1.TabIndex = 0;
            // 
            // lstViewAllDokumenti
            // 
            this.lstViewAllDokumenti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDok,
            this.columnDokIme,
            this.columnNumeracija});
            this.lstViewAllDokumenti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewAllDokumenti.FullRowSelect = true;
            this.lstViewAllDokumenti.GridLines = true;
            this.lstViewAllDokumenti.Location = new System.Drawing.Point(0, 0);
            this.lstViewAllDokumenti.MultiSelect = false;
            this.lstViewAllDokumenti.Name = "lstViewAllDokumenti";
            this.lstViewAllDokumenti.Size = new System.Drawing.Size(636, 154);
            this.lstViewAllDokumenti.TabIndex = 0;
            this.lstViewAllDokumenti.UseCompatibleStateImageBehavior = false;
            this.lstViewAllDokumenti.View = System.Windows.Forms.View.Details;
            this.lstViewAllDokumenti.DoubleClick += new System.EventHandler(this.lstViewAllDokumenti_DoubleClick);
            this.lstViewAllDokumenti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllDokumenti_KeyDown);
            this.lstViewAllDokumenti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllDokumenti_KeyPress);
            // 
            // columnDok
            // 
            this.columnDok.Text = "Документ";
            this.columnDok.Width = 80;
            // 
            // columnDokIme
            // 
            this.columnDokIme.Text = "Име";
            this.columnDokIme.Width = 160;
            // 
            // columnNumeracija
            // 
            this.columnNumeracija.Text = "Нумерација";
            this.columnNumeracija.Width = 90;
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
            this.ctrlListViewButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(516, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // CtrlAllDokumenti
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "CtrlAllDokumenti";
            this.Size = new System.Drawing.Size(640, 181);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Fillin the ListView
        /// <summary>
        /// Populates the ListView lstViewAllDokumenti with all Dokumenti
        /// </summary>
        /// <param name="colDokument"></param>
        public void AllDokumentiinListView(CColTipNaDokument colDokument)
        {
            ListViewItem lviItem;

            // Rows are added in the collection's order, which the database query sorts by
            // Dokument; this method does not clear the list, so a direct call appends to it.
            foreach(ITipNaDokument dokument in colDokument)
            {
                lviItem = new ListViewItem();
                // The first column holds Dokument, the value every event reports.
                lviItem.Text = dokument.Dokument;
                lviItem.SubItems.Add(dokument.Ime);
                lviItem.SubItems.Add(dokument.Numeracija);
                this.lstViewAllDokumenti.Items.Add(lviItem);
            }

            this.lstViewAllDokumenti.Focus();

        }

        private void lstViewAllDokumenti_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strDokument = "";
            // With no row selected, which can happen while the selection moves from one row to
            // another, MoveInAll still fires, and handlers receive an empty Dokument.
            if(this.lstViewAllDokumenti.SelectedItems != null && this.lstViewAllDokumenti.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = this.lstViewAllDokumenti.SelectedItems[0];
                strDokument = selectedItem.Text;   
            }

            if (this.MoveInAll != null)
            {
                this.MoveInAll(this, new MoveInAllDokumentiEventArgs(strDokument));
            }
        }

        #endregion

        #region Keyboard event
        private void lstViewAllDokumenti_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch(e.KeyChar)
            {
                // 13 is the Enter character and 27 is Escape.
                case (char)13:
                    this.OnSelectOneOffAllDokumenti();
                    return;
                case (char)27:
                    if (this.EscapeFromDokumenti != null)
                    {
                        // Raised with null arguments, not an EscapeFromDokumentiEventArgs
                        // instance.
                        this.EscapeFromDokumenti(this, null);
                    }
                    return;
            }
        }

        public void OnSelectOneOffAllDokumenti()
        {
            string strDokument = "";

            // Nothing is raised when no row is selected, unlike MoveInAll.
            if (this.lstViewAllDokumenti.SelectedItems.Count > 0)
            {
                if(this.lstViewAllDokumenti.SelectedItems != null && this.lstViewAllDokumenti.SelectedItems.Count > 0)
                {
                    ListViewItem selectedItem = this.lstViewAllDokumenti.SelectedItems[0];
                    strDokument = selectedItem.Text;   
                }

                if (this.SelectOneOffAllDokumenti != null)
                {
                    this.SelectOneOffAllDokumenti(this, new  SelectFromAllDokumentiEventArgs(strDokument));
                }
            }
        }
        #endregion Keyboard event

        #region Raise an event for one off
        public event SelectFromAllDokumentiEventHandler SelectOneOffAllDokumenti;
        public event MoveInAllDokumentiEventHandler MoveInAll;
        public event NewDokumentEventHandler NewDokument;
        public event EscapeFromDokumentiEventHandler EscapeFromDokumenti;

        /// <summary>
        /// Insert produces no character and never reaches KeyPress, so it is handled here in
        /// KeyDown.
        /// </summary>
        private void lstViewAllDokumenti_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys kData = e.KeyCode;
            switch (kData) 
            {
                case Keys.Insert:
                    if(NewDokument != null)
                    {
                        // Raised with null arguments.
                        this.NewDokument(this, null);
                    }
                    break;
            }
        }
        #endregion

        #region double click
        private void lstViewAllDokumenti_DoubleClick(object sender, EventArgs e)
        {
            this.OnSelectOneOffAllDokumenti();
        }
        #endregion

        #region Button Click
        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            this.OnSelectOneOffAllDokumenti();
        }

        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
           if (this.EscapeFromDokumenti != null)
            {
                this.EscapeFromDokumenti(this, null);
            }
        }
        #endregion
    }

    /// <summary>
    /// SelectFromAllDokumentiEventArgs class (for event)
    /// </summary>
    public class SelectFromAllDokumentiEventArgs : EventArgs
    {
        private string dokument;
        /// <summary>
        /// Holds the Dokument text of the row that was chosen.
        /// </summary>
        public SelectFromAllDokumentiEventArgs(string m_dokument)
        {
            dokument = m_dokument;
        }

        public string Dokument
        {
            get
            {
                return dokument;
            }
        }
    }

    /// <summary>
    /// MoveInAllDokumentiEventArgs class (for event)
    /// </summary>
    public class MoveInAllDokumentiEventArgs : EventArgs
    {
        private string dokument;
        /// <summary>
        /// Holds the Dokument text of the newly selected row, or an empty string when no row is
        /// selected.
        /// </summary>
        public MoveInAllDokumentiEventArgs(string m_dokument)
        {
            dokument = m_dokument;
        }

        public string Dokument
        {
            get
            {
                return dokument;
            }
        }
    }

    /// <summary>
    /// EscapeFromDokumentiEventArgs calss (for event)
    /// </summary>
    public class EscapeFromDokumentiEventArgs : EventArgs
    {
        /// <summary>
        /// The control raises its escape event with null, so handlers must not rely on receiving an
        /// instance of this class.
        /// </summary>
        public EscapeFromDokumentiEventArgs()
        {
        }
    }

    /// <summary>
    /// NewDokumentEventArgs class (for event)
    /// </summary>
    public class NewDokumentEventArgs : EventArgs
    {
        /// <summary>
        /// NewDokument is raised with null, not with an instance of this class.
        /// </summary>
        public NewDokumentEventArgs()
        {
        }
    }

    /// <summary>
    /// a delegate for bubbling an event to the main window
    /// </summary>
    public delegate void SelectFromAllDokumentiEventHandler(object sender, SelectFromAllDokumentiEventArgs arg);

    /// <summary>
    /// a delegate for bubbling an event to the main window
    /// </summary>
    public delegate void MoveInAllDokumentiEventHandler(object sender, MoveInAllDokumentiEventArgs arg);

    /// <summary>
    /// a delegate for bubbling an event to the main window
    /// </summary>
    public delegate void NewDokumentEventHandler(object sender, NewDokumentEventArgs arg);

    /// <summary>
    /// a delegate for bubbling an event to the main window
    /// </summary>
    public delegate void EscapeFromDokumentiEventHandler(object sender, EscapeFromDokumentiEventArgs arg);
}
