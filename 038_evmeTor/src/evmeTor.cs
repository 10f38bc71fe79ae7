/*
 * Reads, shows and saves a price list of services stored in the SQL Server table
 * tblUslugiCenovnik. CDBCCollUslugiCenovnik turns query rows into a fresh ArrayList of
 * CUslugiCenovnik objects. CCollUslugiCenovnik wraps that list so callers can load or search it,
 * then enumerate it or look up an entry by Numeracija. ctrlAllUslugiCenovnik fills a ListView from
 * such a collection and turns selection, Enter, double-click, Escape and Insert into events that
 * carry the first-column code. CDBUslugiCenovnik writes entries back, updating or inserting by
 * Numeracija, and each database method reports errors in a message box instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using evveVio.Base;
using evveVio.Common;
using evveVio.Controls;
using evveVio.SQLConnection;
using evmeTor.Controls;

using System.Windows.Forms;
using System.Drawing;

using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
    #region Escape Cenovnik

    /// <summary>
    /// Carries no data beyond the base EventArgs.
    /// </summary>
    public class EscapeCenovnikEventArgs : EventArgs
    {
    }

    #endregion
    #region  Collection Data Base Class :CDBCCollUslugiCenovnik
    /// <summary>
    /// Runs the read queries for the price list. Each query method builds a new list of
    /// CUslugiCenovnik, one per row, and GetUslugiCenovnik hands that list to CCollUslugiCenovnik.
    /// </summary>
    public class CDBCCollUslugiCenovnik : CSQLConnection, IDisposable
    {
        /// <summary>
        /// Replaced by a new list at the start of every query method, so a list obtained earlier
        /// through GetUslugiCenovnik keeps the old rows.
        /// </summary>
        private ArrayList m_al;
        int m_NoOfElements = 0;

        public CDBCCollUslugiCenovnik()
        {
        }
        /// <summary>
        /// Loads every row, ordered by Numeracija, through the shared connection. If reading stops
        /// partway through, the rows read so far stay in the list and the error is shown.
        /// </summary>
        public void RefreshDBColl()
        {
            // A fresh list is made first, so a failed query leaves an empty list rather than the
            // previous results.
            m_al = new ArrayList();

            try
            {
                SqlCommand cmd = new SqlCommand();
                // The shared static connection is not opened here, so it must already be open or
                // ExecuteReader fails and the outer handlers show the error.
                cmd.Connection = CSQLConnection.m_conn ;
                cmd.CommandText = "SELECT * FROM tblUslugiCenovnik ORDER BY Numeracija";

                try
                {
                    // Errors from ExecuteReader land in the errReader handler, while errors raised
                    // while reading rows land in errCursor.
                    SqlDataReader rdr = cmd.ExecuteReader();

                    try
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                CUslugiCenovnik Usluga = new CUslugiCenovnik();
                                Usluga.Numeracija = rdr["Numeracija"].ToString().Trim();
                                Usluga.UslugaSifra = rdr["Nacin"].ToString().Trim();
                                Usluga.UslugaIme = rdr["NacinIme"].ToString().Trim();
                                Usluga.UslugaOpis = rdr["NacinOpis"].ToString().Trim();
                                // A NULL Cena arrives as DBNull, which Convert.ToSingle cannot
                                // convert. The exception ends the loop, and the rows already added
                                // are kept.
                                Usluga.Cena = Convert.ToSingle(rdr["Cena"]);
                                Usluga.Tarifa.Tarifa = rdr["Tarifa"].ToString().Trim();
                                Usluga.TaksaDaNe = rdr["TaksaDaNe"].ToString().Trim();
                                Usluga.EdMerka.Edmerka = rdr["EdMerka"].ToString().Trim();

                                m_al.Add(Usluga);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception errCursor)
                    {
                        MessageBox.Show(errCursor.ToString());
                    }

                    // The reader is closed even after a cursor error, because the shared
                    // connection accepts only one open reader unless multiple active result sets
                    // are enabled.
                    if (rdr.IsClosed == false)
                    {
                        rdr.Close();
                    }
                }
                catch (Exception errReader)
                {
                    MessageBox.Show(errReader.ToString());
                }
            }
            catch (Exception errRDB)
            {
                MessageBox.Show(errRDB.ToString());
            }
        }
        /// <summary>
        /// Does the same load as the parameterless overload, but on its own connection built from
        /// connString. It opens that connection, reads the rows, and closes and disposes it whether
        /// or not the query succeeded.
        /// </summary>
        public void RefreshDBColl(string connString)
        {
            m_al = new ArrayList();

            SqlConnection cn = new SqlConnection(connString);
            SqlCommand cmd = cn.CreateCommand();

            cmd.Connection = cn;
            cmd.CommandText = "SELECT * FROM tblUslugiCenovnik ORDER BY Numeracija";

            try
            {
                // If Open or ExecuteReader throws, control skips reading and closing the reader.
                // Only the connection cleanup below still runs.
                cn.Open();

                SqlDataReader rdr = cmd.ExecuteReader();
                try
                {
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            CUslugiCenovnik Usluga = new CUslugiCenovnik();
                            Usluga.Numeracija = rdr["Numeracija"].ToString().Trim();
                            Usluga.UslugaSifra = rdr["Nacin"].ToString().Trim();
                            Usluga.UslugaIme = rdr["NacinIme"].ToString().Trim();
                            Usluga.UslugaOpis = rdr["NacinOpis"].ToString().Trim();
                            Usluga.Cena = Convert.ToSingle(rdr["Cena"]);
                            Usluga.Tarifa.Tarifa = rdr["Tarifa"].ToString().Trim();
                            Usluga.TaksaDaNe = rdr["TaksaDaNe"].ToString().Trim();
                            Usluga.EdMerka.Edmerka = rdr["EdMerka"].ToString().Trim();

                            m_al.Add(Usluga);
                            m_NoOfElements++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Read errors here show only the message text, while the outer handler shows
                    // the full exception.
                    MessageBox.Show(ex.Message);                    
                }

                if (!rdr.IsClosed)  rdr.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            // The close and dispose calls sit outside the try blocks, so they run after both
            // success and a handled failure.
            if (cn.State == ConnectionState.Open) cn.Close();
            cmd.Dispose();
            cn.Dispose();
        }
        /// <summary>
        /// Replaces the list with entries whose NacinIme starts with the given characters. The
        /// query has no ORDER BY, so the row order is whatever the server returns.
        /// </summary>
        public void FindPoZnaci(string poZnaci)
        {
            m_al = new ArrayList();

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = CSQLConnection.m_conn ;

                // The parameter is concatenated with '%' on the server, making this a prefix
                // match. Any % or _ typed by the user also acts as a LIKE wildcard.
                cmd.CommandText = "SELECT * FROM tblUslugiCenovnik WHERE NacinIme LIKE @Znaci + '%'";
                // A null argument becomes an empty string, so the pattern is just '%' and every
                // row with a non-NULL NacinIme matches.
                cmd.Parameters.AddWithValue("@Znaci", poZnaci ?? string.Empty);
                try
                {
                    SqlDataReader rdr = cmd.ExecuteReader();
                    try
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                CUslugiCenovnik Usluga = new CUslugiCenovnik();
                                Usluga.Numeracija = rdr["Numeracija"].ToString().Trim();
                                Usluga.UslugaSifra = rdr["Nacin"].ToString().Trim();
                                Usluga.UslugaIme = rdr["NacinIme"].ToString().Trim();
                                Usluga.UslugaOpis = rdr["NacinOpis"].ToString().Trim();
                                Usluga.Cena = Convert.ToSingle(rdr["Cena"]);
                                Usluga.Tarifa.Tarifa = rdr["Tarifa"].ToString().Trim();
                                Usluga.TaksaDaNe = rdr["TaksaDaNe"].ToString().Trim();
                                Usluga.EdMerka.Edmerka = rdr["EdMerka"].ToString().Trim();

                                m_al.Add(Usluga);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception errCursor)
                    {
                        MessageBox.Show(errCursor.ToString());
                    }

                    if (rdr.IsClosed == false)
                    {
                        rdr.Close();
                    }
                }
                catch (Exception errReader)
                {
                    MessageBox.Show(errReader.ToString());
                }
            }
            catch (Exception errRDB)
            {
                MessageBox.Show(errRDB.ToString());
            }
        }
        /// <summary>
        /// MaxNumeracija
        /// </summary>
        public string FindLastNumeracija()
        {
            // Stays empty if the query or the reader fails, so callers get "" rather than a number
            // in that case.
            string sReturn = string.Empty;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = CSQLConnection.m_conn ;

                cmd.CommandText = "SELECT Numeracija FROM tblUslugiCenovnik ORDER BY Numeracija ASC ";

                try
                {
                    SqlDataReader rdr = cmd.ExecuteReader();

                    try
                    {
                        // Holds the largest Numeracija that parses as an integer. It stays 0 when
                        // no row parses, which makes the result "001".
                        int MAX = 0;
                        if (rdr.HasRows)
                        {
                            string numeracija = string.Empty;
                            int convnum = 0;

                            while (rdr.Read())
                            {
                                try
                                {
                                    numeracija = rdr["Numeracija"].ToString().Trim();

                                    // Values that are not integers throw here and are skipped by
                                    // the empty catch. For example, "abc" is ignored, while "007"
                                    // counts as 7.
                                    convnum = Int32.Parse(numeracija);

                                    if (MAX < convnum) MAX = convnum;
                                }
                                catch { }
                            }

                            // Two zeros are prefixed and the last three characters are kept. For
                            // example, MAX 7 gives "008" and MAX 11 gives "0012", which becomes
                            // "012". MAX 1233 gives "001234", which becomes "234", so the result
                            // is always three characters long.
                            numeracija = "00" + Convert.ToString((MAX + 1));
                            int length = numeracija.Length;

                            sReturn = numeracija.Substring(length - 3, 3);
                        }
                        else
                        {
                            // An empty table starts the numbering at "001".
                            sReturn = "001";
                        }
                    }
                    catch (Exception errCursor)
                    {
                        MessageBox.Show(errCursor.ToString());
                    }

                    if (rdr.IsClosed == false)
                    {
                        rdr.Close();
                    }
                }
                catch (Exception errReader)
                {
                    MessageBox.Show(errReader.ToString());
                }
            }
            catch (Exception errRDB)
            {
                MessageBox.Show(errRDB.ToString());
            }

            return sReturn;
        }

        /// <summary>
        /// Returns the list built by the most recent query method, or null if none has run yet.
        /// </summary>
        public ArrayList GetUslugiCenovnik
        {
            get
            {
                return m_al;
            }
        }

        public void Dispose() { }
    }
    #endregion
    #region User control : ctrlAllUslugiCenovnik
    /// <summary>
    /// Shows a price-list collection in a four-column ListView and passes user actions to the host
    /// through events. The selection events carry the text of the first column, which is
    /// UslugaSifra, not Numeracija.
    /// </summary>
    public class ctrlAllUslugiCenovnik : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ListView lstViewAllSobiCena;
        private System.Windows.Forms.ColumnHeader columnNacin;
        private System.Windows.Forms.ColumnHeader columnCena;
        public System.Windows.Forms.ColumnHeader columnUslugaIme;

        private System.Windows.Forms.ColumnHeader columnTaksaDaNe;

        /// <summary>
        /// Stored by Initialize for the host's use. The control itself only reads it while filling
        /// the list.
        /// </summary>
        private CCollUslugiCenovnik m_collSobiCena;
        private System.Windows.Forms.Panel pnlButtons;
        private Accounting.ctrlListViewButton ctrlListViewButton1;
        /// <summary>
        /// Provides column-click sorting for the ListView. The type array below chooses one
        /// comparer per column, by column position.
        /// </summary>
        private evmeTor.Controls.ColumnSort colSort;

        //Enhandler
        public event SelectFromAllSobiCenaEventHandler SelectOneofAllSobiCena;
        public event EscapeFromSobiCenaEventHandler EscapeFromSobiCena;
        public event NewSobaCenaEventHandler NewSobaCena;
        public event MoveInAllSobiCenaEventHandler MoveInAll;

        public ctrlAllUslugiCenovnik()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Must come after InitializeComponent, because it overwrites the header texts that the
            // designer code created.
            LoadControlLanguage();
            lstViewAllSobiCena.Focus();

            // Raises MoveInAll whenever the highlighted row changes, including the automatic
            // first-row selection made by Initialize.
            lstViewAllSobiCena.SelectedIndexChanged += new EventHandler(lstViewAllZiroSmetki_SelectedIndexChanged);

            // Columns 0, 1 and 3 sort as text and column 2, the price, sorts as Int32. The price
            // cells hold text such as "12.50".
            colSort = new ColumnSort(lstViewAllSobiCena, new Type[]{typeof(ListViewTextSort),typeof(ListViewTextSort),
                typeof(ListViewInt32Sort), typeof(ListViewTextSort)});

            // Hooks the shared button bar to this list. Its Select and Escape buttons feed the
            // same paths as Enter and Escape on the ListView.
            ctrlListViewButton1.ListViewForButton = this.lstViewAllSobiCena;
            ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
            ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
        }
        /// <summary>
        /// Clears the list, refills it from the collection, and gives it keyboard focus. The first
        /// row is then selected, which raises MoveInAll for that row through the selection handler.
        /// </summary>
        public void Initialize(CCollUslugiCenovnik collSobiCena)
        {
            m_collSobiCena = collSobiCena;

            // Clearing first keeps repeated Initialize calls from stacking duplicate rows.
            if (lstViewAllSobiCena.Items != null) lstViewAllSobiCena.Items.Clear();

            AllSobiCenaInListView(m_collSobiCena);
            lstViewAllSobiCena.Focus();
            this.ActiveControl = lstViewAllSobiCena;

            if (lstViewAllSobiCena.Items.Count != 0)
            {
                lstViewAllSobiCena.Items[0].Selected = true;
                lstViewAllSobiCena.Items[0].Focused = true;
            }
        }
        /// <summary>
        /// Same as the other Initialize, except that the entry whose Numeracija equals numeracija
        /// is left out of the list.
        /// </summary>
        public void Initialize(CCollUslugiCenovnik collSobiCena, string numeracija)
        {
            m_collSobiCena = collSobiCena;

            if (lstViewAllSobiCena.Items != null) lstViewAllSobiCena.Items.Clear();

            AllSobiCenaInListView(m_collSobiCena, numeracija);
            lstViewAllSobiCena.Focus();
            this.ActiveControl = lstViewAllSobiCena;

            if (lstViewAllSobiCena.Items.Count != 0)
            {
                lstViewAllSobiCena.Items[0].Selected = true;
                lstViewAllSobiCena.Items[0].Focused = true;
            }
        }
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
            this.lstViewAllSobiCena = new System.Windows.Forms.ListView();
            this.columnNacin = new System.Windows.Forms.ColumnHeader();
            this.columnUslugaIme = new System.Windows.Forms.ColumnHeader();
            this.columnCena = new System.Windows.Forms.ColumnHeader();
            this.columnTaksaDaNe = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Controls.Add(this.lstViewAllSobiCena);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 280);
            this.panel1.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 253);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(612, 23);
            this.pnlButtons.TabIndex = 34;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(492, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // lstViewAllSobiCena
            // 
            this.lstViewAllSobiCena.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNacin,
            this.columnUslugaIme,
            this.columnCena,
            this.columnTaksaDaNe});
            this.lstViewAllSobiCena.FullRowSelect = true;
            this.lstViewAllSobiCena.GridLines = true;
            this.lstViewAllSobiCena.Location = new System.Drawing.Point(2, 3);
            this.lstViewAllSobiCena.MultiSelect = false;
            this.lstViewAllSobiCena.Name = "lstViewAllSobiCena";
            this.lstViewAllSobiCena.Size = new System.Drawing.Size(607, 248);
            this.lstViewAllSobiCena.TabIndex = 0;
            this.lstViewAllSobiCena.UseCompatibleStateImageBehavior = false;
            this.lstViewAllSobiCena.View = System.Windows.Forms.View.Details;
            this.lstViewAllSobiCena.DoubleClick += new System.EventHandler(this.lstViewAllSobiCena_DoubleClick);
            this.lstViewAllSobiCena.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllSobiCena_KeyDown);
            this.lstViewAllSobiCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllSobiCena_KeyPress);
            // 
            // columnNacin
            // 
            this.columnNacin.Text = "Услуга";
            this.columnNacin.Width = 80;
            // 
            // columnUslugaIme
            // 
            this.columnUslugaIme.Text = "Вид услуга:";
            this.columnUslugaIme.Width = 240;
            // 
            // columnCena
            // 
            this.columnCena.Text = "Цена:";
            this.columnCena.Width = 110;
            // 
            // columnTaksaDaNe
            // 
            this.columnTaksaDaNe.Text = "Такса Да/Не";
            this.columnTaksaDaNe.Width = 90;
            // 
            // ctrlAllUslugiCenovnik
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "ctrlAllUslugiCenovnik";
            this.Size = new System.Drawing.Size(616, 280);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Replaces the designer's fixed header captions with strings from the language resources.
        /// The keys must exist in the Lang resources for each language.
        /// </summary>
        private void LoadControlLanguage()
        {
            this.columnNacin.Text = Lang.GetString("STR_Usluga");
            this.columnUslugaIme.Text = Lang.GetString("STR_VidUsluga");
            this.columnCena.Text = Lang.GetString("Cena");
            // columnTaksaDaNe
            this.columnTaksaDaNe.Text = Lang.GetString("STR_TaksaDaNe");
        }
        /// <summary>
        /// Appends one row per entry except those whose Numeracija equals numeracija. It does not
        /// clear existing rows, which is why Initialize clears the list first.
        /// </summary>
        public void AllSobiCenaInListView(CCollUslugiCenovnik collSobiCena, string numeracija)
        {
            ListViewItem lvItem;
            
            foreach (IUslugiCenovnik SobiCena in collSobiCena)
            {
                // The comparison is an ordinal string equality, so "01" and "001" count as
                // different numbers.
                if (SobiCena.Numeracija != numeracija)
                {
                    lvItem = new ListViewItem();                    
                    lvItem.Text = SobiCena.UslugaSifra.ToString();
                    lvItem.SubItems.Add(SobiCena.UslugaIme.ToString());
                    // The price is shown with two decimals in the current culture. For example,
                    // 1500 becomes "1500.00", or "1500,00" where the decimal separator is a comma.
                    lvItem.SubItems.Add(Convert.ToString(String.Format("{0:f2}", SobiCena.Cena)));
                    lvItem.SubItems.Add(SobiCena.TaksaDaNe.Trim());

                    lstViewAllSobiCena.Items.Add(lvItem);                    
                }
            }

            lstViewAllSobiCena.Focus();
        }
        /// <summary>
        /// Appends one row per entry in the collection. It enumerates through
        /// CCollUslugiCenovnik.GetEnumerator, so the collection must have been loaded by one of its
        /// Initialize or Find methods.
        /// </summary>
        public void AllSobiCenaInListView(CCollUslugiCenovnik collSobiCena)
        {
            ListViewItem lvItem;

            foreach (IUslugiCenovnik SobiCena in collSobiCena)
            {
                lvItem = new ListViewItem();
                lvItem.Text = SobiCena.UslugaSifra.ToString();
                lvItem.SubItems.Add(SobiCena.UslugaIme.ToString());
                lvItem.SubItems.Add(Convert.ToString(String.Format("{0:f2}", SobiCena.Cena)));
                lvItem.SubItems.Add(SobiCena.TaksaDaNe.Trim());

                lstViewAllSobiCena.Items.Add(lvItem);
            }

            lstViewAllSobiCena.Focus();
        }
        /// <summary>
        /// Raises MoveInAll with the first-column text of the selected row. A change that leaves
        /// nothing selected raises nothing.
        /// </summary>
        private void lstViewAllZiroSmetki_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            String nacin = "";

            // With MultiSelect off, the selection holds at most one item.
            if (lstViewAllSobiCena.SelectedItems != null && lstViewAllSobiCena.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lstViewAllSobiCena.SelectedItems[0];
                nacin = lvi.Text;
            }

            if (nacin != "")
            {
                // An empty first-column text is treated as no selection and raises no event.
                if (MoveInAll != null) MoveInAll(this, new MoveInAllSobiCenaEventArgs(nacin));
            }
        }
        /// <summary>
        /// Matches the character code of the pressed key. Enter's code 13 and Escape's code 27
        /// equal the Keys values, so the casts compare correctly.
        /// </summary>
        private void lstViewAllSobiCena_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch ((int)e.KeyChar)
            {
                case (int)Keys.Enter:
                    OnSelectOneOfAllUslugi();
                    break;

                case (int)Keys.Escape:
                    // The event is raised with null arguments, so handlers must not read fields
                    // from e.
                    if (EscapeFromSobiCena != null) EscapeFromSobiCena(this, null);
                    break;
            }
        }
        /// <summary>
        /// Shared by Enter, double-click and the Select button. It disables the whole control and
        /// raises SelectOneofAllSobiCena with the selected row's code. Nothing happens when no row
        /// is selected.
        /// </summary>
        public void OnSelectOneOfAllUslugi()
        {
            String nacin = "";

            if (lstViewAllSobiCena.SelectedItems.Count > 0)
            {
                // The control stays disabled after the event, so the host must set Enabled back to
                // true before the list can be used again.
                this.Enabled = false;

                if (lstViewAllSobiCena.SelectedItems != null && lstViewAllSobiCena.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lstViewAllSobiCena.SelectedItems[0];
                    nacin = lvi.Text;
                }

                if (nacin != "")
                {
                    if (SelectOneofAllSobiCena != null) SelectOneofAllSobiCena(this, new SelectFromAllSobiCenaEventArgs(nacin));
                }
            }
        }
        /// <summary>
        /// Insert asks the host to create a new entry by raising NewSobaCena with null arguments,
        /// then disables the control.
        /// </summary>
        private void lstViewAllSobiCena_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            switch (keyCode)
            {
                case Keys.Insert:
                    if (NewSobaCena != null) NewSobaCena(this, null);
                    // The control is disabled after the handlers return, so a handler that
                    // re-enables it during NewSobaCena is overridden here.
                    this.Enabled = false;
                    break;
            }
        }
        private void lstViewAllSobiCena_DoubleClick(object sender, System.EventArgs e)
        {
            OnSelectOneOfAllUslugi();
        }
        private void btnSelectLVI_Click(object sender, System.EventArgs e)
        {
            OnSelectOneOfAllUslugi();
        }
        private void btnEscapeLV_Click(object sender, System.EventArgs e)
        {
            if (EscapeFromSobiCena != null) EscapeFromSobiCena(this, null);
        }
    }
    //Argument za SelectOneOfAllSobi
    public class SelectFromAllSobiCenaEventArgs : EventArgs
    {
        private String nacin;

        /// <summary>
        /// Stores the first-column text of the chosen row, which is the service code shown in the
        /// list.
        /// </summary>
        public SelectFromAllSobiCenaEventArgs(String m_nacin)
        {
            nacin = m_nacin;
        }
        public String Nacin
        {
            get { return nacin; }
        }

    }
    //Argumenti Za MoveInALL
    public class MoveInAllSobiCenaEventArgs : EventArgs
    {
        private String nacin;

        /// <summary>
        /// Stores the first-column text of the newly highlighted row.
        /// </summary>
        public MoveInAllSobiCenaEventArgs(String m_nacin)
        {
            nacin = m_nacin;
        }
        public String Nacin
        {
            get { return nacin; }
        }
    }

    public class EscapeFromSobiCenaEventArgs : EventArgs
    {
    }

    #endregion
    #region New SobaCena
    public class NewSobaCenaEventArgs : EventArgs
    {
    }
    #endregion 
    #region  Data Base Class :CDBUslugiCenovnik
    /// <summary>
    /// Writes price-list entries back to tblUslugiCenovnik through the shared connection, matching
    /// rows by Numeracija.
    /// </summary>
    public class CDBUslugiCenovnik : CSQLConnection, IDBSobaCenovnik, IDisposable
    {
        public CDBUslugiCenovnik()
        {
        }
        public void Dispose() { }
        /// <summary>
        /// Updates the row with the same Numeracija if one exists, otherwise inserts a new row. It
        /// returns false only when an exception reaches the outer handler, and the error is shown
        /// to the user.
        /// </summary>
        public bool SaveSobaCenovnik(IUslugiCenovnik SobaCenovnik)
        {
            bool bRetValue = true;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = CSQLConnection.m_conn ;
                // Numeracija is the lookup key, and @Numeracija stays on the command for the later
                // UPDATE or INSERT, which reuse this same command object.
                cmd.CommandText = "SELECT * FROM tblUslugiCenovnik WHERE Numeracija = @Numeracija ";
                cmd.Parameters.AddWithValue("@Numeracija", SobaCenovnik.Numeracija ?? string.Empty);

                SqlDataReader rdr = cmd.ExecuteReader();

                if (rdr.HasRows)
                {
                    // The reader must be closed before ExecuteNonQuery runs on the same command
                    // and connection.
                    rdr.Close();

                    cmd.CommandText = "UPDATE tblUslugiCenovnik SET Nacin = @Nacin" +
                        ", NacinIme = @NacinIme" +
                        ", NacinOpis = @NacinOpis" +
                        ", Cena = @Cena" + 
                        ",  Tarifa = @Tarifa" +
                        ", TaksaDaNe = @TaksaDaNe" +
                        ", EdMerka = @EdMerka" +
                        " WHERE  Numeracija = @Numeracija";

                    // Null text fields are stored as empty strings rather than NULL.
                    cmd.Parameters.AddWithValue("@Nacin", SobaCenovnik.UslugaSifra ?? string.Empty);
                    cmd.Parameters.AddWithValue("@NacinIme", SobaCenovnik.UslugaIme ?? string.Empty);
                    cmd.Parameters.AddWithValue("@NacinOpis", SobaCenovnik.UslugaOpis ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Tarifa", SobaCenovnik.Tarifa.Tarifa ?? string.Empty);
                    cmd.Parameters.AddWithValue("@TaksaDaNe", SobaCenovnik.TaksaDaNe ?? string.Empty);
                    cmd.Parameters.AddWithValue("@EdMerka", SobaCenovnik.EdMerka.Edmerka ?? string.Empty);
                    // The price is sent as a SQL float parameter rather than through AddWithValue.
                    cmd.Parameters.Add("@Cena", System.Data.SqlDbType.Float).Value = SobaCenovnik.Cena;

                    cmd.ExecuteNonQuery();
                }
                else
                {
                    rdr.Close();

                    cmd.CommandText = "INSERT INTO tblUslugiCenovnik " +
                                    "(Numeracija, Nacin, NacinIme, NacinOpis,Cena, Tarifa, TaksaDaNe, EdMerka ) VALUES ( " +
                                    "@Numeracija, " +
                                    "@Nacin, @NacinIme, @NacinOpis" +
                                    ", @Cena" +
                                    ",  @Tarifa, @TaksaDaNe" +
                                    ", @EdMerka ) ";

                    cmd.Parameters.AddWithValue("@Nacin", SobaCenovnik.UslugaSifra ?? string.Empty);
                    cmd.Parameters.AddWithValue("@NacinIme", SobaCenovnik.UslugaIme ?? string.Empty);
                    cmd.Parameters.AddWithValue("@NacinOpis", SobaCenovnik.UslugaOpis ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Tarifa", SobaCenovnik.Tarifa.Tarifa ?? string.Empty);
                    cmd.Parameters.AddWithValue("@TaksaDaNe", SobaCenovnik.TaksaDaNe ?? string.Empty);
                    cmd.Parameters.AddWithValue("@EdMerka", SobaCenovnik.EdMerka.Edmerka ?? string.Empty);
                    cmd.Parameters.Add("@Cena", System.Data.SqlDbType.Float).Value = SobaCenovnik.Cena;

                    cmd.ExecuteNonQuery();
                }

                System.Data.SqlClient.SqlTransaction trans = CSQLConnection.m_conn.BeginTransaction();
                cmd.Transaction = trans;
                try
                {
                    trans.Commit();
                }
                catch (Exception myException)
                {
                    trans.Rollback();                    

                    MessageBox.Show(myException.Message.ToString());                    
                }

                trans = null;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                bRetValue = false;
            }

            return (bRetValue);
        }        

        /// <summary>
        /// Inserts every entry of the collection inside one transaction on the shared connection.
        /// Entries whose Numeracija already exists are skipped and left unchanged, not updated.
        /// </summary>
        public void InsertSobaCenovnik(CCollUslugiCenovnik collSobaCenovnik)
        {
            System.Data.SqlClient.SqlTransaction trans = null;
            try
            {
                // BeginTransaction needs the shared connection to be open. If it throws, trans
                // stays null and the catch only shows the error.
                trans = CSQLConnection.m_conn.BeginTransaction();

                foreach (CUslugiCenovnik Soba in collSobaCenovnik)
                {
                    SqlCommand cmd=new SqlCommand();
                    cmd.Connection = CSQLConnection.m_conn ;
                    cmd.Transaction = trans;

                    // The existence check and the insert run as one batch per entry, so a repeated
                    // Numeracija later in the same collection is also skipped once the first copy
                    // is in.
                    cmd.CommandText = "if  (SELECT count (tblUslugiCenovnik.Numeracija) FROM tblUslugiCenovnik " +
                                "WHERE tblUslugiCenovnik.Numeracija=@Numeracija" +
                                ") = 0 INSERT INTO tblUslugiCenovnik (Numeracija, Nacin, NacinIme, NacinOpis,Cena, Tarifa, TaksaDaNe, EdMerka ) VALUES ( " +
                                "@Numeracija, " +

                                "@Nacin, @NacinIme, @NacinOpis" +
                                ", @Cena" +
                                ",  @Tarifa, @TaksaDaNe" +
                                ", @EdMerka ) ";

                    cmd.Parameters.AddWithValue("@Numeracija", Soba.Numeracija ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Nacin", Soba.UslugaSifra ?? string.Empty);
                    cmd.Parameters.AddWithValue("@NacinIme", Soba.UslugaIme ?? string.Empty);
                    cmd.Parameters.AddWithValue("@NacinOpis", Soba.UslugaOpis ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Tarifa", Soba.Tarifa.Tarifa ?? string.Empty);
                    cmd.Parameters.AddWithValue("@TaksaDaNe", Soba.TaksaDaNe ?? string.Empty);
                    cmd.Parameters.AddWithValue("@EdMerka", Soba.EdMerka.Edmerka ?? string.Empty);
                    cmd.Parameters.Add("@Cena", System.Data.SqlDbType.Float).Value = Soba.Cena;

                    cmd.ExecuteNonQuery();
                }

                // If any insert throws, control jumps to the outer catch, which rolls back this
                // transaction.
                try
                {
                    trans.Commit();
                }
                catch (Exception myException)
                {
                    trans.Rollback();                    

                    MessageBox.Show(myException.Message.ToString());
                }

                trans = null;
            }
            catch (Exception myException)
            {
                if (trans != null)
                {
                    try { trans.Rollback(); } catch { }
                }
                MessageBox.Show(myException.ToString());
            }
        }
        
    }
    
    #endregion
    #region   oX oXRecepcijaCenovnikUslugi
    /// <summary>
    /// Menu entry that opens the service price-list form. Its icon comes from an embedded resource
    /// and its caption is set by the host through Text.
    /// </summary>
    public class oXRecepcijaCenovnikUslugi : IMenuCommand
    {
        private System.Drawing.Image m_Icon;

        public oXRecepcijaCenovnikUslugi()
        {
            // Loaded once per instance. The resource name must match an embedded resource in this
            // assembly.
            this.m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evmeTor.cenovnik na uslugi.ico");
        }

        #region Implementation of IPRoduct
        /// <summary>
        /// Returns a fixed identifier string for this menu entry.
        /// </summary>
        public string ID
        {
            get
            {
                return "pr12p04";
            }
        }
        public string STR_ID
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        /// <summary>
        /// Creates a new frmUslugiCeni each time it is invoked and shows it.
        /// </summary>
        public void Execude()
        {
            frmUslugiCeni Cenovnik = new frmUslugiCeni();
            Cenovnik.frmUslugiCeniShow();
        }
        public Image Icon
        {
            get { return this.m_Icon; }
        }
        /// <summary>
        /// Starts empty until the host assigns a caption.
        /// </summary>
        string text = String.Empty;
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        
        #endregion
    }
    #endregion    
    #region CCollUslugiCenovnik

    /// <summary>
    /// Wraps the list produced by CDBCCollUslugiCenovnik. Call one of Initialize,
    /// Initialize(string) or FindUslugaPoZnaci before enumerating or looking up entries, since the
    /// list stays null until then.
    /// </summary>
    public class CCollUslugiCenovnik : System.IDisposable, System.Collections.IEnumerator, System.Collections.IEnumerable
    {
        private ArrayList m_ALLSobiCena;
        private int m_nSobiCena;

        /// <summary>
        /// Created once and reused, so every load or search replaces the list this collection
        /// points at.
        /// </summary>
        private CDBCCollUslugiCenovnik cdbcollSobiCena;

        public CCollUslugiCenovnik()
        {
            cdbcollSobiCena = new CDBCCollUslugiCenovnik();
        }
        public void Initialize()
        {
            cdbcollSobiCena.RefreshDBColl();
            // Takes the list reference just built by the query, so later queries on the same
            // helper do not change it.
            m_ALLSobiCena = cdbcollSobiCena.GetUslugiCenovnik;
        }
        public void Initialize(string connectionString)
        {
            cdbcollSobiCena.RefreshDBColl(connectionString);
            m_ALLSobiCena = cdbcollSobiCena.GetUslugiCenovnik;
        }
        /// <summary>
        /// After this call the collection holds only the prefix matches, until Initialize is called
        /// again.
        /// </summary>
        public void FindUslugaPoZnaci(string znaci)
        {
            cdbcollSobiCena.FindPoZnaci(znaci);
            m_ALLSobiCena = cdbcollSobiCena.GetUslugiCenovnik;
        }
        /// <summary>
        /// Forwards to the database helper, which scans the table directly rather than the loaded
        /// list.
        /// </summary>
        public string FindLastNumeracija()
        {
            return cdbcollSobiCena.FindLastNumeracija();
        }

        /// <summary>
        /// Scans the whole list and returns the last entry whose Numeracija matches. If none
        /// matches, it returns a new CUslugiCenovnik instead of null.
        /// </summary>
        public CUslugiCenovnik FindUslugiCenovnik(string sNumeracija)
        {
            CUslugiCenovnik su=new CUslugiCenovnik() ;

            foreach(CUslugiCenovnik  item in m_ALLSobiCena)
            {
                if (item.Numeracija == sNumeracija)
                {
                    su = item ;
                }
            }
            return su;
        }

        public void Dispose() { }

        #region IEnumerator Members

        /// <summary>
        /// Puts the manual cursor before the first element. It must be called before MoveNext,
        /// because the field starts at 0 and the first MoveNext would otherwise land on index 1.
        /// </summary>
        public void Reset()
        {
            m_nSobiCena = -1;
        }

        public object Current
        {
            get
            {
                return m_ALLSobiCena[m_nSobiCena];
            }
        }

        /// <summary>
        /// Advances while a next index exists. For a list of 3, starting from -1, it returns true
        /// three times (indexes 0, 1 and 2) and then false without moving.
        /// </summary>
        public bool MoveNext()
        {
            bool bReturn = true;

            if (m_nSobiCena < (m_ALLSobiCena.Count - 1))
                m_nSobiCena++;
            else bReturn = false;

            return bReturn;
        }

        #endregion
        #region IEnumerable Members

        /// <summary>
        /// foreach over this collection uses the ArrayList's own enumerator, so each loop starts at
        /// the first element and does not touch m_nSobiCena.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_ALLSobiCena.GetEnumerator();
        }

        #endregion
    }
    #endregion
}
