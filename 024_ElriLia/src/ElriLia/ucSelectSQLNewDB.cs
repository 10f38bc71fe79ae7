/*
 * Wizard step 2 for a new database: the user picks a SQL Server in a combo box and types a
 * database name. The page allows the next step only when both choices are valid. Server validity
 * comes from a selected combo item, and name validity from non-blank text. Every change sends the
 * combined flag again through FireOnEnableNextStep. FindSQLServers refills the server list on a
 * background thread and then updates the combo box on the UI thread. The two properties return the
 * trimmed choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElriLia.FindSqlServers;

namespace ElriLia
{
    public class ucSelectSQLNewDB : ucBase
    {
        private System.Windows.Forms.ComboBox cmbSqlServers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDBName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Starts false, so a server must be selected from the list before the next step is
        /// allowed. The name starts valid because the text box has a default name.
        /// </summary>
        bool m_ValidSerevr;
        bool m_ValidName = true;

        public ucSelectSQLNewDB()
        {
            InitializeComponent();
            this.m_CurentStep = 2;

            this.Load += new System.EventHandler(this.ucSelectSQLNewDB_Load);
            this.Dock = System.Windows.Forms.DockStyle.Fill;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.cmbSqlServers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.lblTitelHost.SuspendLayout();
            this.pnlMesage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitel.ForeColor = System.Drawing.Color.Black;
            this.lblTitel.Location = new System.Drawing.Point(8, 16);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(376, 23);
            this.lblTitel.Text = "Please select SQL Server and database";
            // 
            // lblTitelHost
            // 
            this.lblTitelHost.Name = "lblTitelHost";
            this.lblTitelHost.Size = new System.Drawing.Size(406, 56);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(104, 500);
            // 
            // pnlMesage
            // 
            this.pnlMesage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMesage.Location = new System.Drawing.Point(112, 192);
            this.pnlMesage.Name = "pnlMesage";
            this.pnlMesage.Size = new System.Drawing.Size(384, 300);
            // 
            // lblMsg
            // 
            this.lblMsg.Name = "lblMsg";
            // 
            // cmbSqlServers
            // 
            this.cmbSqlServers.Items.AddRange(new object[] {
            "(local)"});
            this.cmbSqlServers.Location = new System.Drawing.Point(136, 104);
            this.cmbSqlServers.Name = "cmbSqlServers";
            this.cmbSqlServers.Size = new System.Drawing.Size(248, 21);
            this.cmbSqlServers.TabIndex = 4;
            this.cmbSqlServers.SelectedIndexChanged += new System.EventHandler(this.cmbSqlServers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(136, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "SQL Server:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(136, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "Database name:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDBName
            // 
            this.txtDBName.Location = new System.Drawing.Point(136, 160);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(248, 21);
            this.txtDBName.TabIndex = 7;
            this.txtDBName.Text = "EvtaDordbArchive";
            this.txtDBName.Validated += new System.EventHandler(this.txtDBName_TextChanged);
            this.txtDBName.TextChanged += new System.EventHandler(this.txtDBName_TextChanged);
            // 
            // ucSelectSQLNewDB
            // 
            this.Controls.Add(this.txtDBName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSqlServers);
            this.Name = "ucSelectSQLNewDB";
            this.Size = new System.Drawing.Size(504, 500);
            this.Controls.SetChildIndex(this.pnlMesage, 0);
            this.Controls.SetChildIndex(this.cmbSqlServers, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtDBName, 0);
            this.Controls.SetChildIndex(this.lblTitelHost, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.lblTitelHost.ResumeLayout(false);
            this.pnlMesage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region properties

        public string SQLServerName
        {
            // Returns the combo text, which may be typed rather than selected. Typing alone never
            // sets m_ValidSerevr, because only a selection does.
            get { return this.cmbSqlServers.Text.Trim() ; }
        }

        public string SQlDatabaseName
        {
            get {return this.txtDBName.Text.Trim(); }
        }

        #endregion

        #region public mothod
        /// <summary>
        /// Calls FindSQLServersInvoke through the delegate's BeginInvoke, so the server search runs
        /// on a thread-pool thread and this method returns at once.
        /// </summary>
        public void FindSQLServers()
        {
            System.Windows.Forms.MethodInvoker delDone;

            delDone = new System.Windows.Forms.MethodInvoker(FindSQLServersInvoke);
            delDone.BeginInvoke(null, null);
        }
        #endregion

        #region privite methods
        private void FindSQLServersInvoke()
        {
            try
            {
                // The lookup runs off the UI thread. Its result is passed to the UI thread through
                // Invoke, because only that thread may change the combo box.
                string[] arrSrv = Pixel.Controls.SqlLocator.GetServers();
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate
                {
                    // Clearing the items also clears any selection, so the server is marked
                    // invalid until the user picks one again.
                    this.m_ValidSerevr = false;
                    cmbSqlServers.Items.Clear();
                    if (arrSrv != null)
                    {
                        foreach (string strS in arrSrv)
                        {
                            cmbSqlServers.Items.Add(strS);
                        }
                    }
                    // "(local)" is always added last, so the list is never empty, even when the
                    // lookup returns null.
                    cmbSqlServers.Items.Add("(local)");

                    this.FireOnEnableNextStep(m_CurentStep, (m_ValidName && m_ValidSerevr),true);
                }));
            }
            catch (Exception ex)
            {
                // Any failure, including one in the Invoke callback, is only shown as the
                // exception text; the list keeps its previous items.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region event handle

        private void ucSelectSQLNewDB_Load(object sender, EventArgs e)
        {
           this.FireOnEnableNextStep(m_CurentStep, (m_ValidName && m_ValidSerevr),true);
        }

        /// <summary>
        /// A server counts as valid only while a list item is selected (index 0 or higher). An
        /// index of -1 means no selection.
        /// </summary>
        private void cmbSqlServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbSqlServers.SelectedIndex >= 0)
            {
                this.m_ValidSerevr = true;
            }
            else
            {
                this.m_ValidSerevr = false;
            }
            this.FireOnEnableNextStep(m_CurentStep, (m_ValidName && m_ValidSerevr),true);
        }

        /// <summary>
        /// Handles both TextChanged and Validated. A name made only of spaces trims to empty and
        /// counts as invalid.
        /// </summary>
        private void txtDBName_TextChanged(object sender, EventArgs e)
        {
            if (this.txtDBName.Text.Trim() != String.Empty)
            {
                this.m_ValidName = true;
            }
            else
            {
                this.m_ValidName = false;
            }
            this.FireOnEnableNextStep(m_CurentStep, (m_ValidName && m_ValidSerevr),true);
        }

        #endregion
    }
}
