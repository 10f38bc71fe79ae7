/*
 * Shows the consistency-check step of the wizard as five task rows driven by engine callbacks.
 * Task IDs 1 to 5 map to the tables, primary keys, foreign keys, indexes and script-preparation
 * rows. Each overridden handler looks up the row for its ID and updates it, and IDs outside 1 to 5
 * are ignored. On load the step lets the host go back but not forward; finishing task 5 reverses
 * that and shows the link that raises OnViewSqlScript.
 */
using System;
using System.Windows.Forms;

using EvtaDor.DBSyn.Engine;

namespace ElriLia
{
	public class ucSynDB : ucBase
	{
		private ucStatusTask taskChkTbl;
		private ucStatusTask taskCheckPK;
		private ucStatusTask taskCheckFK;
		private ucStatusTask taskCheckIX;
		private ucStatusTask taskPrepare;

		private System.Windows.Forms.LinkLabel lblViewSql;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Raised when the View SQL Script link is clicked.
		/// </summary>
		public event System.EventHandler OnViewSqlScript;

		public ucSynDB()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Step number reported through FireOnEnableNextStep.
			m_CurentStep = 3;
			this.Dock = DockStyle.Fill;

			this.Load += new EventHandler(ucSynDB_Load);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.taskChkTbl = new ucStatusTask();
            this.taskCheckPK = new ucStatusTask();
            this.taskCheckFK = new ucStatusTask();
            this.taskCheckIX = new ucStatusTask();
            this.taskPrepare = new ucStatusTask();
            this.lblViewSql = new System.Windows.Forms.LinkLabel();
            this.lblTitelHost.SuspendLayout();
            this.pnlMesage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(312, 23);
            this.lblTitel.Text = "Checking consistency ";
            // 
            // lblTitelHost
            // 
            this.lblTitelHost.Name = "lblTitelHost";
            this.lblTitelHost.Size = new System.Drawing.Size(440, 56);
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
            this.pnlMesage.Location = new System.Drawing.Point(112, 352);
            this.pnlMesage.Name = "pnlMesage";
            this.pnlMesage.Size = new System.Drawing.Size(424, 136);
            // 
            // lblMsg
            // 
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(320, 88);
            // 
            // taskChkTbl
            // 
            this.taskChkTbl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.taskChkTbl.Location = new System.Drawing.Point(112, 64);
            this.taskChkTbl.Name = "taskChkTbl";
            this.taskChkTbl.Size = new System.Drawing.Size(336, 50);
            this.taskChkTbl.TabIndex = 5;
            this.taskChkTbl.TaskName = "Checking tables structure.";
            this.taskChkTbl.TaskStatus = -1;
            this.taskChkTbl.TaskSteps = 100;
            // 
            // taskCheckPK
            // 
            this.taskCheckPK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.taskCheckPK.Location = new System.Drawing.Point(112, 120);
            this.taskCheckPK.Name = "taskCheckPK";
            this.taskCheckPK.Size = new System.Drawing.Size(336, 50);
            this.taskCheckPK.TabIndex = 6;
            this.taskCheckPK.TaskName = "Checking  primary keys.";
            this.taskCheckPK.TaskStatus = -1;
            this.taskCheckPK.TaskSteps = 100;
            // 
            // taskCheckFK
            // 
            this.taskCheckFK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.taskCheckFK.Location = new System.Drawing.Point(112, 176);
            this.taskCheckFK.Name = "taskCheckFK";
            this.taskCheckFK.Size = new System.Drawing.Size(336, 50);
            this.taskCheckFK.TabIndex = 7;
            this.taskCheckFK.TaskName = "Checking foreign keys.";
            this.taskCheckFK.TaskStatus = -1;
            this.taskCheckFK.TaskSteps = 100;
            // 
            // taskCheckIX
            // 
            this.taskCheckIX.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.taskCheckIX.Location = new System.Drawing.Point(112, 232);
            this.taskCheckIX.Name = "taskCheckIX";
            this.taskCheckIX.Size = new System.Drawing.Size(336, 50);
            this.taskCheckIX.TabIndex = 8;
            this.taskCheckIX.TaskName = "Checking indexsers.";
            this.taskCheckIX.TaskStatus = -1;
            this.taskCheckIX.TaskSteps = 100;
            // 
            // taskPrepare
            // 
            this.taskPrepare.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.taskPrepare.Location = new System.Drawing.Point(112, 288);
            this.taskPrepare.Name = "taskPrepare";
            this.taskPrepare.Size = new System.Drawing.Size(336, 50);
            this.taskPrepare.TabIndex = 9;
            this.taskPrepare.TaskName = "Prepare SQL Script";
            this.taskPrepare.TaskStatus = -1;
            this.taskPrepare.TaskSteps = 100;
            // 
            // lblViewSql
            // 
            this.lblViewSql.Location = new System.Drawing.Point(152, 312);
            this.lblViewSql.Name = "lblViewSql";
            this.lblViewSql.TabIndex = 10;
            this.lblViewSql.TabStop = true;
            this.lblViewSql.Text = "View SQL Script";
            this.lblViewSql.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblViewSql.Visible = false;
            this.lblViewSql.Click += new System.EventHandler(this.lblViewSql_Click);
            // 
            // ucSynDB
            // 
            this.Controls.Add(this.lblViewSql);
            this.Controls.Add(this.taskPrepare);
            this.Controls.Add(this.taskCheckIX);
            this.Controls.Add(this.taskCheckFK);
            this.Controls.Add(this.taskCheckPK);
            this.Controls.Add(this.taskChkTbl);
            this.Name = "ucSynDB";
            this.Size = new System.Drawing.Size(450, 494);
            this.Controls.SetChildIndex(this.taskChkTbl, 0);
            this.Controls.SetChildIndex(this.taskCheckPK, 0);
            this.Controls.SetChildIndex(this.taskCheckFK, 0);
            this.Controls.SetChildIndex(this.taskCheckIX, 0);
            this.Controls.SetChildIndex(this.taskPrepare, 0);
            this.Controls.SetChildIndex(this.lblViewSql, 0);
            this.Controls.SetChildIndex(this.lblTitelHost, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pnlMesage, 0);
            this.lblTitelHost.ResumeLayout(false);
            this.pnlMesage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		#region StatusTask Event handlers

