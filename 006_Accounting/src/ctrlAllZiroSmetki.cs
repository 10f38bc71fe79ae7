/*
 * A list-view control that shows the accounts of one kind from a CColZiroSmetka collection and
 * turns keyboard, mouse and button input into events for its host. The host builds it with the
 * kind flag and then calls Initialize with the collection; Initialize clears and refills the list
 * and selects the first row. A selection change raises MoveInAll with the row's columns. Enter,
 * double-click or the select button disable the control and raise SelectOneofAllZiroSmetki. Insert
 * raises NewZiroSmetki and also disables it, and Escape or the escape button raise
 * EscapeFromZiroSmetki.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using static ZalmeDor.IServices.MultiLang;

using evveVio.Base;

namespace Accounting
{
    public class ctrlAllZiroSmetki : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlButtons;
        /// <summary>
        /// Public because frmZiroSmetki focuses it directly after showing this control.
        /// </summary>
        public System.Windows.Forms.ListView lstViewAllZiroSmetki;
        private System.Windows.Forms.ColumnHeader columnZSmetkiID;
        private System.Windows.Forms.ColumnHeader columnZiroSmetki;
        private System.Windows.Forms.ColumnHeader columnDeponentna;

        private ctrlListViewButton ctrlListViewButton1;

        CColZiroSmetka m_colZiroSmetki;
        /// <summary>
        /// Fixed at construction; only accounts whose TipSmetka equals this flag are listed.
        /// </summary>
        private bool m_isDenarska;

        #region EventHandlers
        /// <summary>
        /// SelectOneofAllZiroSmetki, NewZiroSmetki and MoveInAll are invoked with no null check, so
        /// handlers must be attached before the list is filled or used; EscapeFromZiroSmetki is
        /// checked before each call.
        /// </summary>
        public event SelectFromAllZiroSmetkiEventHandler SelectOneofAllZiroSmetki;
        public event EscapeFromZiroSmetkiEventHandler EscapeFromZiroSmetki;
        public event NewZiroSmetkiEventHandler NewZiroSmetki;
        public event MoveInAllZiroSmetkiEventHandler MoveInAll;
        #endregion

        public ctrlAllZiroSmetki(bool isDenarska)
        {

            InitializeComponent();
            m_isDenarska = isDenarska;

            lstViewAllZiroSmetki.Focus();

            // Fires on every selection change, including the first-row selection in Initialize and
            // a change that leaves nothing selected.
            lstViewAllZiroSmetki.SelectedIndexChanged += new EventHandler(lstViewAllZiroSmetki_SelectedIndexChanged);

            // InitializeComponent sets this to null, so it must be assigned after that call.
            ctrlListViewButton1.ListViewForButton = lstViewAllZiroSmetki;
            ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
            ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);

            #region MultiLange
            // Replace the designer's fixed header texts with localized ones.
            columnZSmetkiID.Text = Lang.GetString("ZS");
            columnZiroSmetki.Text = Lang.GetString("ZiroSmetki");
            columnDeponentna.Text = Lang.GetString("DepBanka");
            #endregion
        }

        /// <summary>
        /// Metoda zaNadvoresna komunikacija, za Inicijalizacija na controlata.
        /// </summary>
        /// <param name="colZsmetka"></param>
        public void Initialize(CColZiroSmetka colZsmetka)
        {
            m_colZiroSmetki = colZsmetka;
            if (lstViewAllZiroSmetki.Items != null)
            {
                lstViewAllZiroSmetki.Items.Clear();
            }
            // The Clear above keeps a second Initialize call from duplicating rows.
            AllZiroSmetkiinListView(m_colZiroSmetki, m_isDenarska);

            lstViewAllZiroSmetki.Focus();
            this.ActiveControl = lstViewAllZiroSmetki;
            // Selecting row 0 fires SelectedIndexChanged and so MoveInAll. With an empty list
            // nothing is selected and no event fires.
            if (lstViewAllZiroSmetki.Items.Count != 0)
                lstViewAllZiroSmetki.Items[0].Selected = true;
        }

        #region Dizajn
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewAllZiroSmetki = new System.Windows.Forms.ListView();
            this.columnZSmetkiID = new System.Windows.Forms.ColumnHeader();
            this.columnZiroSmetki = new System.Windows.Forms.ColumnHeader();
            this.columnDeponentna = new System.Windows.Forms.ColumnHeader();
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
            this.panel1.Controls.Add(this.lstViewAllZiroSmetki);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 181);
            this.panel1.TabIndex = 0;
            // 
            // lstViewAllZiroSmetki
            // 
            this.lstViewAllZiroSmetki.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnZSmetkiID,
            this.columnZiroSmetki,
            this.columnDeponentna});
            this.lstViewAllZiroSmetki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewAllZiroSmetki.FullRowSelect = true;
            this.lstViewAllZiroSmetki.GridLines = true;
            this.lstViewAllZiroSmetki.Location = new System.Drawing.Point(0, 0);
            this.lstViewAllZiroSmetki.MultiSelect = false;
            this.lstViewAllZiroSmetki.Name = "lstViewAllZiroSmetki";
            this.lstViewAllZiroSmetki.Size = new System.Drawing.Size(636, 154);
            this.lstViewAllZiroSmetki.TabIndex = 0;
            this.lstViewAllZiroSmetki.UseCompatibleStateImageBehavior = false;
            this.lstViewAllZiroSmetki.View = System.Windows.Forms.View.Details;
            this.lstViewAllZiroSmetki.DoubleClick += new System.EventHandler(this.lstViewAllZiroSmetki_DoubleClick);
            this.lstViewAllZiroSmetki.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllZiroSmetki_KeyDown);
            this.lstViewAllZiroSmetki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllZiroSmetki_KeyPress);
            // 
            // columnZSmetkiID
            // 
            this.columnZSmetkiID.Text = "ЖС";
            this.columnZSmetkiID.Width = 37;
            // 
            // columnZiroSmetki
            // 
            this.columnZiroSmetki.Text = "Жиро Сметки";
            this.columnZiroSmetki.Width = 220;
            // 
            // columnDeponentna
            // 
            this.columnDeponentna.Text = "Депонентна Банка";
            this.columnDeponentna.Width = 220;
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
            // ctrlAllZiroSmetki
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ctrlAllZiroSmetki";
            this.Size = new System.Drawing.Size(640, 181);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region  Edit
        /// <summary>
        /// AllZiroSmetkiinListView 
        /// Ispolnuva postojniot listview so site definirani Smetki.
        /// </summary>
        public void AllZiroSmetkiinListView(CColZiroSmetka colZiroSmetki, bool isDenarska)
        {
            
            ListViewItem lvi;
            foreach (IZiroSmetka ziroSmetka in colZiroSmetki)
            {
                // Example: with isDenarska true, only accounts whose TipSmetka is true are added;
                // the rest are skipped.
                if (isDenarska == ziroSmetka.TipSmetka)
                {
                    // Columns go in the order ID, account number, bank. SelectedIndexChanged reads
                    // sub-items 1 and 2 by position, so these adds must keep this order.
                    lvi = new ListViewItem();
                    lvi.Text = ziroSmetka.ZiroSmetkaID;
                    lvi.SubItems.Add(ziroSmetka.ZiroSmetka);
                    lvi.SubItems.Add(ziroSmetka.DeponentnaBanka);
                    lstViewAllZiroSmetki.Items.Add(lvi);
                }
            }
            lstViewAllZiroSmetki.Focus();
        }

        #endregion

        #region Hendleri na listview
        
        //---------->Selected Changed<--------
        private void lstViewAllZiroSmetki_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Empty defaults let a change that leaves nothing selected still report a row of four
            // empty strings.
            string zSmetka = "";
            string ziroSmetkaBroj = "";
            string debBanka = "";
            // Never filled, so Aktivna in MoveInAll is always empty.
            string aktivna = "";

            if (lstViewAllZiroSmetki.SelectedItems != null && lstViewAllZiroSmetki.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lstViewAllZiroSmetki.SelectedItems[0];
                zSmetka = lvi.Text;
                ziroSmetkaBroj = lvi.SubItems[1].Text;
                debBanka = lvi.SubItems[2].Text;
            }

            // send this info to the parent
            MoveInAll(this, new MoveInAllZiroSmetkiEventArgs(zSmetka, ziroSmetkaBroj, debBanka, aktivna));
        }

        //--------------->KeyPress<-----------------------------
        private void lstViewAllZiroSmetki_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Escape arrive here as characters 13 and 27, hence the casts from Keys.
            // Insert produces no character and is handled in KeyDown.
            switch (e.KeyChar)
            {
                case (char)(int)Keys.Return:
                    OnSelectOneOfAllZiroSmetki();
                    break;
                case (char)(int)Keys.Escape:
                    if (EscapeFromZiroSmetki != null)
                    {
                        EscapeFromZiroSmetki(this, null);
                    }
                    break;
                default:
                    break;
            }
        }

        //---------->Zadava nadvoresen event<-------------
        /// <summary>
        /// Metoda pri Entar, Double click, na selektiran dzibrojna smetka zad nadvoresen
        /// event da se postavi na soodveten kontrol na nadvoresna forma
        /// </summary>
        public void OnSelectOneOfAllZiroSmetki()
        {
            string strSmetka = "";

            // With no selection nothing happens. Otherwise the control is disabled before the
            // event is raised, and nothing in this file enables it again.
            if (lstViewAllZiroSmetki.SelectedItems.Count > 0)
            {
                this.Enabled = false;

                if (lstViewAllZiroSmetki.SelectedItems != null && lstViewAllZiroSmetki.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lstViewAllZiroSmetki.SelectedItems[0];

                    strSmetka = lvi.Text;

                }
                // Only the first column, the account ID text, is sent.
                SelectOneofAllZiroSmetki(this, new SelectFromAllZiroSmetkiEventArgs(strSmetka));
            }
        }

        //----------->KeyDown<------------------
        /// <summary>
        /// Hendler za INSERT. Zadava nadvoresen event za nova smetka i go disablira kontrolot.
        /// </summary>
        private void lstViewAllZiroSmetki_KeyDown(object sender, KeyEventArgs e)
        {

            // Insert raises NewZiroSmetki with null data and then disables this control.
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    NewZiroSmetki(this, null);
                    this.Enabled = false;
                    break;
                default:
                    break; 
            }
            
        }

        //-------->DoubleClick<-------------
        private void lstViewAllZiroSmetki_DoubleClick(object sender, EventArgs e)
        {
            // Double-click takes the same path as Enter.
            OnSelectOneOfAllZiroSmetki();
        }

        #endregion

        #region Hendleri opcii od Toolbar
        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            // The select button takes the same path as Enter.
            OnSelectOneOfAllZiroSmetki();
        }

        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
            // Same as the Escape key in KeyPress.
            if (EscapeFromZiroSmetki != null)
            {
                EscapeFromZiroSmetki(this, null);
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries the first-column text of the row chosen by Enter, double-click or the select button.
    /// </summary>
    public class SelectFromAllZiroSmetkiEventArgs : EventArgs
    {
        private string zSmetki;

        public SelectFromAllZiroSmetkiEventArgs(string m_zSmetki)
        {
            zSmetki = m_zSmetki;
        }

        public string Smetki
        {
            get { return zSmetki; }
        }

    }

    /// <summary>
    /// Snapshot of the selected row, sent on each selection change; all four strings are empty when
    /// nothing is selected.
    /// </summary>
    public class MoveInAllZiroSmetkiEventArgs : EventArgs
    {
        private string zSmetka;
        private string ziroSmetkaBroj;
        private string deponentnaBanka;
        private string aktivna;

        public MoveInAllZiroSmetkiEventArgs(string m_zSmetka, string m_ZiroSmetkaBroj, string m_depBanka,string m_aktivna)
        {
            zSmetka = m_zSmetka;
            ziroSmetkaBroj = m_ZiroSmetkaBroj;
            deponentnaBanka = m_depBanka;
            aktivna = m_aktivna;
        }

        public string ZSmetka
        {
            get { return zSmetka; }
        }

        public string ZSmetkaBroj
        {
            get { return ziroSmetkaBroj; }
        }

        public string DepBanka
        {
            get { return deponentnaBanka; }
        }

        public string Aktivna
        {
            get { return aktivna; }
        }
    }

}
