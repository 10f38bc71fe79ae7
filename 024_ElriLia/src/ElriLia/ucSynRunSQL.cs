/*
 * A step page derived from ucBase with its step number set to 4. It shows progress for two tasks,
 * a backup and a SQL script run, each on its own ucStatusTask panel. The overrides StartTask,
 * SetNrSteps, UpdateStep and DoneTask each take a task ID: ID 1 maps to the backup panel, ID 2 to
 * the script panel, and any other ID updates no panel. On load the page reports next as disabled
 * and back as enabled. Only DoneTask called with ID 5 re-enables next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using EvtaDor.DBSyn.Engine;

namespace ElriLia
{
  public class ucSynRunSQL : ucBase 
	{   
    /// <summary>
    /// Matched in every override's switch; other IDs leave statusControl null and skip the panel
    /// update.
    /// </summary>
    private const int TaskBackUpID = 1;
    private const int TaskRunSqlID = 2;

    private ucStatusTask taskBackUP;
    private ucStatusTask taskRunSQL;
    private System.ComponentModel.IContainer components = null;

    public ucSynRunSQL()
    {
      InitializeComponent();
      // Inherited field; it is sent as the step number with every enable event this page raises.
      m_CurentStep = 4;
      this.Load += new System.EventHandler(this.ucSynRunSQL_Load);

      this.Dock = DockStyle.Fill;
    }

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

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.taskBackUP = new ElriLia.ucStatusTask();
      this.taskRunSQL = new ElriLia.ucStatusTask();
      this.lblTitelHost.SuspendLayout();
      this.pnlMesage.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTitel
      // 
      this.lblTitel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTitel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblTitel.Name = "lblTitel";
      this.lblTitel.Size = new System.Drawing.Size(312, 23);
      this.lblTitel.Text = "Runing SQL script";
      // 
      // lblTitelHost
      // 
      this.lblTitelHost.Name = "lblTitelHost";
      this.lblTitelHost.Size = new System.Drawing.Size(454, 56);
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
      this.pnlMesage.Location = new System.Drawing.Point(112, 224);
      this.pnlMesage.Name = "pnlMesage";
      this.pnlMesage.Size = new System.Drawing.Size(344, 272);
      // 
      // lblMsg
      // 
      this.lblMsg.Name = "lblMsg";
      this.lblMsg.Size = new System.Drawing.Size(328, 216);
      // 
      // taskBackUP
      // 
      this.taskBackUP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.taskBackUP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
      this.taskBackUP.Location = new System.Drawing.Point(112, 64);
      this.taskBackUP.Name = "taskBackUP";
      this.taskBackUP.Size = new System.Drawing.Size(344, 50);
      this.taskBackUP.TabIndex = 5;
      this.taskBackUP.TaskName = "Creating  backup form current database.";
      this.taskBackUP.TaskStatus = -1;
      this.taskBackUP.TaskSteps = 100;
      // 
      // taskRunSQL
      // 
      this.taskRunSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.taskRunSQL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
      this.taskRunSQL.Location = new System.Drawing.Point(112, 128);
      this.taskRunSQL.Name = "taskRunSQL";
      this.taskRunSQL.Size = new System.Drawing.Size(344, 50);
      this.taskRunSQL.TabIndex = 6;
      this.taskRunSQL.TaskName = "Running SQL script.";
      this.taskRunSQL.TaskStatus = -1;
      this.taskRunSQL.TaskSteps = 100;
      // 
      // ucSynRunSQL
      // 
      this.Controls.Add(this.taskRunSQL);
      this.Controls.Add(this.taskBackUP);
      this.Name = "ucSynRunSQL";
      this.Size = new System.Drawing.Size(464, 500);
      this.Controls.SetChildIndex(this.taskBackUP, 0);
      this.Controls.SetChildIndex(this.taskRunSQL, 0);
      this.Controls.SetChildIndex(this.lblTitelHost, 0);
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.pnlMesage, 0);
      this.lblTitelHost.ResumeLayout(false);
      this.pnlMesage.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void ucSynRunSQL_Load(object sender, System.EventArgs e)
    {
      // Holds the user on this page until DoneTask reports ID 5.
      FireOnEnableNextStep(m_CurentStep, false, true);      
    }

    protected override void StartTask(int taskID)
    {
      ucStatusTask statusControl = null;
      switch (taskID)
      {
        case TaskBackUpID:
          statusControl = taskBackUP;
          break;
        case TaskRunSqlID:
          statusControl = taskRunSQL;
          break;
      } // switch (taskID)

      if (statusControl != null)
      {
        // Moves the panel off its designer value of -1; DoneTask later sets it to 1.
        statusControl.TaskStatus = 0;
        statusControl.Refresh();
        // Refresh repaints at once rather than waiting for the message loop, so the change appears
        // while work is still under way.
        this.Refresh();
      }
    } // void StartTask(int taskID)

    protected override void SetNrSteps(int taskID, int nrSteps)
    {
      ucStatusTask statusControl = null;

      switch (taskID)
      {
        case TaskBackUpID:
          statusControl = taskBackUP;
          break;
        case TaskRunSqlID:
          statusControl = taskRunSQL;
          break;
      } // switch (taskID)

      if (statusControl != null)
      {
        // Replaces the designer default of 100 steps for that panel.
        statusControl.TaskSteps = nrSteps;
        statusControl.Refresh();
      }
    } // void SetNrSteps(int taskID, int nrSteps)

    protected override void UpdateStep(int taskID)
    {
      ucStatusTask statusControl = null;
      switch (taskID)
      {
        case TaskBackUpID:
          statusControl = taskBackUP;
          break;
        case TaskRunSqlID:
          statusControl = taskRunSQL;
          break;
      } // switch (taskID)

      if (statusControl != null)
      {
        // Advances the panel one step per call, out of the total set by SetNrSteps.
        statusControl.UpdateTaskStep();
        statusControl.Refresh();
      }
    } // void UpdateStep(int taskID)

    protected override void DoneTask(int taskID)
    {
      ucStatusTask statusControl = null;

      switch (taskID)
      {
        case TaskBackUpID:
          statusControl = taskBackUP;
          break;
        case TaskRunSqlID:
          statusControl = taskRunSQL;
          break;
      } // switch (taskID)

      if (statusControl != null)
      {
        statusControl.TaskStatus = 1;
        statusControl.Refresh();
        this.Refresh();
      }

      // 5 matches neither panel ID, so this call changes no panel and only unlocks the next
      // button.
      if (taskID == 5)
      {
        FireOnEnableNextStep(m_CurentStep, true, true);
      }
      
    } // void DoneTask(int taskID)


	} // class ucSynRunSQL
} // namespace ElriLia