		protected override void StartTask(int taskID)
		{
			ucStatusTask w_taskObject = null;

			switch( taskID)
			{
				case 1:
						w_taskObject = taskChkTbl; 
						break; 
				case 2:
						w_taskObject = taskCheckPK; 
						break; 
				case 3:
						w_taskObject = taskCheckFK; 
						break; 
				case 4:
						w_taskObject = taskCheckIX; 
						break; 
				case 5:
						w_taskObject = taskPrepare; 
						break; 
			}
   
			if( w_taskObject != null )
			{
				// Status 0 makes the row show its progress bar.
				w_taskObject.TaskStatus = 0;
				w_taskObject.Refresh();
				this.Refresh();
			}
			
			// Starting preparation again hides the link until task 5 finishes.
			if( taskID == 5)
				lblViewSql.Visible = false;


		}

		protected override void SetNrSteps(int taskID, int nrSteps)
		{
			ucStatusTask w_taskObject = null;

			switch( taskID)
			{
				case 1:
						w_taskObject = taskChkTbl;
						break;
				case 2:
						w_taskObject = taskCheckPK; 
						break; 
				case 3:
						w_taskObject = taskCheckFK; 
						break; 
				case 4:
						w_taskObject = taskCheckIX; 
						break; 
				case 5:
						w_taskObject = taskPrepare; 
						break; 
			}
   
			if( w_taskObject != null )
			{
				// Setting TaskSteps also resets the row's bar to empty.
				w_taskObject.TaskSteps = nrSteps;
				w_taskObject.Refresh();
			}

		}

		protected override void UpdateStep(int taskID)
		{
			ucStatusTask w_taskObject = null;

			switch( taskID)
			{
				case 1:
						w_taskObject = taskChkTbl;
						break;
				case 2:
					w_taskObject = taskCheckPK; 
					break; 
				case 3:
					w_taskObject = taskCheckFK; 
					break; 
				case 4:
					w_taskObject = taskCheckIX; 
					break; 
				case 5:
					w_taskObject = taskPrepare; 
					break; 
			}
   
			if( w_taskObject != null )
			{
				// UpdateTaskStep advances the bar by one and goes through Invoke when the row has
				// a handle and is visible.
				w_taskObject.UpdateTaskStep();
				w_taskObject.Refresh();
			}

		}

		protected override void DoneTask(int taskID)
		{
			ucStatusTask w_taskObject = null;

			switch( taskID)
			{
				case 1:
						w_taskObject = taskChkTbl; 
						break; 
				case 2:
						w_taskObject = taskCheckPK; 
						break; 
				case 3:
						w_taskObject = taskCheckFK; 
						break; 
				case 4:
						w_taskObject = taskCheckIX; 
						break; 
				case 5:
						w_taskObject = taskPrepare; 
						break; 
			}
   
			if( w_taskObject != null )
			{
				w_taskObject.TaskStatus = 1;
				w_taskObject.Refresh();
				this.Refresh();
			}
			
			if( taskID == 5)
			{
				// Enables next and disables back once task 5 is done.
				FireOnEnableNextStep(base.m_CurentStep,true,false);
				lblViewSql.Visible = true;
			}
		}

		private void ucSynDB_Load(object sender, System.EventArgs e)
		{
			// Back is enabled and next is disabled until DoneTask(5).
			FireOnEnableNextStep(base.m_CurentStep,false,true);
		}

		private void lblViewSql_Click(object sender, System.EventArgs e)
		{
			if( OnViewSqlScript != null)
				OnViewSqlScript(this,EventArgs.Empty);
		}
		#endregion

		protected override void ResetTasks(int taskID)
		{
			// Every row returns to status -1, which hides its bar, and the link stays hidden until
			// task 5 finishes again.
			taskChkTbl.TaskStatus = -1;
			taskCheckPK.TaskStatus = -1;
			taskCheckFK.TaskStatus = -1;
			taskCheckIX.TaskStatus = -1;
			taskPrepare.TaskStatus = -1;
			lblViewSql.Visible = false;
		}
	}
}
