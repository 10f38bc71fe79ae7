/*
 * Wizard step 2 for synchronizing: it wraps a FindSqlServers control in which the user chooses a
 * server and a database. The SQLServer and SQLDatabaseName properties read those values straight
 * from the control. Clicking the control or validating it fires the next-step event with both
 * flags true. The values themselves are not checked before the next step is allowed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElriLia
{
    public class usSelectSQLSynDB : ucBase
    {
        /// <summary>
        /// Holds the server and database choice, both empty at design time.
        /// </summary>
        private ElriLia.FindSqlServers.FindSqlServers findSqlServers1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public usSelectSQLSynDB()
        {
            InitializeComponent();
            this.m_CurentStep = 2;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            // Handlers are attached after InitializeComponent, because findSqlServers1 is null
            // until it has run.
            findSqlServers1.Click += new System.EventHandler(this.findSqlServers1_Click);
            findSqlServers1.Validating += new System.ComponentModel.CancelEventHandler(this.findSqlServers1_Validating);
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
            this.findSqlServers1 = new ElriLia.FindSqlServers.FindSqlServers();
            this.lblTitelHost.SuspendLayout();
            this.pnlMesage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitel.Location = new System.Drawing.Point(8, 16);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(288, 23);
            this.lblTitel.Text = "Select database to synchronize";
            // 
            // lblTitelHost
            // 
            this.lblTitelHost.Name = "lblTitelHost";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            // 
            // pnlMesage
            // 
            this.pnlMesage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMesage.Location = new System.Drawing.Point(112, 200);
            this.pnlMesage.Name = "pnlMesage";
            this.pnlMesage.Size = new System.Drawing.Size(380, 288);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Brown;
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(280, 232);
            // 
            // findSqlServers1
            // 
            this.findSqlServers1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.findSqlServers1.DataBase = "";
            this.findSqlServers1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.findSqlServers1.Location = new System.Drawing.Point(120, 96);
            this.findSqlServers1.Name = "findSqlServers1";
            this.findSqlServers1.Size = new System.Drawing.Size(280, 87);
            this.findSqlServers1.SqlServer = "";
            this.findSqlServers1.TabIndex = 5;
            // 
            // usSelectSQLSynDB
            // 
            this.Controls.Add(this.findSqlServers1);
            this.Name = "usSelectSQLSynDB";
            this.Controls.SetChildIndex(this.findSqlServers1, 0);
            this.Controls.SetChildIndex(this.lblTitelHost, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pnlMesage, 0);
            this.lblTitelHost.ResumeLayout(false);
            this.pnlMesage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public string SQLServer
        {
            get
            {
                return findSqlServers1.SqlServer;
            }
        }

        public string SQLDatabaseName
        {
            get 
            {
                return findSqlServers1.DataBase;
            }
        }

        /// <summary>
        /// Convenience form of the base call that always reports this page's step with both flags
        /// true.
        /// </summary>
        public void FireOnEnableNextStep()
        {
            base.FireOnEnableNextStep(m_CurentStep, true,true);
        }

        private void findSqlServers1_Click(object sender, System.EventArgs e)
        {
            FireOnEnableNextStep();
        }

        private void findSqlServers1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FireOnEnableNextStep();
        }
    }
}
