/*
 * A confirmation dialog that gates the restore of a work year's backup behind typing a localized
 * word in upper case. The constructor resolves the backup and Excel folders from configuration,
 * then loads the work year and database name from the XML settings. Pressing Enter in the text box
 * or clicking the save button compares the typed text with that word, and a match runs
 * OtpakuvanjeDelovnaGodina. That method checks the license and the files, closes the form and
 * raises OnRestoreDatabase. Any restore is left to the event's subscribers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using static ZalmeDor.LicenseManager;
using evveVio.Base;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;

namespace evveVio.Database
{
    public class frmDeArhiviranje : Form
    {
        /// <summary>
        /// Settings loaded once in the constructor; WorkYear and Database are joined into the file
        /// names that OtpakuvanjeDelovnaGodina looks for.
        /// </summary>
        private CXML m_xml;
        private CGetAndSetXML cGetAndSetXML;
        #region Evenets
        public event RestoreDatabaseEventHandler OnRestoreDatabase;
        #endregion
        #region Var
        /// <summary>
        /// Folder prefix set by ConfigStatus; file names are appended by plain string
        /// concatenation, so the value must already end with a path separator.
        /// </summary>
        private String m_BackUpPath = String.Empty;
        private String m_ExcelPath = String.Empty;
        #endregion
        #region Constructor

        /// <summary>
        /// ConfigStatus runs before the XML settings are read and throws if the configuration
        /// service is missing, so the form cannot be built without it.
        /// </summary>
        public frmDeArhiviranje()
        {
            InitializeComponent();
            ConfigStatus();
            this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("OtpakuvanjeDelovnaGodina");
            cGetAndSetXML = new CGetAndSetXML();
            m_xml = new CXML();
            m_xml = cGetAndSetXML.GetFromXML();
            // The work year is appended to the window title only when it is non-empty.
            if (m_xml.WorkYear != "")
            {
                this.Text = this.Text.Trim()+" "+m_xml.WorkYear.Trim();
            }
            lblWait.Text = "";
            txtNuliranje.Focus();
            groupBoxDeArhiviranje.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Otpakuvanje");
            this.btnIzlez.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnIzlez");
            this.btnSave.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Otpakuvaj");
            // The label shows the same upper-cased localized word that both confirmation handlers
            // compare against.
            this.lblIzvestaj.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("ZaDaSeIzvrsiOtpakuvanje")+"  "+ZalmeDor.IServices.MultiLang.Lang.GetString("Otpakuvanje").ToUpper();


        }
        #endregion
        #region Func
        /// <summary>
        /// Reads BACKUP_PATH and EXCELPATH from the configuration service; both values are trimmed
        /// before use.
        /// </summary>
        private void ConfigStatus()
        {
            IConfigFunction cf = (IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(IConfigFunction));
            if (cf == null)
            {
                throw new Exception("iConfigFunctions");
            }
            IConfigObject ac = null;
            ac = cf.GetConfig("BACKUP_PATH");
            IConfigObject ae = null;
            ae = cf.GetConfig("EXCELPATH");
            String bakPath = ac.Vrednost.Trim();

            // An empty BACKUP_PATH falls back to the application's startup folder with a trailing
            // backslash, so later concatenation still yields a valid file path.
            if (bakPath != "")
            {
                System.IO.FileInfo inf = new System.IO.FileInfo(bakPath);
                m_BackUpPath = inf.FullName;
            }
            else
            {
                m_BackUpPath = Application.StartupPath + "\\";
            }
            m_ExcelPath = ae.Vrednost.Trim();
        }
        #endregion
        #region Event
        /// <summary>
        /// Enter runs the same check as btnSave_Click. The box forces upper-case input, so the
        /// typed text lines up with the ToUpper comparison. Escape closes the form without
        /// restoring.
        /// </summary>
        private void txtNuliranje_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    String np = txtNuliranje.Text.Trim();
                    if (np == ZalmeDor.IServices.MultiLang.Lang.GetString("Otpakuvanje").ToUpper())
                    {
                        OtpakuvanjeDelovnaGodina();
                    }
                    else
                    {
                        MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messGreskaVnes"), ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNuliranje.Focus();
                    }
                    break;
                case (char)Keys.Escape:
                    Close();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Prop
        public String BackUpPath
        {
            get { return m_BackUpPath; }
        }

        #endregion

        
        private void btnSave_Click(object sender, EventArgs e)
        {
            String np = txtNuliranje.Text.Trim();
            if (np == ZalmeDor.IServices.MultiLang.Lang.GetString("Otpakuvanje").ToUpper())
            {
                OtpakuvanjeDelovnaGodina();
            }
            else
            {
                MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messGreskaVnes"), ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNuliranje.Focus();
            }
        }
        /// <summary>
        /// Without a license the form closes and subscribers receive false. With a license, it
        /// first restores the Excel file if its .bak copy exists. It then requires the database
        /// backup, named backup path + Database + WorkYear + "_BACKUP.bak", before signalling true.
        /// If that backup is missing, it warns and closes without raising the event.
        /// </summary>
        private void OtpakuvanjeDelovnaGodina()
        {
            if (LicenseCheker.isLicense())
            {
                if (System.IO.File.Exists(m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".bak"))
                { 
                    // Overwrites any existing FAK<year>.xls with its .bak copy. This step does not
                    // depend on the database backup existing.
                    System.IO.File.Copy(m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".bak", m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".xls",true);
                    
                }

                if (System.IO.File.Exists(m_BackUpPath + m_xml.Database + m_xml.WorkYear + "_BACKUP.bak"))
                {
                    // The form is closed before the event is raised, so handlers run after this
                    // dialog has closed.
                    this.Close();
                    if (OnRestoreDatabase != null)
                    {
                        OnRestoreDatabase(this, new RestoreDatabaseEventArgs(true));
                    }
                }
                else
                {
                    MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("NemateArhiviranje"), ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
            }
            else
            {
                // A failed license check still notifies subscribers, with false, so they can tell
                // it apart from a successful confirmation.
                this.Close();
                if (OnRestoreDatabase != null)
                {
                    OnRestoreDatabase(this, new RestoreDatabaseEventArgs(false));
                }
            }
        }
        #region Events
        /// <summary>
        /// Lets Escape close the form while the button has focus, matching the text box's
        /// behaviour.
        /// </summary>
        private void btnSave_KeyPress(object sender, KeyPressEventArgs e)
        {
            char character = e.KeyChar;
            switch (character)
            {
                case (Char)Keys.Escape:
                    Close();
                    break;
                default:
                    break;
            }

        }

        #endregion

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIzvestaj;
        private Accounting.txtControl txtNuliranje;
        private System.Windows.Forms.GroupBox groupBoxDeArhiviranje;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.Panel pnlGodina;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnIzlez;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes, together with the disabled maximize and minimize boxes,
        /// keep the dialog at one fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeArhiviranje));
            this.lblIzvestaj = new System.Windows.Forms.Label();
            this.txtNuliranje = new Accounting.txtControl();
            this.groupBoxDeArhiviranje = new System.Windows.Forms.GroupBox();
            this.lblWait = new System.Windows.Forms.Label();
            this.pnlGodina = new System.Windows.Forms.Panel();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxDeArhiviranje.SuspendLayout();
            this.pnlGodina.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIzvestaj
            // 
            this.lblIzvestaj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIzvestaj.ForeColor = System.Drawing.Color.Red;
            this.lblIzvestaj.Location = new System.Drawing.Point(0, 17);
            this.lblIzvestaj.Name = "lblIzvestaj";
            this.lblIzvestaj.Size = new System.Drawing.Size(445, 21);
            this.lblIzvestaj.TabIndex = 0;
            this.lblIzvestaj.Text = "За да се изврши отпакување, куцај ОТПАКУВАЊЕ";
            this.lblIzvestaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNuliranje
            // 
            this.txtNuliranje.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNuliranje.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtNuliranje.Location = new System.Drawing.Point(448, 17);
            this.txtNuliranje.MaxLength = 15;
            this.txtNuliranje.Name = "txtNuliranje";
            this.txtNuliranje.Size = new System.Drawing.Size(136, 22);
            this.txtNuliranje.TabIndex = 1;
            this.txtNuliranje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNuliranje_KeyPress);
            // 
            // groupBoxDeArhiviranje
            // 
            this.groupBoxDeArhiviranje.Controls.Add(this.lblIzvestaj);
            this.groupBoxDeArhiviranje.Controls.Add(this.txtNuliranje);
            this.groupBoxDeArhiviranje.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxDeArhiviranje.Location = new System.Drawing.Point(1, -2);
            this.groupBoxDeArhiviranje.Name = "groupBoxDeArhiviranje";
            this.groupBoxDeArhiviranje.Size = new System.Drawing.Size(590, 43);
            this.groupBoxDeArhiviranje.TabIndex = 2;
            this.groupBoxDeArhiviranje.TabStop = false;
            this.groupBoxDeArhiviranje.Text = "Отпакување";
            // 
            // lblWait
            // 
            this.lblWait.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWait.ForeColor = System.Drawing.Color.Red;
            this.lblWait.Location = new System.Drawing.Point(1, 44);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(432, 21);
            this.lblWait.TabIndex = 5;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlGodina
            // 
            this.pnlGodina.Controls.Add(this.btnIzlez);
            this.pnlGodina.Controls.Add(this.btnSave);
            this.pnlGodina.Location = new System.Drawing.Point(440, 42);
            this.pnlGodina.Name = "pnlGodina";
            this.pnlGodina.Size = new System.Drawing.Size(151, 29);
            this.pnlGodina.TabIndex = 7;
            this.pnlGodina.Tag = "";
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(76, 2);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 4;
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
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Отпакувај";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSave_KeyPress);
            // 
            // frmDeArhiviranje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 69);
            this.Controls.Add(this.pnlGodina);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.groupBoxDeArhiviranje);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 103);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 103);
            this.Name = "frmDeArhiviranje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отпакување на деловната година";
            this.groupBoxDeArhiviranje.ResumeLayout(false);
            this.groupBoxDeArhiviranje.PerformLayout();
            this.pnlGodina.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
