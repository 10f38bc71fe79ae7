/*
 * Displays one task row: an icon for its state, a caption and a progress bar that advances one
 * unit per step. The owner sets TaskSteps to the expected count, switches TaskStatus as the task
 * starts and ends, and calls UpdateTaskStep for each finished step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElriLia
{
	public class ucStatusTask : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label lblTaskName;
		private Pixel.Controls.ColorProgressBar progresTask;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private int m_TaskStatus;

		public ucStatusTask()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			pictureBox1.Image = imageList1.Images[0];
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStatusTask));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.progresTask = new Pixel.Controls.ColorProgressBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTaskName
            // 
            this.lblTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaskName.Location = new System.Drawing.Point(35, 8);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(301, 22);
            this.lblTaskName.TabIndex = 1;
            this.lblTaskName.Text = "label1";
            // 
            // progresTask
            // 
            this.progresTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progresTask.BarColor = System.Drawing.Color.LightSteelBlue;
            this.progresTask.BorderColor = System.Drawing.Color.Black;
            this.progresTask.FillStyle = Pixel.Controls.FillStyles.Gradient;
            this.progresTask.Location = new System.Drawing.Point(40, 35);
            this.progresTask.Maximum = 100;
            this.progresTask.Minimum = 0;
            this.progresTask.Name = "progresTask";
            this.progresTask.Size = new System.Drawing.Size(296, 12);
            this.progresTask.Step = 10;
            this.progresTask.TabIndex = 2;
            this.progresTask.Value = 0;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ucStatusTask
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.Controls.Add(this.progresTask);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ucStatusTask";
            this.Size = new System.Drawing.Size(344, 50);
            this.ResumeLayout(false);

		}
		#endregion

		#region Public Properties

		public string TaskName
		{
			get { return lblTaskName.Text; }
			set { lblTaskName.Text = value;}
		}

		public int TaskStatus
		{
			get { return m_TaskStatus;}
			set 
			{
				// 0 shows image 1 with the bar, and 1 shows image 2 without it. Any other value,
				// such as ucSynDB's -1, shows image 0, hides the bar and is stored as given.
				if( value == 0)
				{
					pictureBox1.Image = imageList1.Images[1];
					m_TaskStatus = 0;
					progresTask.Visible = true;
				}else if( value == 1)
				{
					pictureBox1.Image = imageList1.Images[2];
					m_TaskStatus = 1;
					progresTask.Visible = false;
				}else
				{
					pictureBox1.Image = imageList1.Images[0];
					m_TaskStatus = value;
					progresTask.Visible = false;
				}
			}
		}

		public int TaskSteps
		{
			get { return progresTask.Maximum;}
			set 
			{
				// Restarts the bar empty for the new count.
				progresTask.Value = progresTask.Minimum;
				progresTask.Maximum = value;					
			}
		}

		public void UpdateTaskStep()
		{
			// When a handle exists and the control is visible, the update goes through Invoke to
			// the thread that owns the handle; otherwise it runs directly.
			if( this.Handle != (IntPtr)0 && this.Visible == true)
				this.Invoke(new MethodInvoker(UpdateTaskEx));
			else
				UpdateTaskEx();
		}
		#endregion

		private void UpdateTaskEx()
		{
			// Clamped at Maximum: with Maximum 100 and Value 100, a further step leaves Value at
			// 100.
			progresTask.Value = Math.Min(progresTask.Value + 1,progresTask.Maximum);
			this.Refresh();
		}


	}
}
