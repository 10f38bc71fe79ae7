/*
 * Shows the progress of creating a new database as wizard step 3. It has one status row for
 * preparing the SQL script (task 1) and one for executing it (task 2). The progress hooks
 * inherited from ucBase are overridden to map a task ID to its row, and any other ID is ignored.
 * ResetTasks is the exception: it clears both rows whatever ID it receives. The SetMeg and
 * SetErrMsg overrides add nothing to the base behaviour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElriLia
{
    public class ucCreateNewDB : ucBase
    {
        /// <summary>
        /// Status rows for task 1 and task 2. Both start with TaskStatus -1 and 100 steps, as set
        /// in InitializeComponent.
        /// </summary>
        private ucStatusTask ucTaskPrepere;
        private ucStatusTask ucTaskExeSql;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ucCreateNewDB()
        {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Step number this page reports when it fires the next-step event.
            this.m_CurentStep = 3;

            this.Load += new System.EventHandler(this.ucCreateNewDB_Load);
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
            this.ucTaskPrepere = new ElriLia.ucStatusTask();
            this.ucTaskExeSql = new ElriLia.ucStatusTask();
            this.lblTitelHost.SuspendLayout();
            this.pnlMesage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitel.ForeColor = System.Drawing.Color.Black;
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(264, 23);
            this.lblTitel.Text = "Creating a new database";
            // 
            // lblTitelHost
            // 
            this.lblTitelHost.Name = "lblTitelHost";
            this.lblTitelHost.Size = new System.Drawing.Size(356, 56);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(104, 296);
            // 
            // pnlMesage
            // 
            this.pnlMesage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMesage.Location = new System.Drawing.Point(112, 192);
            this.pnlMesage.Name = "pnlMesage";
            this.pnlMesage.Size = new System.Drawing.Size(336, 96);
            // 
            // lblMsg
            // 
            this.lblMsg.Name = "lblMsg";
            // 
            // ucTaskPrepere
            // 
            this.ucTaskPrepere.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTaskPrepere.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.ucTaskPrepere.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTaskPrepere.Location = new System.Drawing.Point(128, 64);
            this.ucTaskPrepere.Name = "ucTaskPrepere";
            this.ucTaskPrepere.Size = new System.Drawing.Size(318, 56);
            this.ucTaskPrepere.TabIndex = 5;
            this.ucTaskPrepere.TaskName = "Preparing SQL script for creating new database";
            this.ucTaskPrepere.TaskStatus = -1;
            this.ucTaskPrepere.TaskSteps = 100;
            // 
            // ucTaskExeSql
            // 
            this.ucTaskExeSql.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTaskExeSql.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.ucTaskExeSql.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTaskExeSql.Location = new System.Drawing.Point(128, 128);
            this.ucTaskExeSql.Name = "ucTaskExeSql";
            this.ucTaskExeSql.Size = new System.Drawing.Size(318, 56);
            this.ucTaskExeSql.TabIndex = 4;
            this.ucTaskExeSql.TaskName = "Execute SQL Script";
            this.ucTaskExeSql.TaskStatus = -1;
            this.ucTaskExeSql.TaskSteps = 100;
            // 
            // ucCreateNewDB
            // 
            this.Controls.Add(this.ucTaskExeSql);
            this.Controls.Add(this.ucTaskPrepere);
            this.Name = "ucCreateNewDB";
            this.Size = new System.Drawing.Size(454, 296);
            this.Controls.SetChildIndex(this.pnlMesage, 0);
            this.Controls.SetChildIndex(this.ucTaskPrepere, 0);
            this.Controls.SetChildIndex(this.ucTaskExeSql, 0);
            this.Controls.SetChildIndex(this.lblTitelHost, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.lblTitelHost.ResumeLayout(false);
            this.pnlMesage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void ucCreateNewDB_Load(object sender, EventArgs e)
        {
            // On load, fires the next-step event for step 3 with both flags false, so the wizard
            // cannot move on from this page when it appears.
            FireOnEnableNextStep(m_CurentStep,false,false);
        }


        /// <summary>
        /// Marks a task row as started by setting TaskStatus to 0. An unknown task ID leaves ucT
        /// null, and nothing changes.
        /// </summary>
        protected override void StartTask(int taskID)
        {
             
            ucStatusTask ucT = null;

            switch (taskID) 
            { 
                case 1 :
                    ucT = this.ucTaskPrepere;
                    break;
                case 2: //Execute sql
                    ucT = this.ucTaskExeSql;
                    break;
            
            }

            if (ucT != null)
            {
                ucT.TaskStatus = 0;
            
                // Refresh repaints the row and the page at once instead of waiting for the message
                // loop, so the new status shows even while work keeps the thread busy.
                ucT.Refresh();
                this.Refresh();
            }
        }
        
        /// <summary>
        /// Marks a task row as finished by setting TaskStatus to 1 and repainting. Unknown IDs are
        /// ignored.
        /// </summary>
        protected override void DoneTask(int taskID)
        {
            ucStatusTask ucT = null;

            switch (taskID) 
            { 
                case 1 :
                    ucT = this.ucTaskPrepere;
                    break;
                case 2: //Execute sql
                    ucT = this.ucTaskExeSql;
                    break;
            }

            if (ucT != null)
            {
                ucT.TaskStatus = 1;
               
                ucT.Refresh();
                this.Refresh();
            }
        }
        
        /// <summary>
        /// Sets how many steps a task's progress counts. For example, after SetNrSteps(2, 40),
        /// forty UpdateStep(2) calls run through the execute row. No repaint is forced here.
        /// </summary>
        protected override void SetNrSteps(int taskID, int nrSteps)
        {
            ucStatusTask ucT = null;

            switch (taskID) 
            { 
                case 1 :
                    ucT = this.ucTaskPrepere;
                    break;
                case 2:
                    ucT = this.ucTaskExeSql;
                    break;
                default:
                    break;
            }

            if (ucT != null)
            {
                ucT.TaskSteps = nrSteps;
            }
        }
        
        
        
        /// <summary>
        /// Advances the matching row by one step through UpdateTaskStep. Unknown IDs do nothing.
        /// </summary>
        protected override void UpdateStep(int taskID)
        {
            ucStatusTask ucT = null;

            switch (taskID) 
            { 
                case 1 :
                    ucT = this.ucTaskPrepere;
                    break;
                case 2:
                    ucT = this.ucTaskExeSql;
                    break;
                default:
                    break;
            }

            if (ucT != null)
            {
                ucT.UpdateTaskStep();
            }
        }
        
        /// <summary>
        /// Puts both rows back to -1, the same status they have at design time, and ignores taskID.
        /// </summary>
        protected override void ResetTasks(int taskID)
        {
            this.ucTaskPrepere.TaskStatus = -1;
            this.ucTaskExeSql.TaskStatus = -1;
            this.Refresh();
        }
        
        protected override void SetMeg(int taskID, string msg)
        {
            base.SetMeg (taskID, msg);
        }
        
        protected override void SetErrMsg(int taskID, string msg)
        {
            base.SetErrMsg (taskID, msg);
        }
    }
}
