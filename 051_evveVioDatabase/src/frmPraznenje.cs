/*
 * A confirmation dialog for emptying the current work year's data. The work year comes from the
 * XML settings and the Excel folder from the EXCELPATH config entry, both read when the form is
 * built. Typing the localized confirmation word and pressing Enter or the button runs
 * PraznenjeDelovnaGodina. If the license check passes, it deletes the database, resets the year's
 * .xls file from a template, updates the database and raises onDeleteDatabase with true; otherwise
 * it raises the event with false. The form closes in both cases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;

using static ZalmeDor.LicenseManager;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using ZalmeDor.Core;

using System.IO;

namespace evveVio.Database
{
    public class frmPraznenje : Form
    {
        /// <summary>
        /// Raised only from PraznenjeDelovnaGodina: true after a finished emptying, false when the
        /// license check fails. Closing via Exit or Escape never raises it.
        /// </summary>
        public event DeleteDatabaseEventHandler onDeleteDatabase;

        /// <summary>
        /// Holds the settings read in the constructor; its WorkYear is used both for the title and
        /// for the .xls file name.
        /// </summary>
        CXML m_xml = null;
        CGetAndSetXML cGetAndSetXML = null;
        /// <summary>
        /// Joined directly to "FAK" with no separator added, so a folder value must end with its
        /// own separator.
        /// </summary>
        String m_ExcelPath = String.Empty;
        CCreateORUpdateDatabase CCreateORUpdateDatabase = null;

        private IContainer components = null;
        private Label lblIzvestaj;
        private txtControl txtNuliranje;
        private GroupBox groupBoxPraznenje;
        private Label lblWait;
        private Panel pnlGodina;
        private Button btnSave;
        private Button btnIzlez;

        public frmPraznenje()
        {
            InitializeComponent();

            CCreateORUpdateDatabase = new CCreateORUpdateDatabase();
            // Must run in the constructor because ConfigStatus throws when the config service is
            // missing, which stops the form from being created.
            ConfigStatus();

            this.Text = MultiLang.Lang.GetString("PraznenjeDelovnaGodina");

            cGetAndSetXML = new CGetAndSetXML();
            m_xml = new CXML();
            // Replaces the freshly created CXML with the one returned by GetFromXML.
            m_xml = cGetAndSetXML.GetFromXML();

            if (m_xml.WorkYear != "")
            {
                this.Text = this.Text.Trim() + " " + m_xml.WorkYear.Trim();
            }

            lblWait.Text = "";

            txtNuliranje.Focus();

            groupBoxPraznenje.Text = MultiLang.Lang.GetString("Praznenje");
            btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");
            btnSave.Text = MultiLang.Lang.GetString("Prazni");
            // The label shows the same uppercased word that the input is later compared against.
            lblIzvestaj.Text = MultiLang.Lang.GetString("ZaDaSeIzvrsiPraznenje") + "  " + MultiLang.Lang.GetString("Praznenje").ToUpper();
        }

        private void ConfigStatus()
        {
            IConfigFunction iConfigFunctions = ((IConfigFunction)ZalmeDor.Services.oXServices.Services.
            GetService(typeof(IConfigFunction)));

            if (iConfigFunctions == null)
                throw new Exception("iConfigFunctions");

            IConfigObject iConfigObject = null;
            iConfigObject = iConfigFunctions.GetConfig("EXCELPATH");
            m_ExcelPath = iConfigObject.Vrednost.Trim();

        }
        private void txtNuliranje_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) runs the same check as btnSave_Click, and Escape (27) closes the form;
            // every other key is left to the text box.
            switch (e.KeyChar)
            { 
                case (char)13:
                    string s = txtNuliranje.Text.Trim();

                    // The text box uses CharacterCasing.Upper, so the typed text is already
                    // uppercase and only needs to match the uppercased localized word.
                    if (s == MultiLang.Lang.GetString("Praznenje").ToUpper())
                    {
                        PraznenjeDelovnaGodina();                        
                    }
                    else
                    {
                        MessageBox.Show(MultiLang.Lang.GetString("messGreskaVnes"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNuliranje.Focus();
                    }
                    break;
                case (char)27: 
                    Close();
                    break;
                    
            }

        }
        
        private void btnSave_Click(object sender, EventArgs e)
        {
            string s = txtNuliranje.Text.Trim();

            if (s == MultiLang.Lang.GetString("Praznenje").ToUpper())
            {
                PraznenjeDelovnaGodina();                
            }
            else
            {
                MessageBox.Show(MultiLang.Lang.GetString("messGreskaVnes"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNuliranje.Focus();
            }
        }
        private void PraznenjeDelovnaGodina()
        {
            if (LicenseCheker.isLicense())
            {
                lblWait.Text = MultiLang.Lang.GetString("VeMolamPocekajte") + " " + MultiLang.Lang.GetString("PraznenjeVoTek");
                // Refresh repaints the wait message before the blocking delete and update run on
                // the UI thread.
                this.Refresh();


                CDatabaseDelete cdataBaseDeleteDatabase = new CDatabaseDelete();
                cdataBaseDeleteDatabase.DeleteDatabase();

                // The template path has no extension yet. Example: m_ExcelPath "C:\Data\" and
                // WorkYear "24" copy startup\FAK.xls over C:\Data\FAK24.xls.
                String startupPath = Application.StartupPath + "\\" + "FAK";
                // The template is copied only when the year's file already exists, and then it
                // overwrites that file.
                if (File.Exists(m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".xls"))
                {
                    File.Copy(startupPath + ".xls", m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".xls", true);
                }
                // Runs after the delete and the file reset, using the settings loaded in the
                // constructor.
                CCreateORUpdateDatabase.UpdateDatabaze(m_xml);

                MessageBox.Show(MultiLang.Lang.GetString("uspesnoPraznenje"), MultiLang.Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (onDeleteDatabase != null)
                {
                    onDeleteDatabase(this, new DeleteDatabaseEventArgs(true));
                }
                
            }
            else
            {
                if (onDeleteDatabase != null)
                {
                    onDeleteDatabase(this, new DeleteDatabaseEventArgs(false));
                }
            }

            // Reached on both the licensed and the unlicensed path, so the dialog always closes
            // after an attempt.
            Close();
        
        }

        /// <summary>
        /// Escape is handled here too, because once focus is on the button the text box no longer
        /// sees the key.
        /// </summary>
        private void btnSave_KeyPress(object sender, KeyPressEventArgs e)
        {

            switch (e.KeyChar)
            {

                case (char)27:
                    Close();
                    break;

            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MinimumSize and MaximumSize are equal and both maximize and minimize are disabled, so
        /// the dialog stays at a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPraznenje));
            this.lblIzvestaj = new Label();
            this.txtNuliranje = new txtControl();
            this.groupBoxPraznenje = new GroupBox();
            this.lblWait = new Label();
            this.pnlGodina = new Panel();
            this.btnIzlez = new Button();
            this.btnSave = new Button();
            this.groupBoxPraznenje.SuspendLayout();
            this.pnlGodina.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIzvestaj
            // 
            this.lblIzvestaj.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblIzvestaj.ForeColor = Color.Red;
            this.lblIzvestaj.Location = new Point(6, 17);
            this.lblIzvestaj.Name = "lblIzvestaj";
            this.lblIzvestaj.Size = new Size(355, 21);
            this.lblIzvestaj.TabIndex = 0;
            this.lblIzvestaj.Text = "За да се изврши празнење, куцај ПРАЗНЕЊЕ";
            this.lblIzvestaj.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtNuliranje
            // 
            this.txtNuliranje.CharacterCasing = CharacterCasing.Upper;
            this.txtNuliranje.Font = new Font("Verdana", 9F);
            this.txtNuliranje.Location = new Point(371, 17);
            this.txtNuliranje.MaxLength = 15;
            this.txtNuliranje.Name = "txtNuliranje";
            this.txtNuliranje.Size = new Size(136, 22);
            this.txtNuliranje.TabIndex = 1;
            this.txtNuliranje.KeyPress += new KeyPressEventHandler(this.txtNuliranje_KeyPress);
            // 
            // groupBoxPraznenje
            // 
            this.groupBoxPraznenje.Controls.Add(this.lblIzvestaj);
            this.groupBoxPraznenje.Controls.Add(this.txtNuliranje);
            this.groupBoxPraznenje.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxPraznenje.Location = new Point(1, -2);
            this.groupBoxPraznenje.Name = "groupBoxPraznenje";
            this.groupBoxPraznenje.Size = new Size(590, 43);
            this.groupBoxPraznenje.TabIndex = 2;
            this.groupBoxPraznenje.TabStop = false;
            this.groupBoxPraznenje.Text = "Празнење";
            // 
            // lblWait
            // 
            this.lblWait.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblWait.ForeColor = Color.Red;
            this.lblWait.Location = new Point(7, 44);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new Size(432, 21);
            this.lblWait.TabIndex = 3;
            this.lblWait.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlGodina
            // 
            this.pnlGodina.Controls.Add(this.btnIzlez);
            this.pnlGodina.Controls.Add(this.btnSave);
            this.pnlGodina.Location = new Point(440, 43);
            this.pnlGodina.Name = "pnlGodina";
            this.pnlGodina.Size = new Size(155, 29);
            this.pnlGodina.TabIndex = 5;
            this.pnlGodina.Tag = "";
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new Point(76, 2);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new Size(75, 23);
            this.btnIzlez.TabIndex = 3;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new EventHandler(this.btnIzlez_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(0, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Празни";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new KeyPressEventHandler(this.btnSave_KeyPress);
            // 
            // frmPraznenje
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(592, 69);
            this.Controls.Add(this.pnlGodina);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.groupBoxPraznenje);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(600, 103);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 103);
            this.Name = "frmPraznenje";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Празнење на деловната година";
            this.groupBoxPraznenje.ResumeLayout(false);
            this.groupBoxPraznenje.PerformLayout();
            this.pnlGodina.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
