/*
 * A WinForms user control for entering, loading and saving one guest registration: a registration
 * number, a room, arrival and departure dates, and a list of guest service lines with price, tax
 * and row total. It starts either blank or filled from a reservation, whose service lines are
 * expanded into one row per person. The rows live in two parallel places, the data list
 * m_PrijavaGosti and the list view m_lstGosti, which are kept index for index. A pop-up guest
 * panel, room and registration lookups, and a cancel/exit dialog all report back through events.
 * The button bar grpButtonsPrijava drives saving, cancelling and invoicing by raising events whose
 * names pick the action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.Services;
using evveVio.Common;
using Accounting;

namespace evmeTor
{
    public partial class pnlPrijava : UserControl
    {
        /// <summary>
        /// Raised with null sender and null arguments when the user confirms leaving or after an
        /// invoice is shown; it is invoked directly, so the host must subscribe before either can
        /// happen.
        /// </summary>
        public event EscapeFromPrijavaEventHandler EscapeFromPrijava;

        /// <summary>
        /// RGB parts of the light colour btnIzlez shows while it does not have focus; they match
        /// the designer background of grpButtonsPrijava.
        /// </summary>
        private int clrLgtR = 230;
        private int clrLgtG = 230;
        private int clrLgtB = 210;

        /// <summary>
        /// RGB parts of the darker colour btnIzlez shows while it has focus.
        /// </summary>
        private int clrDrkR = 201;
        private int clrDrkG = 209;
        private int clrDrkB = 181;

        private IContainer components = null;

        private GroupBox m_grpRezNumber;
        private GroupBox m_grpRezGeneral;

        private txtControl txtSobaBroj;

        private Label lblSobaBroj;
        private Label lblCurrentDate;
        private Label txtDatum;
        private Label lblRezervacijaBrojFix;
        private Label lblRezervacijaBroj;
        private maskedtxtControl txtDatumDeparture;
        private Label lblDeparture;
        private maskedtxtControl txtDatumArrival;
        private Label lblArrival;
        private Label lblVkupnoCena;
        private txtNumericControl txtVkupnoCena;
        private Button btnGosti;
        private ListView m_lstGosti;
        private ColumnHeader colRedenBroj;
        private ColumnHeader colGostin;
        private ColumnHeader colVidUsluga;
        private ColumnHeader colTaksa;
        private ColumnHeader colCenaPoLice;
        
        private Label lblPressInsert;

        private ColumnHeader columnCenaVkupno;
        private Label lblPrijavaBroj;
        private txtControl txtPrijavaBroj;
        private Panel panelAddAllSobi;
        private Panel panelAddAllPrijavi;
        private grpButtonsPrijava grpButtonsPrijava;
        private Button btnDelete;
        private Button btnIzmeni;
        private Button btnDodaj;
        private Button btnSobi;
        private Button btnSite;
        private Button btnIzlez;
        private Panel pnlButtons;
        private ctrlListViewButton ctrlListViewButton1;
        
        /// <summary>
        /// Guest service rows of the current registration; entry i matches list view row i, and a
        /// deleted middle row is kept as an empty entry so that later indexes do not shift.
        /// </summary>
        private ArrayList m_PrijavaGosti = new ArrayList();
        /// <summary>
        /// Guest rows read from the store for a loaded registration; each is copied into the
        /// current rows through DodajGostin.
        /// </summary>
        private ArrayList m_PrijavaGostiVoPrijava = new ArrayList();
        private pnlPrijavaGostin m_pnlPrijavaGosti;

        private ctrlAllSobi m_ctrlAllSobi;
        private CCollSobi m_collSobi;
        private CCollRezervacija m_colRezervacija;
        private CRezervacija m_Rezervacija;
        private CPrijava m_Prijava;
        private ctrlAllPrijavi m_ctrlAllPrijavi;
        private CCollPrijava m_collPrijava;
        /// <summary>
        /// False while the document has never been saved; set true after a save or after an
        /// existing registration is loaded, and SavePrijava then keeps the number from
        /// txtPrijavaBroj instead of generating a new one.
        /// </summary>
        private bool m_SnimenaPrijava = false;

        private CVratiVrednostTaksa m_TaksaVrednost;
        /// <summary>
        /// Tax value looked up once in the constructor and handed to the guest panel.
        /// </summary>
        private float m_Taksa;



        private frmOtkazi m_frmOtkazi;
        /// <summary>
        /// Answer from the last frmOtkazi dialog, written by m_frmOtkazi_OtkaziRezervacija and read
        /// right after ShowDialog returns.
        /// </summary>
        private bool DaNe;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grpRezNumber = new System.Windows.Forms.GroupBox();
            this.btnSobi = new System.Windows.Forms.Button();
            this.btnSite = new System.Windows.Forms.Button();
            this.lblPrijavaBroj = new System.Windows.Forms.Label();
            this.txtPrijavaBroj = new Accounting.txtControl();
            this.lblRezervacijaBrojFix = new System.Windows.Forms.Label();
            this.lblRezervacijaBroj = new System.Windows.Forms.Label();
            this.txtDatum = new System.Windows.Forms.Label();
            this.txtDatumDeparture = new Accounting.maskedtxtControl();
            this.lblCurrentDate = new System.Windows.Forms.Label();
            this.lblDeparture = new System.Windows.Forms.Label();
            this.txtDatumArrival = new Accounting.maskedtxtControl();
            this.lblArrival = new System.Windows.Forms.Label();
            this.lblSobaBroj = new System.Windows.Forms.Label();
            this.txtSobaBroj = new Accounting.txtControl();
            this.panelAddAllPrijavi = new System.Windows.Forms.Panel();
            this.panelAddAllSobi = new System.Windows.Forms.Panel();
            this.m_grpRezGeneral = new System.Windows.Forms.GroupBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnIzmeni = new System.Windows.Forms.Button();
            this.m_lstGosti = new System.Windows.Forms.ListView();
            this.colRedenBroj = new System.Windows.Forms.ColumnHeader();
            this.colGostin = new System.Windows.Forms.ColumnHeader();
            this.colVidUsluga = new System.Windows.Forms.ColumnHeader();
            this.colCenaPoLice = new System.Windows.Forms.ColumnHeader();
            this.colTaksa = new System.Windows.Forms.ColumnHeader();
            this.columnCenaVkupno = new System.Windows.Forms.ColumnHeader();
            this.btnGosti = new System.Windows.Forms.Button();
            this.lblVkupnoCena = new System.Windows.Forms.Label();
            this.txtVkupnoCena = new Accounting.txtNumericControl();
            this.lblPressInsert = new System.Windows.Forms.Label();
            this.grpButtonsPrijava = new evmeTor.grpButtonsPrijava();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.m_grpRezNumber.SuspendLayout();
            this.m_grpRezGeneral.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpRezNumber
            // 
            this.m_grpRezNumber.Controls.Add(this.btnSobi);
            this.m_grpRezNumber.Controls.Add(this.btnSite);
            this.m_grpRezNumber.Controls.Add(this.lblPrijavaBroj);
            this.m_grpRezNumber.Controls.Add(this.txtPrijavaBroj);
            this.m_grpRezNumber.Controls.Add(this.lblRezervacijaBrojFix);
            this.m_grpRezNumber.Controls.Add(this.lblRezervacijaBroj);
            this.m_grpRezNumber.Controls.Add(this.txtDatum);
            this.m_grpRezNumber.Controls.Add(this.txtDatumDeparture);
            this.m_grpRezNumber.Controls.Add(this.lblCurrentDate);
            this.m_grpRezNumber.Controls.Add(this.lblDeparture);
            this.m_grpRezNumber.Controls.Add(this.txtDatumArrival);
            this.m_grpRezNumber.Controls.Add(this.lblArrival);
            this.m_grpRezNumber.Controls.Add(this.lblSobaBroj);
            this.m_grpRezNumber.Controls.Add(this.txtSobaBroj);
            this.m_grpRezNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_grpRezNumber.Location = new System.Drawing.Point(3, -1);
            this.m_grpRezNumber.Name = "m_grpRezNumber";
            this.m_grpRezNumber.Size = new System.Drawing.Size(635, 100);
            this.m_grpRezNumber.TabIndex = 0;
            this.m_grpRezNumber.TabStop = false;
            this.m_grpRezNumber.Text = "Пријава";
            // 
            // btnSobi
            // 
            this.btnSobi.Location = new System.Drawing.Point(595, 42);
            this.btnSobi.Name = "btnSobi";
            this.btnSobi.Size = new System.Drawing.Size(36, 23);
            this.btnSobi.TabIndex = 75;
            this.btnSobi.TabStop = false;
            this.btnSobi.Text = "...";
            this.btnSobi.UseVisualStyleBackColor = true;
            this.btnSobi.Click += new System.EventHandler(this.btnSobi_Click);
            // 
            // btnSite
            // 
            this.btnSite.Location = new System.Drawing.Point(310, 16);
            this.btnSite.Name = "btnSite";
            this.btnSite.Size = new System.Drawing.Size(36, 23);
            this.btnSite.TabIndex = 74;
            this.btnSite.TabStop = false;
            this.btnSite.Text = "...";
            this.btnSite.UseVisualStyleBackColor = true;
            this.btnSite.Click += new System.EventHandler(this.btnSite_Click);
            // 
            // lblPrijavaBroj
            // 
            this.lblPrijavaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblPrijavaBroj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrijavaBroj.Location = new System.Drawing.Point(6, 16);
            this.lblPrijavaBroj.Name = "lblPrijavaBroj";
            this.lblPrijavaBroj.Size = new System.Drawing.Size(167, 23);
            this.lblPrijavaBroj.TabIndex = 73;
            this.lblPrijavaBroj.Text = "Пријава број:";
            this.lblPrijavaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrijavaBroj
            // 
            this.txtPrijavaBroj.BackColor = System.Drawing.Color.White;
            this.txtPrijavaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPrijavaBroj.Location = new System.Drawing.Point(179, 16);
            this.txtPrijavaBroj.MaxLength = 20;
            this.txtPrijavaBroj.Name = "txtPrijavaBroj";
            this.txtPrijavaBroj.Size = new System.Drawing.Size(130, 23);
            this.txtPrijavaBroj.TabIndex = 65;
            this.txtPrijavaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrijavaBroj_KeyPress);
            this.txtPrijavaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrijavaBroj_KeyDown);
            // 
            // lblRezervacijaBrojFix
            // 
            this.lblRezervacijaBrojFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRezervacijaBrojFix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRezervacijaBrojFix.Location = new System.Drawing.Point(6, 42);
            this.lblRezervacijaBrojFix.Name = "lblRezervacijaBrojFix";
            this.lblRezervacijaBrojFix.Size = new System.Drawing.Size(167, 23);
            this.lblRezervacijaBrojFix.TabIndex = 63;
            this.lblRezervacijaBrojFix.Text = "Резервација број:";
            this.lblRezervacijaBrojFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRezervacijaBroj
            // 
            this.lblRezervacijaBroj.BackColor = System.Drawing.SystemColors.Control;
            this.lblRezervacijaBroj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRezervacijaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRezervacijaBroj.Location = new System.Drawing.Point(179, 42);
            this.lblRezervacijaBroj.Name = "lblRezervacijaBroj";
            this.lblRezervacijaBroj.Size = new System.Drawing.Size(167, 23);
            this.lblRezervacijaBroj.TabIndex = 60;
            this.lblRezervacijaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDatum
            // 
            this.txtDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDatum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDatum.Location = new System.Drawing.Point(504, 17);
            this.txtDatum.Name = "txtDatum";
            this.txtDatum.Size = new System.Drawing.Size(127, 23);
            this.txtDatum.TabIndex = 71;
            this.txtDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDatumDeparture
            // 
            this.txtDatumDeparture.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDatumDeparture.Location = new System.Drawing.Point(504, 70);
            this.txtDatumDeparture.Mask = "00.00.0000";
            this.txtDatumDeparture.Name = "txtDatumDeparture";
            this.txtDatumDeparture.Size = new System.Drawing.Size(90, 22);
            this.txtDatumDeparture.TabIndex = 68;
            this.txtDatumDeparture.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumDeparture.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDatumDeparture_KeyDown);
            // 
            // lblCurrentDate
            // 
            this.lblCurrentDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCurrentDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCurrentDate.Location = new System.Drawing.Point(419, 17);
            this.lblCurrentDate.Name = "lblCurrentDate";
            this.lblCurrentDate.Size = new System.Drawing.Size(79, 23);
            this.lblCurrentDate.TabIndex = 57;
            this.lblCurrentDate.Text = "Датум:";
            this.lblCurrentDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeparture
            // 
            this.lblDeparture.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDeparture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDeparture.Location = new System.Drawing.Point(406, 70);
            this.lblDeparture.Name = "lblDeparture";
            this.lblDeparture.Size = new System.Drawing.Size(96, 23);
            this.lblDeparture.TabIndex = 62;
            this.lblDeparture.Text = "До датум:";
            this.lblDeparture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDatumArrival
            // 
            this.txtDatumArrival.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDatumArrival.Location = new System.Drawing.Point(179, 70);
            this.txtDatumArrival.Mask = "00.00.0000";
            this.txtDatumArrival.Name = "txtDatumArrival";
            this.txtDatumArrival.Size = new System.Drawing.Size(90, 22);
            this.txtDatumArrival.TabIndex = 67;
            this.txtDatumArrival.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumArrival.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDatumArrival_KeyDown);
            // 
            // lblArrival
            // 
            this.lblArrival.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblArrival.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblArrival.Location = new System.Drawing.Point(72, 69);
            this.lblArrival.Name = "lblArrival";
            this.lblArrival.Size = new System.Drawing.Size(101, 23);
            this.lblArrival.TabIndex = 60;
            this.lblArrival.Text = "Од датум:";
            this.lblArrival.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSobaBroj
            // 
            this.lblSobaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSobaBroj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSobaBroj.Location = new System.Drawing.Point(397, 42);
            this.lblSobaBroj.Name = "lblSobaBroj";
            this.lblSobaBroj.Size = new System.Drawing.Size(105, 23);
            this.lblSobaBroj.TabIndex = 52;
            this.lblSobaBroj.Text = "Број соба:";
            this.lblSobaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSobaBroj
            // 
            this.txtSobaBroj.BackColor = System.Drawing.Color.White;
            this.txtSobaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSobaBroj.Location = new System.Drawing.Point(504, 42);
            this.txtSobaBroj.MaxLength = 4;
            this.txtSobaBroj.Name = "txtSobaBroj";
            this.txtSobaBroj.Size = new System.Drawing.Size(90, 23);
            this.txtSobaBroj.TabIndex = 66;
            this.txtSobaBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSobaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSobaBroj_KeyPress);
            this.txtSobaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSobaBroj_KeyDown);
            // 
            // panelAddAllPrijavi
            // 
            this.panelAddAllPrijavi.Location = new System.Drawing.Point(7, 14);
            this.panelAddAllPrijavi.Name = "panelAddAllPrijavi";
            this.panelAddAllPrijavi.Size = new System.Drawing.Size(626, 370);
            this.panelAddAllPrijavi.TabIndex = 83;
            // 
            // panelAddAllSobi
            // 
            this.panelAddAllSobi.Location = new System.Drawing.Point(173, 14);
            this.panelAddAllSobi.Name = "panelAddAllSobi";
            this.panelAddAllSobi.Size = new System.Drawing.Size(460, 370);
            this.panelAddAllSobi.TabIndex = 84;
            this.panelAddAllSobi.Visible = false;
            // 
            // m_grpRezGeneral
            // 
            this.m_grpRezGeneral.Controls.Add(this.pnlButtons);
            this.m_grpRezGeneral.Controls.Add(this.btnIzmeni);
            this.m_grpRezGeneral.Controls.Add(this.m_lstGosti);
            this.m_grpRezGeneral.Controls.Add(this.btnGosti);
            this.m_grpRezGeneral.Controls.Add(this.lblVkupnoCena);
            this.m_grpRezGeneral.Controls.Add(this.txtVkupnoCena);
            this.m_grpRezGeneral.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_grpRezGeneral.Location = new System.Drawing.Point(3, 105);
            this.m_grpRezGeneral.Name = "m_grpRezGeneral";
            this.m_grpRezGeneral.Size = new System.Drawing.Size(635, 250);
            this.m_grpRezGeneral.TabIndex = 1;
            this.m_grpRezGeneral.TabStop = false;
            this.m_grpRezGeneral.Text = "Услуги";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnDodaj);
            this.pnlButtons.Location = new System.Drawing.Point(6, 195);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(622, 23);
            this.pnlButtons.TabIndex = 93;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(502, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDelete.Location = new System.Drawing.Point(434, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 20);
            this.btnDelete.TabIndex = 92;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Избриши";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDodaj.Location = new System.Drawing.Point(365, 0);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(68, 20);
            this.btnDodaj.TabIndex = 90;
            this.btnDodaj.TabStop = false;
            this.btnDodaj.Text = "Нова";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // btnIzmeni
            // 
            this.btnIzmeni.Location = new System.Drawing.Point(6, 223);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.TabIndex = 91;
            this.btnIzmeni.TabStop = false;
            this.btnIzmeni.Text = "Измени";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.Visible = false;
            this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
            // 
            // m_lstGosti
            // 
            this.m_lstGosti.BackColor = System.Drawing.Color.Yellow;
            this.m_lstGosti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRedenBroj,
            this.colGostin,
            this.colVidUsluga,
            this.colCenaPoLice,
            this.colTaksa,
            this.columnCenaVkupno});
            this.m_lstGosti.Enabled = false;
            this.m_lstGosti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_lstGosti.FullRowSelect = true;
            this.m_lstGosti.GridLines = true;
            this.m_lstGosti.Location = new System.Drawing.Point(6, 21);
            this.m_lstGosti.MultiSelect = false;
            this.m_lstGosti.Name = "m_lstGosti";
            this.m_lstGosti.Size = new System.Drawing.Size(622, 173);
            this.m_lstGosti.TabIndex = 81;
            this.m_lstGosti.UseCompatibleStateImageBehavior = false;
            this.m_lstGosti.View = System.Windows.Forms.View.Details;
            this.m_lstGosti.DoubleClick += new System.EventHandler(this.m_lstGosti_DoubleClick);
            this.m_lstGosti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lstGosti_KeyDown);
            this.m_lstGosti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_lstGosti_KeyPress);
            // 
            // colRedenBroj
            // 
            this.colRedenBroj.Text = "РБ";
            this.colRedenBroj.Width = 35;
            // 
            // colGostin
            // 
            this.colGostin.Text = "Гостин";
            this.colGostin.Width = 140;
            // 
            // colVidUsluga
            // 
            this.colVidUsluga.Text = "Вид на услуга";
            this.colVidUsluga.Width = 180;
            // 
            // colCenaPoLice
            // 
            this.colCenaPoLice.Text = "Цена";
            this.colCenaPoLice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCenaPoLice.Width = 90;
            // 
            // colTaksa
            // 
            this.colTaksa.Text = "Такса";
            this.colTaksa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnCenaVkupno
            // 
            this.columnCenaVkupno.Text = "Вкупно";
            this.columnCenaVkupno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnCenaVkupno.Width = 90;
            // 
            // btnGosti
            // 
            this.btnGosti.Location = new System.Drawing.Point(87, 223);
            this.btnGosti.Name = "btnGosti";
            this.btnGosti.Size = new System.Drawing.Size(76, 23);
            this.btnGosti.TabIndex = 69;
            this.btnGosti.TabStop = false;
            this.btnGosti.Text = "Гости";
            this.btnGosti.UseVisualStyleBackColor = true;
            this.btnGosti.Visible = false;
            this.btnGosti.Click += new System.EventHandler(this.btnGosti_Click);
            this.btnGosti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnGosti_KeyPress);
            // 
            // lblVkupnoCena
            // 
            this.lblVkupnoCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblVkupnoCena.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVkupnoCena.Location = new System.Drawing.Point(430, 222);
            this.lblVkupnoCena.Name = "lblVkupnoCena";
            this.lblVkupnoCena.Size = new System.Drawing.Size(68, 23);
            this.lblVkupnoCena.TabIndex = 79;
            this.lblVkupnoCena.Text = "Вкупно:";
            this.lblVkupnoCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVkupnoCena
            // 
            this.txtVkupnoCena.AllowNegative = false;
            this.txtVkupnoCena.BackColor = System.Drawing.Color.White;
            this.txtVkupnoCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtVkupnoCena.ForeColor = System.Drawing.Color.Red;
            this.txtVkupnoCena.Location = new System.Drawing.Point(499, 222);
            this.txtVkupnoCena.MaxLength = 13;
            this.txtVkupnoCena.Name = "txtVkupnoCena";
            this.txtVkupnoCena.NumericPrecision = 10;
            this.txtVkupnoCena.NumericScaleOnFocus = 2;
            this.txtVkupnoCena.NumericScaleOnLostFocus = 2;
            this.txtVkupnoCena.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVkupnoCena.ReadOnly = true;
            this.txtVkupnoCena.Size = new System.Drawing.Size(129, 23);
            this.txtVkupnoCena.TabIndex = 70;
            this.txtVkupnoCena.TabStop = false;
            this.txtVkupnoCena.Text = "0.00";
            this.txtVkupnoCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVkupnoCena.ZeroIsValid = true;
            this.txtVkupnoCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVkupnoCena_KeyPress);
            // 
            // lblPressInsert
            // 
            this.lblPressInsert.BackColor = System.Drawing.Color.Yellow;
            this.lblPressInsert.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPressInsert.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblPressInsert.Location = new System.Drawing.Point(13, 61);
            this.lblPressInsert.Name = "lblPressInsert";
            this.lblPressInsert.Size = new System.Drawing.Size(604, 15);
            this.lblPressInsert.TabIndex = 82;
            this.lblPressInsert.Text = "<Insert> за нов гостин";
            this.lblPressInsert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPressInsert.Visible = false;
            // 
            // grpButtonsPrijava
            // 
            this.grpButtonsPrijava.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(210)))));
            this.grpButtonsPrijava.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpButtonsPrijava.Location = new System.Drawing.Point(303, 361);
            this.grpButtonsPrijava.Name = "grpButtonsPrijava";
            this.grpButtonsPrijava.Size = new System.Drawing.Size(254, 24);
            this.grpButtonsPrijava.Status = ((Accounting.DocumentStatus)(Accounting.DocumentStatus.INSERT));
            this.grpButtonsPrijava.TabIndex = 8;
            // 
            // btnIzlez
            // 
            this.btnIzlez.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnIzlez.Location = new System.Drawing.Point(558, 361);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 84;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // pnlPrijava
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAddAllSobi);
            this.Controls.Add(this.panelAddAllPrijavi);
            this.Controls.Add(this.grpButtonsPrijava);
            this.Controls.Add(this.m_grpRezGeneral);
            this.Controls.Add(this.m_grpRezNumber);
            this.Controls.Add(this.btnIzlez);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "pnlPrijava";
            this.Size = new System.Drawing.Size(645, 396);
            this.m_grpRezNumber.ResumeLayout(false);
            this.m_grpRezNumber.PerformLayout();
            this.m_grpRezGeneral.ResumeLayout(false);
            this.m_grpRezGeneral.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Builds the designer controls, wires the button bar, the room and registration lookups
        /// and the guest panel, then starts a document from the reservation if one is given,
        /// otherwise a blank one.
        /// </summary>
        public pnlPrijava(CRezervacija rezervacija)
        {
            InitializeComponent();
            LoadControlLanguage();
            // Overrides the INSERT status set by the designer so the button bar starts inactive.
            grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
            grpButtonsPrijava.EscFromButton += new EscFromButtonsPrijavaEventHandler(grpButtonsPrijava_EscFromButton);
            grpButtonsPrijava.EscFromButtonPotvrdi += new EscFromButtonPotvrdiPrijavaEventArgsHandler(grpButtonsPrijava_EscFromButtonPotvrdi);
            grpButtonsPrijava.btnPrijavaEvent += new ButtonsPrijavaEventHandler(grpButtonsPrijava_btnPrijavaEvent);
            //Initialize for prijava

            m_collPrijava = new CCollPrijava();
            // A null reservation means a plain registration; a non-null one is used by
            // NovaPrijava, ControlToObject and SavePrijava to link the saved registration and mark
            // the reservation.
            m_Rezervacija = rezervacija;
            

            m_colRezervacija = new CCollRezervacija();

            //Initialize for PrijavaGosti

            m_PrijavaGosti = new ArrayList();
            
            //Initialize for taksa vrednost

            m_TaksaVrednost = new CVratiVrednostTaksa();

            // The lookup must finish before the guest panel is built because its result is passed
            // to that panel's constructor.
            m_Taksa = m_TaksaVrednost.FindTaksaVrednost("003");

            //Initialize for sobi

            m_collSobi = new CCollSobi();
            m_ctrlAllSobi = new ctrlAllSobi();
            // The room lookup reports a chosen room or an Escape; the new-room and move handlers
            // below are wired but do nothing.
            m_ctrlAllSobi.SelectOneofAllSobi += new SelectFromAllSobiEventHandler(m_ctrlAllSobi_SelectOneofAllSobi);
            m_ctrlAllSobi.EscapeFromSobi += new EscapeFromSobiEventHandler(m_ctrlAllSobi_EscapeFromSobi);
            m_ctrlAllSobi.NewSoba += new NewSobaEventHandler(m_ctrlAllSobi_NewSoba);
            m_ctrlAllSobi.MoveInAll += new MoveInAllSobiEventHandler(m_ctrlAllSobi_MoveInAll);
            // The inner list is made 10 pixels smaller than the lookup control, which in turn
            // fills the 460 by 370 host panel from the designer.
            m_ctrlAllSobi.Size = new Size(460, 370);
            m_ctrlAllSobi.lstViewAllSobi.Size = new Size(450, 360);
            this.panelAddAllSobi.Controls.Add(m_ctrlAllSobi);
            this.panelAddAllSobi.Visible = false;
            m_ctrlAllSobi.lstViewAllSobi.Focus();


            //Initialize for pnlPrijavagostin
            
            m_pnlPrijavaGosti = new pnlPrijavaGostin(m_Taksa);
            // The guest panel reports a finished row through SendGostin and a cancel through
            // ClosePnlPrijavaGostin; both handlers re-enable the groups it disables.
            m_pnlPrijavaGosti.SendGostin += new SendPrijavaGostinEventHandler(m_pnlPrijavaGosti_SendGostin);
            m_pnlPrijavaGosti.ClosePnlPrijavaGostin += new ClosePanelEventHandler(m_pnlPrijavaGosti_ClosePnlPrijavaGostin);
            // Placed over the guest list area of m_grpRezGeneral with the list's height; being
            // added last it sits behind the earlier controls in z-order until BringToFront shows
            // it.
            m_pnlPrijavaGosti.Location = new Point(3, 125);
            m_pnlPrijavaGosti.Size = new Size(635, 173);
            this.Controls.Add(m_pnlPrijavaGosti);


            //Initialize for ctrlAllPrijavi

            m_ctrlAllPrijavi = new ctrlAllPrijavi();
            // The registration lookup returns a chosen registration number or an Escape, and its
            // host panel stays hidden until FindAllPrijavi shows it.
            m_ctrlAllPrijavi.EscapeFromPrijavi += new EscapeFromAllPrijaviEventHandler(m_ctrlAllPrijavi_EscapeFromPrijavi);
            m_ctrlAllPrijavi.SelectOneOffAllPrijavi += new SelectFromAllPrijaviEventHandler(m_ctrlAllPrijavi_SelectOneOffAllPrijavi);
            m_ctrlAllPrijavi.Size = new Size(626, 370);
            m_ctrlAllPrijavi.lstViewAllPrijavi.Size = new Size(616, 360);
            this.panelAddAllPrijavi.Visible = false;
            this.panelAddAllPrijavi.Controls.Add(m_ctrlAllPrijavi);

            // Both branches need m_PrijavaGosti, the list view and the button bar already set up,
            // which is why this comes after all the initialisation above.
            if (m_Rezervacija != null)
            {
                NovaPrijava(m_Rezervacija);
            }
            else
            {
                NovaPrijava();
            }
            // The designer creates the guest list disabled; from here on it stays enabled except
            // while the guest panel is open.
            m_lstGosti.Enabled = true;
            if (m_lstGosti.Items.Count == 0)
            {
                lblPressInsert.Visible = true;
            }
            // Any time focus leaves the button bar it falls back to NOTINITIALIZED, so an action
            // must be chosen again on return.
            grpButtonsPrijava.Leave += new EventHandler(grpButtonsPrijava_Leave);

            // The exit button toggles between the dark and light colours as it gains and loses
            // focus.
            btnIzlez.GotFocus += new EventHandler(btnIzlez_GotFocus);
            btnIzlez.LostFocus += new EventHandler(btnIzlez_LostFocus);
            btnIzlez.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);

            // The helper buttons act on the guest list: select behaves like a double-click and
            // escape moves the bar to POTVRDI.
            ctrlListViewButton1.ListViewForButton = this.m_lstGosti;
            ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
            ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
        }

        /// <summary>
        /// Resets the bar whenever focus leaves it, so a half-chosen action is not kept.
        /// </summary>
        private void grpButtonsPrijava_Leave(object sender, EventArgs e)
        {
            grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
        }

        /// <summary>
        /// Replaces the designer captions with strings from the language resources; it must run
        /// after InitializeComponent, which creates the controls.
        /// </summary>
        private void LoadControlLanguage()
        {
            m_grpRezNumber.Text = Lang.GetString("STR_Prijava");
            lblPrijavaBroj.Text = Lang.GetString("STR_PrijavaBroj");
            lblRezervacijaBrojFix.Text = Lang.GetString("STR_RezervacijaBroj");
            lblCurrentDate.Text = Lang.GetString("datum");
            lblDeparture.Text = Lang.GetString("doDatum");
            lblArrival.Text = Lang.GetString("odDatum");
            lblSobaBroj.Text = Lang.GetString("STR_SobaBroj");

            m_grpRezGeneral.Text = Lang.GetString("STR_Uslugi");

            btnDelete.Text = Lang.GetString("btnIzbrisiStavka");
            btnDodaj.Text = Lang.GetString("nova");
            btnIzmeni.Text = Lang.GetString("btnIzmeni");

            colRedenBroj.Text = Lang.GetString("RB");
            colGostin.Text = Lang.GetString("STR_Gostin");
            colVidUsluga.Text = Lang.GetString("STR_VidUsluga");
            colCenaPoLice.Text = Lang.GetString("STR_CenaLice");
            colTaksa.Text = Lang.GetString("STR_Taksa");
            columnCenaVkupno.Text = Lang.GetString("Vkupno");

            btnGosti.Text = Lang.GetString("pr12p05");

            lblVkupnoCena.Text = Lang.GetString("Vkupno");
            lblPressInsert.Text = Lang.GetString("pressInsertGostin");
            btnIzlez.Text = Lang.GetString("btnIzlez");

        }

        /// <summary>
        /// Copies m_Prijava into the header controls and takes over its guest list; the list view
        /// is cleared only when that list is empty, so callers that load rows add them afterwards.
        /// </summary>
        private void ObjectToControl()
        {
            // A zero reservation ID means no linked reservation and blanks the label; when the
            // lookup fails the label keeps whatever text it had.
            if (m_Prijava.Rezervacija.RezervacijaID != 0)
            {
                CVratiRezervacija rez = new CVratiRezervacija();
                CSuccesfullNajde su = rez.FindRezervacija(m_Prijava.Rezervacija.RezervacijaID);
                if (su.Successful)
                {
                    lblRezervacijaBroj.Text = su.Opis;
                }
            }
            else
            {
                lblRezervacijaBroj.Text = "";
            }
            // Dates are shown with the current culture's short date pattern and read back with
            // Convert.ToDateTime under the same culture.
            txtDatum.Text = m_Prijava.CurrentDate.ToShortDateString().Trim();
            txtSobaBroj.Text = m_Prijava.SobaBroj.ToString().Trim();
            txtDatumArrival.Text = m_Prijava.ArrivalDate.ToShortDateString().Trim();
            // This text is the marker for no departure date; the comparison matches only when the
            // culture's short date pattern produces exactly this string, and a marker date is
            // shown as an empty box.
            if (m_Prijava.DepartureDate.ToShortDateString().Trim() == "01.01.2001")
            {
                txtDatumDeparture.Text = "";
            }
            else
            {
                txtDatumDeparture.Text = m_Prijava.DepartureDate.ToShortDateString().Trim();
            }
            txtVkupnoCena.Text = m_Prijava.CenaTotal.ToString().Trim();
            txtPrijavaBroj.Text = m_Prijava.PrijavaBroj.Trim();

            // The field now refers to the registration's own list, so rows added later through
            // DodajGostin go straight into m_Prijava.PrijavaGosti.
            m_PrijavaGosti = m_Prijava.PrijavaGosti;

            // Rows already in the list view are kept when the new list has entries.
            if (m_PrijavaGosti.Count == 0)
            {
                m_lstGosti.Items.Clear();
            }
        }

        /// <summary>
        /// Fills the header from a reservation; it reads m_Prijava.CurrentDate, so m_Prijava must
        /// already be created, as NovaPrijava(CRezervacija) does.
        /// </summary>
        private void ObjectToControl(CRezervacija rezervacija)
        {
            lblRezervacijaBroj.Text = rezervacija.RezervacijaBroj.ToString().Trim();
            txtSobaBroj.Text = rezervacija.SobaBroj.ToString().Trim();
            txtDatumArrival.Text = rezervacija.ArrivalDate.ToShortDateString().Trim();
            if (rezervacija.DepartureDate.ToShortDateString().Trim() == "01.01.2001")
            {
                txtDatumDeparture.Text = "";
            }
            else
            {
                txtDatumDeparture.Text = rezervacija.DepartureDate.ToShortDateString().Trim();
            }
            // The current date comes from the new registration, not from the reservation.
            txtDatum.Text = m_Prijava.CurrentDate.ToShortDateString().Trim();
        }

        /// <summary>
        /// Copies the header controls back into m_Prijava; Convert.ToDateTime and Convert.ToInt32
        /// throw on text they cannot parse, and SavePrijava only checks that the room and arrival
        /// boxes are not empty before calling this.
        /// </summary>
        private void ControlToObject()
        {
            m_Prijava.CurrentDate = Convert.ToDateTime(txtDatum.Text);
            m_Prijava.ArrivalDate = Convert.ToDateTime(txtDatumArrival.Text);
            // The code treats this text as the empty date mask and stores the marker date, which
            // ObjectToControl and NaplataPrijava recognise as no departure.
            if (txtDatumDeparture.Text == "  .  .")
            {
                m_Prijava.DepartureDate = Convert.ToDateTime("01.01.2001");
            }
            else
            {
                m_Prijava.DepartureDate = Convert.ToDateTime(txtDatumDeparture.Text);
            }
            // An empty or non-numeric room box throws here.
            m_Prijava.SobaBroj = Convert.ToInt32(txtSobaBroj.Text);
            m_Prijava.PrijavaGosti = m_PrijavaGosti;
            // The reservation link is written only when a reservation with a non-zero ID was used;
            // otherwise whatever m_Prijava already holds is kept.
            if (m_Rezervacija != null && m_Rezervacija.RezervacijaID != 0)
            {
                m_Prijava.Rezervacija.RezervacijaID = m_Rezervacija.RezervacijaID;
            }
        }

        /// <summary>
        /// Replaces data entry index with the edited row and inserts a new list view row at the
        /// same index; the old row is pushed to index + 1 and the caller,
        /// m_pnlPrijavaGosti_SendGostin, removes it.
        /// </summary>
        private void KoregirajGostin(CPrijavaGosti pGostin, int index)
        {
            CPrijavaGosti prijavaGostin = new CPrijavaGosti();
            prijavaGostin = pGostin;
            // RemoveAt then Insert at the same position keeps every other entry at its index.
            m_PrijavaGosti.RemoveAt(index);
            m_PrijavaGosti.Insert(index, prijavaGostin);
            CVratiGostin vratiGostin = new CVratiGostin();
            // The guest is looked up again by ID and assigned even when the lookup returns null,
            // which makes the name cell blank below.
            CGostin gs = vratiGostin.FindGostin(prijavaGostin.Gostin.GuestID.Trim());

            CVratiUslugiCenovnik vratiUsluga = new CVratiUslugiCenovnik();
            CUslugiCenovnik usl = vratiUsluga.FindUslugaPoSifra(prijavaGostin.UslugaSifra.Trim());
            
            // prijavaGostin is the caller's own object, so this replaces the guest on the instance
            // already stored in the list.
            prijavaGostin.Gostin = gs;
            if (prijavaGostin.UslugaSifra != "")
            {
                ListViewItem newItem = new ListViewItem();
                // The row number shown is one-based: index 2 is shown as 3.
                newItem.Text = (index + 1).ToString().Trim();
                if (prijavaGostin.Gostin != null)
                {
                    newItem.SubItems.Add(prijavaGostin.Gostin.Ime.Trim() + "  " + prijavaGostin.Gostin.Prezime.Trim());
                }
                else
                {
                    newItem.SubItems.Add(" ");
                }
                newItem.SubItems.Add(usl != null ? usl.UslugaIme.Trim() : " ");
                newItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", prijavaGostin.IznosBezTaksa)));
                newItem.SubItems.Add(Convert.ToString(String.Format("{0:f2}", prijavaGostin.Taksa)));
                newItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", prijavaGostin.IznosSoTaksa)));
                // A row with an empty service code gets no list view row here, although its data
                // entry was already replaced.
                m_lstGosti.Items.Insert(index, newItem);
            }
        }

        /// <summary>
        /// Appends a row to the data list and, when it has a service code, a matching list view row
        /// numbered after the rows already shown.
        /// </summary>
        private void DodajGostin(CPrijavaGosti pGostin)
        {
            // Taken before anything is added, so with 4 rows shown the new row is numbered 5.
            int vkupno = m_lstGosti.Items.Count;
            CPrijavaGosti prijavaGostin = new CPrijavaGosti();
            prijavaGostin = pGostin;
            CVratiGostin vratiGostin = new CVratiGostin();
            CGostin gs = vratiGostin.FindGostin(prijavaGostin.Gostin.GuestID.Trim());

            CVratiUslugiCenovnik vratiUsluga = new CVratiUslugiCenovnik();
            CUslugiCenovnik usl = vratiUsluga.FindUslugaPoSifra(prijavaGostin.UslugaSifra.Trim());
            // Unlike KoregirajGostin, a failed lookup keeps the guest already on the row, such as
            // the one created for a reservation.
            if (gs != null)
                prijavaGostin.Gostin = gs;
            m_PrijavaGosti.Add(prijavaGostin);
            // Rows with an empty service code are stored but get no list view row.
            if (prijavaGostin.UslugaSifra != "")
            {
                ListViewItem newItem = new ListViewItem();
                newItem.Text = (vkupno + 1).ToString().Trim();
                if (prijavaGostin.Gostin != null)
                {
                    newItem.SubItems.Add(prijavaGostin.Gostin.Ime.Trim() + "  " + prijavaGostin.Gostin.Prezime.Trim());
                }
                else
                {
                    newItem.SubItems.Add(" ");
                }
                newItem.SubItems.Add(usl != null ? usl.UslugaIme.Trim() : " ");
                // N gives group separators and two decimals under the current culture, for example
                // 1,500.00, while f2 gives plain fixed two decimals such as 20.00.
                newItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", prijavaGostin.IznosBezTaksa)));
                newItem.SubItems.Add(Convert.ToString(String.Format("{0:f2}", prijavaGostin.Taksa)));
                newItem.SubItems.Add(Convert.ToString(String.Format("{0:N}", prijavaGostin.IznosSoTaksa)));
                m_lstGosti.Items.Add(newItem);
            }
        }

        /// <summary>
        /// Counts the nights between the two dates. The departure marker date, or a same-day stay
        /// in the same year, counts as 1. Across years each year crossed adds its days (366 in a
        /// leap year) to the day-of-year difference. Example: arrival on day 364 and departure on
        /// day 2 of the next year gives 2 + 365 - 364 = 3.
        /// </summary>
        private Int32 BrojNaDenovi(DateTime arrivalDate, DateTime departureDate)
        {
            Int32 brojNaDenovi = 0;
            // The marker departure date means the stay has no end date yet.
            if (departureDate.ToShortDateString().Trim() == "01.01.2001")
            {
                brojNaDenovi = 1;
            }
            else
            {
                Int32 arrYear = arrivalDate.Year;
            
                Int32 depYear = departureDate.Year;
            
                Int32 arrDay = arrivalDate.DayOfYear;
            
                Int32 depDay = departureDate.DayOfYear;
                if (depYear > arrYear)
                {
                    // DateTime subtraction counts every day of each year crossed. Example: arrival
                    // on day 300 of a non-leap year and departure on day 10 two years later, the
                    // middle year a leap year: 10 + (365 + 366) - 300 = 441.
                    brojNaDenovi = depDay + (new DateTime(depYear, 1, 1) - new DateTime(arrYear, 1, 1)).Days - arrDay;
                }
                else
                {
                    brojNaDenovi = depDay - arrDay;
                    // A same-day arrival and departure still counts as one night.
                    if (brojNaDenovi == 0)
                    {
                        brojNaDenovi = 1;
                    }
                }
            }
            return brojNaDenovi;
        }

        /// <summary>
        /// Sums IznosSoTaksa over all rows whose service code is found in the price list, stores
        /// the sum in m_Prijava.CenaTotal and shows it. Example: rows of 1,520.00 and 1,500.00 give
        /// 3,020.00.
        /// </summary>
        private void PresmetajDodadenGostinPrijava()
        {
            double cenaTotal = 0;
            foreach (CPrijavaGosti prijavaGostin in m_PrijavaGosti)
            {
                CVratiUslugiCenovnik vratiUslugaSifra = new CVratiUslugiCenovnik();
                CUslugiCenovnik uslugaSifra = vratiUslugaSifra.FindUslugaPoSifra(prijavaGostin.UslugaSifra.Trim());
                // Rows whose service code is not found, such as empty placeholder rows, add
                // nothing to the total.
                if (uslugaSifra != null)
                {
                    // Both branches add the amount that includes tax, so the tax flag does not
                    // change the total.
                    if (uslugaSifra.TaksaDaNe == Lang.GetString("D"))
                    {
                        cenaTotal = cenaTotal + prijavaGostin.IznosSoTaksa;
                    }
                    else
                    {
                        cenaTotal = cenaTotal + prijavaGostin.IznosSoTaksa;
                    }
                }
            }
            // The total is stored on the registration as well as shown, so a later save uses it.
            m_Prijava.CenaTotal = cenaTotal;
            txtVkupnoCena.Text = Convert.ToString(String.Format("{0:N}", cenaTotal));
        }

        /// <summary>
        /// Starts a blank registration: re-enables both groups, drops any reservation link and puts
        /// the cursor in the number box.
        /// </summary>
        private void NovaPrijava()
        {
            m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
            m_Prijava = new CPrijava();
            m_Prijava.NovaPrijava();
            // Clearing the reservation keeps ControlToObject and SavePrijava from linking or
            // marking a reservation for this new document.
            m_Rezervacija = null;
            ObjectToControl();
            // The bar goes back to NOTINITIALIZED and the document counts as unsaved, so the next
            // save generates a new number.
            grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
            if (m_lstGosti.Items.Count == 0)
            {
                lblPressInsert.Visible = true;
            }
            txtPrijavaBroj.Enabled = true;
            txtPrijavaBroj.Focus();
            m_SnimenaPrijava = false;
        }

        /// <summary>
        /// Starts a registration from a reservation and creates one guest row per person of each
        /// service line, then computes the total; any exception is shown in a message box and
        /// leaves whatever was built so far.
        /// </summary>
        private void NovaPrijava(CRezervacija rezervacija)
        {
            try
            {
                m_Prijava = new CPrijava();
                m_Prijava.NovaPrijava();
                ObjectToControl(rezervacija);
                grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
                txtPrijavaBroj.Enabled = true;
                txtSobaBroj.Focus();
                m_SnimenaPrijava = false;
                // Example: a service line for 2 persons with 3,000.00 before tax and a tax of 20
                // becomes two rows of 1,500.00 before tax and 1,520.00 with tax.
                foreach (CUslugiStavka usluga in rezervacija.UslugiStavka)
                {
                    Int32 brojLica = Convert.ToInt32(usluga.BrojLica);
                    for (Int32 lice = 1; lice <= brojLica; lice++)
                    {
                        CPrijavaGosti prijavaGostin = new CPrijavaGosti();
                        prijavaGostin.UslugaSifra = usluga.Uslugi.UslugaSifra;                        
                        // The before-tax amount is split evenly between the persons, while the tax
                        // is copied whole to each person's row.
                        prijavaGostin.IznosBezTaksa = usluga.IznosBezTaksa / usluga.BrojLica;
                        prijavaGostin.Taksa = usluga.Taksa;
                        prijavaGostin.IznosSoTaksa = prijavaGostin.IznosBezTaksa + prijavaGostin.Taksa;
                        // The guest is not yet known, so the row gets this guest ID, which
                        // DodajGostin looks up; when nothing is found the row keeps this
                        // placeholder guest.
                        prijavaGostin.Gostin.GuestID = "NN";
                        DodajGostin(prijavaGostin);
                    }
                }
                // Needed because DodajGostin only adds rows and does not update the total.
                PresmetajDodadenGostinPrijava();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Returns the last registered number for document type "153" plus one. If none is found it
        /// returns "1".
        /// </summary>
        private string GeneriranBrojNaPrijava()
        {
            // Returns the last number recorded for this document type plus one as text, for
            // example 41 gives "42"; a stored value that is not an integer makes Int32.Parse
            // throw.
            string tipDokument = "153".Trim();
            CVratiRedenBroj lastNumber = new CVratiRedenBroj();
            CSuccesfullNajde lastReden = lastNumber.FindLastNumber(tipDokument);
            // The lookup returns its result in Opis, and an empty Opis means no number has been
            // recorded yet.
            string redenBroj = lastReden.Opis.Trim();
            if (redenBroj != "")
            {
                Int32 redenBr = Int32.Parse(redenBroj);
                redenBr++;
                redenBroj = Convert.ToString(redenBr).Trim();
            }
            else
            {
                redenBroj = "1";
            }
            return redenBroj;

        }

        /// <summary>
        /// Returns the last document ID plus one, for example 120 gives 121.
        /// </summary>
        private Int32 GeneriranPrijavaID()
        {
            CVratiArhivskiBroj koj = new CVratiArhivskiBroj();
            Int32 prijavaID = koj.FindLastDokumentID();
            prijavaID++;
            return prijavaID;
        }

        /// <summary>
        /// Validates the header, copies it into m_Prijava, gives a never-saved document its ID,
        /// number, status and status date, saves it, then registers the number and marks any linked
        /// reservation. On any failure the bar goes back to NOTINITIALIZED and focus returns to the
        /// number box.
        /// </summary>
        private void SavePrijava()
        {
            // Only the room and the arrival date are required; the departure date may stay empty
            // and becomes the marker date.
            if (txtSobaBroj.Text.Trim() == "" || txtDatumArrival.Text == "  .  .")
            {
                MessageBox.Show("Немате внесено доволен број на податоци!");
                grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
                txtPrijavaBroj.Focus();
                return;
            }
            // Must run before the checks below, because it also copies the guest list into
            // m_Prijava.
            ControlToObject();
            // A new registration gets a number such as "42/" followed by the current year; a saved
            // or loaded one keeps the number typed in the box.
            if (!m_SnimenaPrijava)
            {
                m_Prijava.PrijavaID = GeneriranPrijavaID();
                m_Prijava.PrijavaBroj = GeneriranBrojNaPrijava() + "/" + DateTime.Now.Year.ToString().Trim();
                m_Prijava.Status = "Aktivna";
                m_Prijava.ChangeStatusDate = DateTime.Now;
            }
            else
            {
                m_Prijava.PrijavaBroj = txtPrijavaBroj.Text.Trim();
            }
            // A registration with no guest rows is not saved.
            if (m_PrijavaGosti.Count != 0 && txtSobaBroj.Text != "")
            {
                if (m_Prijava.Save())
                {
                    // Registering the number happens only on the first save; both values are
                    // looked up again here instead of being read back from m_Prijava.
                    if (!m_SnimenaPrijava)
                    {
                        string tipDokument = "153".Trim();
                        CDodeliBroj data = new CDodeliBroj();
                        Int32 redenBroj = Int32.Parse(GeneriranBrojNaPrijava());
                        Int32 dokumentID = GeneriranPrijavaID();
                        data.DodeliBroj(tipDokument, redenBroj, dokumentID);
                    }
                    // Only a registration started from a reservation with a non-zero ID marks that
                    // reservation.
                    if (m_Rezervacija != null && m_Rezervacija.RezervacijaID != 0)
                    {
                        StatusNaRezervacija("Realizirana");
                    }
                    // From now on saves keep the same number, and the bar moves to NOVASTAVKA.
                    m_SnimenaPrijava = true;
                    grpButtonsPrijava.Status = DocumentStatus.NOVASTAVKA;
                    txtPrijavaBroj.Text = m_Prijava.PrijavaBroj.Trim();
                }
                else
                {
                    MessageBox.Show("Не се сними пријавата!");
                    grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
                    m_grpRezGeneral.Enabled = true;
                    m_grpRezNumber.Enabled = true;
                    txtPrijavaBroj.Focus();
                }
            }
            else
            {
                MessageBox.Show("Немате внесено доволен број на податоци!");
                grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
                txtPrijavaBroj.Focus();
            }
        }

        /// <summary>
        /// Records a new status for the linked reservation with the current time; m_Rezervacija
        /// must not be null.
        /// </summary>
        private void StatusNaRezervacija(string status)
        {
            CStatusNaRezervacija rezervacija = new CStatusNaRezervacija();
            rezervacija.ChangeStatusRezervacija(DateTime.Now, m_Rezervacija.RezervacijaID, status);
        }

        /// <summary>
        /// Records a new status for the current registration, identified by its PrijavaID, with the
        /// current time.
        /// </summary>
        private void StatusNaPrijava(string status)
        {
            CStatusNaPrijava prijava = new CStatusNaPrijava();
            prijava.ChangeStatusPrijava(DateTime.Now, m_Prijava.PrijavaID, status);
        }

        /// <summary>
        /// Asks for confirmation in a modal dialog; if confirmed, the current registration is
        /// marked cancelled and a blank one is started.
        /// </summary>
        private void OtkaziPrijava()
        {
            m_frmOtkazi = new frmOtkazi(Lang.GetString("btnOtkazi"));
            m_frmOtkazi.OtkaziRezervacija += new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
            Point newformLocationPoint;
            Point pntloc = this.m_grpRezGeneral.Location;
            // Form locations are in screen coordinates, so the point 205 pixels right of the
            // services group is converted with PointToScreen.
            newformLocationPoint = new Point(pntloc.X + 205, m_grpRezGeneral.Location.Y);
            m_frmOtkazi.Location = PointToScreen(newformLocationPoint);
            // ShowDialog blocks until the dialog closes; the handler below has set DaNe by then if
            // the dialog raised its event.
            m_frmOtkazi.ShowDialog();
            if (DaNe)
            {
                StatusNaPrijava("Otkazana");
                NovaPrijava();
            }
        }

        /// <summary>
        /// Asks for confirmation with the exit caption and, if confirmed, raises EscapeFromPrijava
        /// so the host can close this control.
        /// </summary>
        private void IzlezOdPrijava()
        {
            m_frmOtkazi = new frmOtkazi(Lang.GetString("btnIzlez"));
            m_frmOtkazi.OtkaziRezervacija += new OtkaziRezervacijaEventHandler(m_frmOtkazi_OtkaziRezervacija);
            Point newformLocationPoint;
            Point pntloc = this.m_grpRezGeneral.Location;
            newformLocationPoint = new Point(pntloc.X + 205, m_grpRezGeneral.Location.Y);
            m_frmOtkazi.Location = PointToScreen(newformLocationPoint);
            m_frmOtkazi.ShowDialog();
            if (DaNe)
            {
                this.EscapeFromPrijava(null, null);
            }
        }

        /// <summary>
        /// Stores the dialog's yes or no answer for OtkaziPrijava and IzlezOdPrijava to read after
        /// the dialog closes.
        /// </summary>
        private void m_frmOtkazi_OtkaziRezervacija(object source, OtkaziRezervacijaEventArgs arg)
        {
            DaNe = arg.OtkaziDaNe;
        }

        /// <summary>
        /// Reloads all registrations, takes the one with this number and its guest rows, shows its
        /// header, then adds each guest row to the list and the list view.
        /// </summary>
        private void LoadirajVekePostoeckaPrijava(string prijavaBroj)
        {
            // The collection is initialised again on every load, so it reflects what is stored
            // now.
            m_collPrijava.Initialize();
            m_Prijava = m_collPrijava.FindPrijava(prijavaBroj);
            m_PrijavaGostiVoPrijava = m_collPrijava.FindPrijavaGosti(m_Prijava.PrijavaID);
            ObjectToControl();
            // ObjectToControl has already made m_PrijavaGosti point at the loaded registration's
            // list, so each DodajGostin call appends to that list.
            if (m_PrijavaGostiVoPrijava.Count != 0)
            {
                foreach (CPrijavaGosti prijavaGostin in m_PrijavaGostiVoPrijava)
                {
                    DodajGostin(prijavaGostin);
                }
            }
        }

        /// <summary>
        /// Shows the invoice form for the registration as it is in memory, without copying the
        /// controls back first; an open stay gets the current time as its departure date.
        /// Afterwards EscapeFromPrijava is raised.
        /// </summary>
        private void NaplataPrijava()
        {
            if (m_Prijava.DepartureDate.ToShortDateString().Trim() == "01.01.2001")
            {
                m_Prijava.DepartureDate = DateTime.Now;
                frmPrijavaFaktura frmFaktura = new frmPrijavaFaktura();
                frmFaktura.frmFakturaShow(m_Prijava);
                this.EscapeFromPrijava(null, null);
            }
            else
            {
                frmPrijavaFaktura frmFaktura = new frmPrijavaFaktura();
                frmFaktura.frmFakturaShow(m_Prijava);
                this.EscapeFromPrijava(null, null);
            }
        }


        #region Keyboard Iteraction



        /// <summary>
        /// Escape asks whether to leave; Enter on an empty box moves on with a Tab, otherwise it
        /// loads the registration with the typed number.
        /// </summary>
        private void txtPrijavaBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Keys.Escape and Keys.Enter have the same codes as the Escape and carriage return
                // characters, so the casts match KeyPress characters.
                case (char)(int)Keys.Escape:
                    IzlezOdPrijava();
                    break;
                case (char)(int)Keys.Enter:
                    {
                        if ((txtPrijavaBroj.Text == ""))
                        {
                            SendKeys.Send("\t");
                            return;
                        }
                        LoadirajVekePostoeckaPrijava(txtPrijavaBroj.Text.Trim());
                        // An empty number after loading means nothing was found, and focus just
                        // moves on; a found registration counts as saved and sets the bar to
                        // NOVASTAVKA.
                        if (m_Prijava.PrijavaBroj != "")
                        {
                            grpButtonsPrijava.Status = DocumentStatus.NOVASTAVKA;
                            if (m_lstGosti.Items.Count == 0)
                            {
                                lblPressInsert.Visible = true;
                            }
                            else
                            {
                                lblPressInsert.Visible = false;
                            }
                            m_SnimenaPrijava = true;
                        }
                        else
                        {
                            SendKeys.Send("\t");
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Escape starts a blank registration; Enter checks that the typed room exists and moves on
        /// with a Tab only if it does.
        /// </summary>
        private void txtSobaBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)(int)Keys.Escape:
                    {
                        NovaPrijava();
                        break;
                    }
                case (char)(int)Keys.Enter:
                    {
                        if ((txtSobaBroj.Text == ""))
                        {
                            SendKeys.Send("\t");
                            return;
                        }
                        try
                        {
                            CVratiSoba vratiSobaBroj = new CVratiSoba();
                            // Text that is not an integer throws here and gets the same
                            // room-not-found message as an unknown number.
                            Int32 sobaBroj = Int32.Parse(txtSobaBroj.Text.Trim());
                            CSobi soba = vratiSobaBroj.FindSoba(sobaBroj);
                            if (soba == null)
                            {
                                MessageBox.Show(Lang.GetString("STR_NoSobaSoBroj"));
                            }
                            else
                            {
                                SendKeys.Send("\t");
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(Lang.GetString("STR_NoSobaSoBroj"));
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Escape goes back to the room box; Enter moves on only when the text parses as a date
        /// under the current culture.
        /// </summary>
        private void txtDatumArrival_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is an int and the cases are char constants converted to int, so Escape is
            // 27 and Enter is 13.
            switch (e.KeyValue)
            {
                case (char)(int)Keys.Escape:
                    {
                        txtSobaBroj.Focus();
                        break;
                    }
                case (char)(int)Keys.Enter:
                    {
                        try
                        {
                            Convert.ToDateTime(txtDatumArrival.Text.Trim());
                            SendKeys.Send("\t");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(Lang.GetString("wrongDateFormat"));
                            txtDatumArrival.Focus();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Escape goes back to the room box; Enter accepts an empty departure or one not earlier
        /// than arrival, then moves focus into the guest list with its first row selected.
        /// </summary>
        private void txtDatumDeparture_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (char)(int)Keys.Escape:
                    {
                        txtSobaBroj.Focus();
                        break;
                    }
                case (char)(int)Keys.Enter:
                    {
                        try
                        {
                            // An empty departure is allowed and skips the date comparison.
                            if (txtDatumDeparture.Text == "  .  .")
                            {
                                //od tuka da se skoka na panel 2
                                m_lstGosti.Focus();
                                this.ActiveControl = m_lstGosti;
                                if (m_lstGosti.Items.Count != 0)
                                {
                                    m_lstGosti.Items[0].Selected = true;
                                    m_lstGosti.Items[0].Focused = true;                                    
                                }
                            }
                            else
                            {
                                DateTime ArrivalDate = Convert.ToDateTime(txtDatumArrival.Text.Trim());
                                DateTime DepartureDate = Convert.ToDateTime(txtDatumDeparture.Text.Trim());
                                
                                // A departure on the same day as arrival is accepted; only an
                                // earlier one is refused, and its text is selected for retyping.
                                if (ArrivalDate > DepartureDate)
                                {
                                    MessageBox.Show(Lang.GetString("STR_DatumOdjavaPogOdPrijava"));
                                    txtDatumDeparture.Focus();
                                    txtDatumDeparture.SelectAll();
                                }
                                else
                                {   
                                    m_lstGosti.Focus();
                                    this.ActiveControl = m_lstGosti;
                                    if (m_lstGosti.Items.Count != 0)
                                    {
                                        m_lstGosti.Items[0].Selected = true;
                                        m_lstGosti.Items[0].Focused = true;                                        
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(Lang.GetString("wrongDateFormat"));
                            txtDatumDeparture.Focus();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The total box is read-only; Escape returns to the room box and Enter resets the button
        /// bar.
        /// </summary>
        private void txtVkupnoCena_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)(int)Keys.Escape:
                    {
                        txtSobaBroj.Focus();
                        break;
                    }
                case (char)(int)Keys.Enter:
                    {                        
                        grpButtonsPrijava.Status = DocumentStatus.NOTINITIALIZED;
                        break;
                    }
            }
        }

        /// <summary>
        /// Shift with Left opens the registration lookup.
        /// </summary>
        private void txtPrijavaBroj_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                
                case Keys.Left:
                    {
                        // ModifierKeys must equal Shift alone, so adding Ctrl or Alt does not open
                        // the lookup.
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            FindAllPrijavi();                           
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Reloads all registrations into the lookup and shows it; a choice or an Escape comes back
        /// through the m_ctrlAllPrijavi handlers.
        /// </summary>
        private void FindAllPrijavi()
        {
            m_collPrijava.Initialize();
            m_ctrlAllPrijavi.Initialize(m_collPrijava);
            this.panelAddAllPrijavi.Visible = true;
            m_ctrlAllPrijavi.lstViewAllPrijavi.Focus();
        }

        private void txtSobaBroj_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {             
                case Keys.Left:
                    {
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            FindAllSobi();                           
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Reloads all rooms into the lookup and shows it; a choice or an Escape comes back through
        /// the m_ctrlAllSobi handlers.
        /// </summary>
        private void FindAllSobi()
        {
            m_collSobi.Initialize();
            m_ctrlAllSobi.Initialize(m_collSobi);
            m_ctrlAllSobi.Enabled = true;
            this.panelAddAllSobi.Visible = true;
            m_ctrlAllSobi.lstViewAllSobi.Focus();
        }

        #endregion        

        private void m_ctrlAllSobi_NewSoba(object sender, NewSobaEventArgs arg)
        {

        }

        private void m_ctrlAllSobi_MoveInAll(object sender, MoveInAllSobiEventArgs arg)
        {

        }

        /// <summary>
        /// Hides the room lookup and returns to the room box without changing it.
        /// </summary>
        private void m_ctrlAllSobi_EscapeFromSobi(object sender, EscapeFromSobiEventArgs arg)
        {
            this.panelAddAllSobi.Visible = false;
            txtSobaBroj.Focus();
        }

        /// <summary>
        /// Puts the chosen room number in the box and moves on to the arrival date.
        /// </summary>
        private void m_ctrlAllSobi_SelectOneofAllSobi(object sender, SelectFromAllSobiEventArgs arg)
        {
            this.panelAddAllSobi.Visible = false;
            txtSobaBroj.Text = Convert.ToString(arg.BrojSoba);
            txtDatumArrival.Focus();
        }

        /// <summary>
        /// Loads the chosen registration, hides the lookup and treats the document as saved with
        /// the bar in NOVASTAVKA.
        /// </summary>
        private void m_ctrlAllPrijavi_SelectOneOffAllPrijavi(object sender, SelectFromAllPrijaviEventArgs arg)
        {
            LoadirajVekePostoeckaPrijava(arg.Prijava);
            this.panelAddAllPrijavi.Visible = false;
            // The number box stays disabled for a registration chosen here until NovaPrijava
            // enables it again.
            txtPrijavaBroj.Enabled = false;
            if (m_lstGosti.Items.Count == 0)
            {
                lblPressInsert.Visible = true;
            }
            else
            {
                lblPressInsert.Visible = false;
            }
            grpButtonsPrijava.Status = DocumentStatus.NOVASTAVKA;
            m_SnimenaPrijava = true;
        }

        private void m_ctrlAllPrijavi_EscapeFromPrijavi(object sender, EscapeFromAllPrijaviEventArgs arg)
        {
            this.panelAddAllPrijavi.Visible = false;
            txtPrijavaBroj.Focus();
        }

        /// <summary>
        /// Opens the guest panel for correcting the first selected row; the panel reports back
        /// through SendGostin, and the groups and bar stay disabled until it does or is closed.
        /// </summary>
        private void m_lstGosti_DoubleClick(object sender, EventArgs e)
        {
            Int32 index = -1;
            for (int i = 0; i < m_lstGosti.Items.Count; i++)
            {
                if (m_lstGosti.Items[i].Selected)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {                
                m_lstGosti.MultiSelect = false;                
                // With no data rows the panel is not loaded, yet it is still shown and the groups
                // are still disabled.
                if (m_PrijavaGosti.Count != 0)
                {
                    // A placeholder row left by DeleteUsluga has text "x" and is corrected from a
                    // fresh empty row at the same index.
                    if (m_lstGosti.Items[index].Text == "x")
                    {
                        CPrijavaGosti prijavaGostin = new CPrijavaGosti();                        
                        m_pnlPrijavaGosti.pnlGostinKorekcija(prijavaGostin, index);
                    }
                    else
                    {
                        CPrijavaGosti prijavaGostin = (CPrijavaGosti)m_PrijavaGosti[index];
                        m_pnlPrijavaGosti.pnlGostinKorekcija(prijavaGostin, index);
                    }
                }
                m_grpRezGeneral.Enabled = false;
                m_grpRezNumber.Enabled = false;
                grpButtonsPrijava.Enabled = false;
                m_pnlPrijavaGosti.BringToFront();
                m_pnlPrijavaGosti.Focus();
            }
        }

        /// <summary>
        /// Insert opens the guest panel for a new row and Delete removes the selected row.
        /// </summary>
        private void m_lstGosti_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    {
                        InsertNovaUsluga();
                        break;
                    }
                case Keys.Delete:
                    {
                        DeleteUsluga();
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes the first selected row. A row with later rows after it is replaced by an "x"
        /// list row and an empty data entry so the later rows keep their indexes; the last row is
        /// removed outright. The total is then recomputed.
        /// </summary>
        private void DeleteUsluga()
        {
            Int32 index = -1;
            for (int i = 0; i < m_lstGosti.Items.Count; i++)
            {
                if (m_lstGosti.Items[i].Selected)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                // Deleting the only row empties both lists and shows the Insert hint again.
                if (index == 0)
                {                    
                    if (m_lstGosti.Items.Count == 1)
                    {                        
                        m_lstGosti.SelectedItems[0].Remove();                        
                        m_PrijavaGosti.RemoveAt(0);
                        PresmetajDodadenGostinPrijava();                        
                        lblPressInsert.Visible = true;
                    }
                    else
                    {                        
                        m_lstGosti.SelectedItems[0].Remove();
                        // Example: with three rows, deleting the second leaves list rows 1, x, 3
                        // and data rows g1, empty, g3; deleting the third just leaves rows 1 and
                        // 2.
                        if (m_lstGosti.Items.Count > index)
                        {
                            m_lstGosti.Items.Insert(m_lstGosti.Items[index].Index, "x");                            
                            CPrijavaGosti prazenGostin = new CPrijavaGosti();                            
                            // Inserting the empty entry pushes the deleted row to index + 1, which
                            // is then removed, so the entry at index is replaced.
                            m_PrijavaGosti.Insert(index, prazenGostin);                            
                            m_PrijavaGosti.RemoveAt(index + 1);                            
                            PresmetajDodadenGostinPrijava();
                        }
                        else
                        {
                            // The removed row was the last one, so no later indexes need
                            // protecting.
                            m_PrijavaGosti.RemoveAt(index);
                            PresmetajDodadenGostinPrijava();
                        }
                    }
                }
                else
                {
                    m_lstGosti.SelectedItems[0].Remove();
                    if (m_lstGosti.Items.Count > index)
                    {
                        m_lstGosti.Items.Insert(m_lstGosti.Items[index].Index, "x");
                        CPrijavaGosti prazenGostin = new CPrijavaGosti();
                        m_PrijavaGosti.Insert(index, prazenGostin);
                        m_PrijavaGosti.RemoveAt(index + 1);
                        PresmetajDodadenGostinPrijava();
                    }
                    else
                    {
                        m_PrijavaGosti.RemoveAt(index);
                        PresmetajDodadenGostinPrijava();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the Insert hint, clears the guest panel for a new row and shows it over the list,
        /// disabling the groups and bar until it reports back.
        /// </summary>
        private void InsertNovaUsluga()
        {
            if (lblPressInsert.Visible)
            {
                lblPressInsert.Visible = false;
            }
            m_pnlPrijavaGosti.NewGostinPrijava();
            m_pnlPrijavaGosti.Visible = true;
            m_grpRezGeneral.Enabled = false;
            m_grpRezNumber.Enabled = false;
            grpButtonsPrijava.Enabled = false;
            m_pnlPrijavaGosti.BringToFront();
            m_pnlPrijavaGosti.Focus();
        }

        /// <summary>
        /// Enter corrects the selected row as a double-click does; Escape moves the bar to POTVRDI.
        /// </summary>
        private void m_lstGosti_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)(int)Keys.Enter:
                    {
                        this.m_lstGosti_DoubleClick(sender, e);
                        break;  
                    }
                case (char)(int)Keys.Escape:
                    {
                        grpButtonsPrijava.Status = DocumentStatus.POTVRDI;                    
                        break;
                    }
            }
        }

        /// <summary>
        /// The guest panel was cancelled: it goes back behind the list, the hint returns if the
        /// list is empty, and the groups, the bar and the list are enabled again.
        /// </summary>
        private void m_pnlPrijavaGosti_ClosePnlPrijavaGostin(object sender, ClosePanelEventArgs arg)
        {
            m_pnlPrijavaGosti.SendToBack();
            m_lstGosti.Enabled = true;
            if (m_lstGosti.Items.Count == 0)
            {
                lblPressInsert.Visible = true;
            }
            m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
            grpButtonsPrijava.Enabled = true;
            m_lstGosti.Focus();
        }

        /// <summary>
        /// Applies a finished row from the guest panel, as a correction in place or as a new row,
        /// recomputes the total and re-enables the groups, the bar and the list.
        /// </summary>
        private void m_pnlPrijavaGosti_SendGostin(object sender, SendPrijavaGostinEventArgs arg)
        {
            if (m_pnlPrijavaGosti.Korekcija)
            {                                
                KoregirajGostin(arg.PrijavaGostin, arg.IndexPrijavaGostin);                
                // KoregirajGostin inserted the corrected row at the index, so the old row now sits
                // one below and is removed here.
                m_lstGosti.Items[arg.IndexPrijavaGostin + 1].Remove();
                PresmetajDodadenGostinPrijava();
            }
            else
            {
                DodajGostin(arg.PrijavaGostin);
                PresmetajDodadenGostinPrijava();
            }
            m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
            grpButtonsPrijava.Enabled = true;            
            m_lstGosti.Enabled = true;
            m_lstGosti.Focus();
        }

        private void btnGosti_Click(object sender, EventArgs e)
        {
            m_lstGosti.Enabled = true;
            m_lstGosti.Focus();
            if (m_lstGosti.Items.Count == 0)
            {
                lblPressInsert.Visible = true;
            }
        }

        private void btnGosti_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)(int)Keys.Enter:
                    {
                        this.btnGosti_Click(sender, e);
                        break;
                    }
                case (char)(int)Keys.Escape:
                    {
                        SendKeys.Send("\t");
                        break;
                    }
            }
        }

        /// <summary>
        /// Dispatches the bar's action by name; names other than these three do nothing.
        /// </summary>
        private void grpButtonsPrijava_btnPrijavaEvent(object source, ButtonsPrijavaEventArgs arg)
        {
            switch (arg.Name)
            {               
                case "Otkazi":
                    {
                        OtkaziPrijava();
                        break;
                    }
                case "Naplata":
                    {
                        NaplataPrijava();
                        break;
                    }
                case "Potvrdi":
                    {
                        SavePrijava();
                        break;
                    }
            }
        }

        /// <summary>
        /// Escape from the confirm button drops the current document and starts a blank one.
        /// </summary>
        private void grpButtonsPrijava_EscFromButtonPotvrdi(object source, EscFromButtonPotvrdiPrijavaEventArgs arg)
        {
            grpButtonsPrijava.Status = DocumentStatus.INSERT;
            NovaPrijava();
            txtPrijavaBroj.Focus();
        }

        /// <summary>
        /// Escape from another bar button returns to editing the current document at the room box.
        /// </summary>
        private void grpButtonsPrijava_EscFromButton(object source, EscFromButtonsPrijavaEventArgs arg)
        {
            grpButtonsPrijava.Status = DocumentStatus.INSERT;
            m_grpRezGeneral.Enabled = true;
            m_grpRezNumber.Enabled = true;
            txtSobaBroj.Focus();
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            IzlezOdPrijava();
        }

        /// <summary>
        /// Back to the light colour when focus leaves the exit button.
        /// </summary>
        private void btnIzlez_LostFocus(object sender, EventArgs e)
        {
            btnIzlez.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
        }

        private void btnIzlez_GotFocus(object sender, EventArgs e)
        {
            btnIzlez.BackColor = Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
        }



        /// <summary>
        /// The button next to the number box opens the registration lookup, as Shift with Left
        /// does.
        /// </summary>
        private void btnSite_Click(object sender, EventArgs e)
        {
            FindAllPrijavi();
        }

        private void btnSobi_Click(object sender, EventArgs e)
        {
            FindAllSobi();
        }
      

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            InsertNovaUsluga();
        }

        /// <summary>
        /// Correction through the button works as a double-click on the selected row.
        /// </summary>
        private void btnIzmeni_Click(object sender, EventArgs e)
        {
            m_lstGosti_DoubleClick(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteUsluga();
        }

        /// <summary>
        /// The list helper's select button works as a double-click on the selected row.
        /// </summary>
        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            this.m_lstGosti_DoubleClick(sender, e);
        }

        /// <summary>
        /// The list helper's escape button works as Escape in the list and moves the bar to
        /// POTVRDI.
        /// </summary>
        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
            grpButtonsPrijava.Status = DocumentStatus.POTVRDI;
        }
    }
}
