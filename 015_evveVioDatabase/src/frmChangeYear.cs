/*
 * Dialog that lets the user switch the working year by picking one of the databases whose name
 * starts with the configured database name. The constructor builds the controls, loads the XML
 * settings and runs CFindAllDatabases synchronously, so its handler fills the list before the form
 * is shown. Choosing a year by Save, double-click or Enter writes the year to the settings, runs
 * the database update and raises onChangeDatabase with true. The form then closes whether or not
 * anything changed. Escape and the exit button close it without changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.SQLConnection;
using evveVio.Base;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Database
{
    public class frmChangeYear : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpBoxChangeYear;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListView lstViewYear;
        private System.Windows.Forms.ColumnHeader columnHeaderCheck;
        private System.Windows.Forms.ColumnHeader columnHeaderYear;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.Button btnIzlez;
        public event ChangeDatabaseEventHandler onChangeDatabase;
        private CXML m_xml;
        private CGetAndSetXML cGetAndSetXML;
        private CFindAllDatabases cfindDatabases;
        /// <summary>
        /// Receives the finder's array in the handler. Slot 0 is unused and names start at slot 1.
        /// </summary>
        private string[] m_year = new string[1000];
        private CCreateORUpdateDatabase CCreateORUpdateDatabase;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeYear));
            this.grpBoxChangeYear = new System.Windows.Forms.GroupBox();
            this.lstViewYear = new System.Windows.Forms.ListView();
            this.columnHeaderCheck = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderYear = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblWait = new System.Windows.Forms.Label();
            this.grpBoxChangeYear.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxChangeYear
            // 
            this.grpBoxChangeYear.Controls.Add(this.lstViewYear);
            this.grpBoxChangeYear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxChangeYear.Location = new System.Drawing.Point(2, -2);
            this.grpBoxChangeYear.Name = "grpBoxChangeYear";
            this.grpBoxChangeYear.Size = new System.Drawing.Size(589, 123);
            this.grpBoxChangeYear.TabIndex = 0;
            this.grpBoxChangeYear.TabStop = false;
            this.grpBoxChangeYear.Text = "Деловна година";
            // 
            // lstViewYear
            // 
            this.lstViewYear.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheck,
            this.columnHeaderYear});
            this.lstViewYear.FullRowSelect = true;
            this.lstViewYear.GridLines = true;
            this.lstViewYear.Location = new System.Drawing.Point(6, 21);
            this.lstViewYear.Name = "lstViewYear";
            this.lstViewYear.Size = new System.Drawing.Size(577, 96);
            this.lstViewYear.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstViewYear.TabIndex = 0;
            this.lstViewYear.UseCompatibleStateImageBehavior = false;
            this.lstViewYear.View = System.Windows.Forms.View.Details;
            this.lstViewYear.DoubleClick += new System.EventHandler(this.lstViewYear_DoubleClick);
            this.lstViewYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewYear_KeyPress);
            // 
            // columnHeaderCheck
            // 
            this.columnHeaderCheck.Text = "";
            this.columnHeaderCheck.Width = 30;
            // 
            // columnHeaderYear
            // 
            this.columnHeaderYear.Text = "";
            this.columnHeaderYear.Width = 510;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnIzlez);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Location = new System.Drawing.Point(440, 123);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(151, 27);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(76, 2);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 6;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(0, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Промени";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSave_KeyPress);
            // 
            // lblWait
            // 
            this.lblWait.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWait.ForeColor = System.Drawing.Color.Red;
            this.lblWait.Location = new System.Drawing.Point(2, 125);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(432, 23);
            this.lblWait.TabIndex = 6;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmChangeYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 151);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.grpBoxChangeYear);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 185);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 185);
            this.Name = "frmChangeYear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Промена на деловната година";
            this.grpBoxChangeYear.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public frmChangeYear()
        {
            InitializeComponent();
            this.Text = Lang.GetString("Promena") + " - " + Lang.GetString("DelovnaGodina");

            CCreateORUpdateDatabase = new CCreateORUpdateDatabase();
            cGetAndSetXML = new CGetAndSetXML();
            m_xml = new CXML();
            m_xml = cGetAndSetXML.GetFromXML();

            cfindDatabases = new CFindAllDatabases();

            // Must be attached before FindDatabases, which raises the event synchronously. An
            // exception from the query propagates out of this constructor.
            cfindDatabases.OnFindDatabases += new FindDatabaseEventHandler(cfindDatabases_OnFindDatabases);
            cfindDatabases.FindDatabases();

            if (m_xml.WorkYear != "")
            {
                this.Text = this.Text.Trim() + " " + m_xml.WorkYear.Trim();
            }

            lstViewYear.Focus();
            btnSave.Enabled = true;
            lblWait.Text = "";

            grpBoxChangeYear.Text = Lang.GetString("Promena");
            btnIzlez.Text = Lang.GetString("btnIzlez");
            btnSave.Text = Lang.GetString("Promeni");
        }

        /// <summary>
        /// Keeps only names that begin with the configured database name and takes the four
        /// characters right after that prefix as the year. With Database "Acc" and the name
        /// "Acc2021", the prefix length is 3 and the item shows and tags "2021". A name shorter
        /// than the prefix plus four characters makes Substring throw, and the empty catch skips
        /// that name.
        /// </summary>
        private void cfindDatabases_OnFindDatabases(object sender, FindDatabaseEventArgs arg)
        {
            m_year = arg.DatabaseYear;

            int index = 0;
            int m_index = m_xml.Database.Length;

            // Walks slots 1 through DatabaseIndex, matching how the finder fills the array.
            for (int i = 1; i <= arg.DatabaseIndex; i++)
            {
                try
                {
                    if (m_year[i].Substring(0, m_index) == m_xml.Database.Trim())
                    {
                        string year = m_year[i];

                        if (year.Substring(m_index, 4) != "")
                        {
                            year = year.Substring(m_index, 4);

                            ListViewItem item = new ListViewItem();
                            // Items are numbered 1., 2. and so on in the order matches are found.
                            // Tag keeps the bare year for saving.
                            item.Text = (index + 1).ToString().Trim() + ".";

                            string s = Lang.GetString("So").ToLower() + " " + Lang.GetString("DelovnaGodina");

                            item.SubItems.Add(s + " " + year);

                            item.Tag = year;
                            lstViewYear.Items.Add(item);

                            index++;
                        }
                    }

                    // Selecting the first item lets Enter or Save act on it without a click first.
                    this.ActiveControl = lstViewYear;

                    if (lstViewYear.Items.Count != 0)
                    {
                        lstViewYear.Items[0].Selected = true;
                    }
                }
                catch
                {
                }
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            OnSelectOneOfAllDelovnaGodina();
        }

        private string m_delovnaGodina = "";

        private void OnSelectOneOfAllDelovnaGodina()
        {
            // When the license check fails, nothing is changed and the form just closes.
            if (ZalmeDor.LicenseManager.LicenseCheker.isLicense())
            {
                int index = -1;

                // Uses the first selected item. With no selection, index stays -1 and nothing is
                // saved.
                for (int i = 0; i <= lstViewYear.Items.Count - 1; i++)
                {
                    if (lstViewYear.Items[i].Selected)
                    {
                        index = i;
                        break;
                    }
                }

                if (index != -1)
                {
                    m_delovnaGodina = lstViewYear.Items[index].Tag.ToString().Trim();

                    // Picking the year already in the settings skips the save, the update and the
                    // event.
                    if (m_xml.WorkYear != m_delovnaGodina)
                    {
                        btnSave.Enabled = false;

                        // The settings are written before the update runs, so the new year is
                        // stored even if UpdateDatabaze throws.
                        m_xml.WorkYear = m_delovnaGodina;
                        cGetAndSetXML.SetToXML(m_xml);

                        lblWait.Text = Lang.GetString("VeMolamPocekajte") + " " + Lang.GetString("PromenaVoTek");
                        // Refresh paints the wait message now, because UpdateDatabaze runs on the
                        // UI thread and blocks repainting until it returns.
                        this.Refresh();

                        CCreateORUpdateDatabase.UpdateDatabaze(m_xml);

                        // Raised only after the update returns. oXChangeYear uses it to decide on
                        // restarting the application.
                        if (onChangeDatabase != null)
                        {
                            onChangeDatabase(this, new ChangeDatabaseEventArgs(true));
                        }
                    }
                }
            }

            // Reached on every path, including a failed license, no selection and an unchanged
            // year.
            this.Close();
        }

        private void lstViewYear_DoubleClick(object sender, System.EventArgs e)
        {
            OnSelectOneOfAllDelovnaGodina();
        }

        private void lstViewYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // 13 is Enter and 27 is Escape.
                case (char)13:
                    OnSelectOneOfAllDelovnaGodina();
                    break;
           
                case (char)27:
                    this.Close();
                    break;
            }
        }

        private void btnSave_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
