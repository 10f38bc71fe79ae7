/*
 * Shows a collection of currencies in a five-column details list and turns user actions on that
 * list into events for the hosting code. Initialize clears the list, refills it through
 * AllValutiinListView and selects the first row; each later selection change raises MoveInAll with
 * that row's fields. Enter, double-click and the select button all go through
 * OnselectOneOfAllValuti, which disables the control and raises SelectOneofAllValuti with the
 * row's code; Esc and the escape button raise EscapeFromValuti, and Insert raises NewValuta and
 * also disables the control. The active flag is held as D or N but shown translated, so both
 * directions compare against Lang.GetString.
 */
namespace Accounting
{
    using static ZalmeDor.IServices.MultiLang;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ctrlAllValuti : UserControl
    {
        /// <summary>
        /// Collection last passed to Initialize, from which the list is rebuilt.
        /// </summary>
        private CColValuti m_collValuta;
        /// <summary>
        /// Public so frmValuti can focus the list after placing this control on its form.
        /// </summary>
        public ListView lstViewAllValuti;
        private ColumnHeader columnValuta;
        private ColumnHeader columnDrzava;
        private Panel panel1;
        private ColumnHeader columnKurs;
        private Panel pnlButtons;
        private ctrlListViewButton ctrlListViewButton1;
        private ColumnHeader columnAktivna;
        private ColumnHeader columnValutaIme;

        public event SelectFromAllValutiEventHandler SelectOneofAllValuti;

        public event EscapeFromValutiEventHandler EscapeFromValuti;

        public event MoveInAllValutiEventHandler MoveInAll;
        public event NewValutiEventHandler NewValuta;

        public ctrlAllValuti()
        {
            this.InitializeComponent();
            this.lstViewAllValuti.Focus();
            // Selection tracking is wired here rather than in InitializeComponent, so MoveInAll
            // starts firing only once construction is complete.
            this.lstViewAllValuti.SelectedIndexChanged +=
                new EventHandler(this.lstViewAllValuti_SelectedIndexChanged);
            // Gives the button strip its list; InitializeComponent left this null.
            this.ctrlListViewButton1.ListViewForButton = this.lstViewAllValuti;
            this.ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(this.btnEscapeLV_Click);
            this.ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(this.btnSelectLVI_Click);
            // These translated captions replace the Cyrillic literals set in InitializeComponent,
            // which therefore show only until the constructor finishes.
            this.columnValutaIme.Text = Lang.GetString("description");
            this.columnAktivna.Text = Lang.GetString("active");
            this.columnDrzava.Text = Lang.GetString("Drzava");
            this.columnKurs.Text = Lang.GetString("Kurs");
            this.columnValuta.Text = Lang.GetString("Valuta");
        }

        /// <summary>
        /// Appends one row per currency without clearing first, so calling it outside Initialize
        /// adds duplicate rows. Subitems must keep the column order code, name, country, rate,
        /// active, because the selection handler reads them back by index 1 to 4.
        /// </summary>
        public void AllValutiinListView(CColValuti collValuti)
        {
            foreach (IValuti valuti in collValuti)
            {
                ListViewItem item = new ListViewItem();
                item.Text = valuti.Valuta;
                item.SubItems.Add(valuti.ValutaIme);
                item.SubItems.Add(valuti.Drzava);
                // The f4 format gives a numeric rate four decimals, e.g. 61.5 is shown as 61.5000.
                item.SubItems.Add(string.Format("{0:f4}", valuti.Kurs));
                string text = string.Empty;
                // Any flag other than D or N leaves the active column empty.
                if (valuti.Aktivna == "D")
                {
                    text = Lang.GetString("D");
                }
                else if (valuti.Aktivna == "N")
                {
                    text = Lang.GetString("N");
                }
                item.SubItems.Add(text);
                this.lstViewAllValuti.Items.Add(item);
            }
            this.lstViewAllValuti.Focus();
        }

        /// <summary>
        /// Passes null as the event argument, so handlers must not read arg.
        /// </summary>
        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
            if (this.EscapeFromValuti != null)
            {
                this.EscapeFromValuti(this, null);
            }
        }

        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            this.OnselectOneOfAllValuti();
        }

        /// <summary>
        /// Keeps the collection, rebuilds the list from it and selects row 0 so Enter works at
        /// once; with an empty collection nothing is selected and Enter does nothing.
        /// </summary>
        public void Initialize(CColValuti collValuta)
        {
            this.m_collValuta = collValuta;
            if (this.lstViewAllValuti.Items != null)
            {
                this.lstViewAllValuti.Items.Clear();
            }
            this.AllValutiinListView(this.m_collValuta);
            this.lstViewAllValuti.Focus();
            this.ActiveControl = this.lstViewAllValuti;
            if (this.lstViewAllValuti.Items.Count != 0)
            {
                this.lstViewAllValuti.Items[0].Selected = true;
            }
        }

        private void InitializeComponent()
        {
            this.lstViewAllValuti = new ListView();
            this.columnValuta = new ColumnHeader();
            this.columnValutaIme = new ColumnHeader();
            this.columnDrzava = new ColumnHeader();
            this.columnKurs = new ColumnHeader();
            this.columnAktivna = new ColumnHeader();
            this.panel1 = new Panel();
            this.pnlButtons = new Panel();
            this.ctrlListViewButton1 = new ctrlListViewButton();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            base.SuspendLayout();
            this.lstViewAllValuti.Columns.AddRange(new ColumnHeader[] { this.columnValuta, this.columnValutaIme, this.columnDrzava, this.columnKurs, this.columnAktivna });
            this.lstViewAllValuti.Dock = DockStyle.Fill;
            this.lstViewAllValuti.FullRowSelect = true;
            this.lstViewAllValuti.GridLines = true;
            this.lstViewAllValuti.Location = new Point(0, 0);
            this.lstViewAllValuti.MultiSelect = false;
            this.lstViewAllValuti.Name = "lstViewAllValuti";
            this.lstViewAllValuti.Size = new Size(0x27c, 0x9a);
            this.lstViewAllValuti.TabIndex = 0;
            this.lstViewAllValuti.UseCompatibleStateImageBehavior = false;
            this.lstViewAllValuti.View = View.Details;
            this.lstViewAllValuti.DoubleClick += new EventHandler(this.lstViewAllValuti_DoubleClick);
            this.lstViewAllValuti.KeyDown += new KeyEventHandler(this.lstViewAllValuti_KeyDown);
            this.lstViewAllValuti.KeyPress += new KeyPressEventHandler(this.lstViewAllValuti_KeyPress);
            this.columnValuta.Text = "Валута";
            this.columnValutaIme.Text = "Име";
            this.columnValutaIme.Width = 200;
            this.columnDrzava.Text = "Држава";
            this.columnDrzava.Width = 180;
            this.columnKurs.Text = "Курс";
            this.columnKurs.Width = 0x55;
            this.columnAktivna.Text = "Активна";
            this.columnAktivna.Width = 70;
            this.panel1.BackColor = SystemColors.ControlDark;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lstViewAllValuti);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(640, 0xb5);
            this.panel1.TabIndex = 0;
            this.pnlButtons.BackColor = SystemColors.Control;
            this.pnlButtons.BorderStyle = BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new Point(0, 0x9a);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(0x27c, 0x17);
            this.pnlButtons.TabIndex = 0x20;
            this.ctrlListViewButton1.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.ctrlListViewButton1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new Point(0x204, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new Size(0x73, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            base.Controls.Add(this.panel1);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            base.Name = "ctrlAllValuti";
            base.Size = new Size(640, 0xb5);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Double-click takes the same path as Enter and the select button.
        /// </summary>
        private void lstViewAllValuti_DoubleClick(object sender, EventArgs e)
        {
            this.OnselectOneOfAllValuti();
        }

        /// <summary>
        /// Only Insert is handled here; Enter and Esc arrive through KeyPress as characters.
        /// </summary>
        private void lstViewAllValuti_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Insert)
            {
                this.NewValuta(this, null);
                // The control stays disabled after Insert; nothing in this class enables it again.
                base.Enabled = false;
            }
        }

        /// <summary>
        /// Enter ('\r') selects and Esc ('\x001b') escapes; every other character is ignored.
        /// </summary>
        private void lstViewAllValuti_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    this.OnselectOneOfAllValuti();
                    return;

                case '\x001b':
                    if (this.EscapeFromValuti != null)
                    {
                        this.EscapeFromValuti(this, null);
                    }
                    return;
            }
        }
        /// <summary>
        /// Does nothing when no row is selected. Otherwise it disables the whole control and raises
        /// SelectOneofAllValuti with the row's first column, the currency code; nothing in this
        /// class re-enables it.
        /// </summary>
        public void OnselectOneOfAllValuti()
        {
            string tarifa = "";
            if (this.lstViewAllValuti.SelectedItems.Count > 0)
            {
                Enabled = false;
                if ((this.lstViewAllValuti.SelectedItems != null) && (this.lstViewAllValuti.SelectedItems.Count > 0))
                {
                    ListViewItem item = this.lstViewAllValuti.SelectedItems[0];
                    tarifa = item.Text;
                }
                this.SelectOneofAllValuti(this, new SelectFromAllValutiEventArgs(tarifa));
            }
        }

        /// <summary>
        /// Raises MoveInAll on every selection change, including when the selection is cleared, in
        /// which case all five fields are empty strings. Moving between rows can fire this twice,
        /// once for the deselect and once for the new row.
        /// </summary>
        private void lstViewAllValuti_SelectedIndexChanged(object sender, EventArgs e)
        {
            string valuta = "";
            string valutaIme = "";
            string drzava = "";
            string kurs = "";
            string aktivna = "";
            if ((this.lstViewAllValuti.SelectedItems != null) && (this.lstViewAllValuti.SelectedItems.Count > 0))
            {
                ListViewItem item = this.lstViewAllValuti.SelectedItems[0];
                valuta = item.Text;
                valutaIme = item.SubItems[1].Text;
                drzava = item.SubItems[2].Text;
                kurs = item.SubItems[3].Text;
                string text = string.Empty;
                // Maps the translated display text back to the stored D or N flag; text matching
                // neither translation yields an empty flag.
                if (item.SubItems[4].Text == Lang.GetString("D"))
                {
                    text = "D";
                }
                else if (item.SubItems[4].Text == Lang.GetString("N"))
                {
                    text = "N";
                }
                aktivna = text;
            }
            // Receivers get the rate as the four-decimal text shown in the list, not the original
            // value.
            this.MoveInAll(this, new MoveInAllValutiEventArgs(valuta, valutaIme, drzava, kurs, aktivna));
        }
    }
}
