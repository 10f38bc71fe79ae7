/*
 * Provides the shared layout and status reporting for wizard step controls: a gradient-painted
 * title band, a left picture strip and a message panel that shows either info or error text. Its
 * CTaskHandlers instance routes each engine task callback to a protected virtual method, so a
 * derived step overrides only the callbacks it needs. The message callbacks here update the panel
 * and repaint. Derived controls set m_CurentStep and call FireOnEnableNextStep to tell the host
 * which navigation buttons to enable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using EvtaDor.DBSyn.Engine;

namespace ElriLia
{
	public class ucBase : Pixel.Controls.CControlBase
	{
		protected System.Windows.Forms.Label lblTitel;
		protected System.Windows.Forms.Panel lblTitelHost;
		protected System.Windows.Forms.PictureBox pictureBox1;
	
		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.Container components = null;
		
		#region OnEnableNextStep
		/// <summary>
		/// Raised with the step number and whether the host should enable its next and back
		/// buttons.
		/// </summary>
		public delegate void ContinueEventHanler(int curentStep,bool enableNext,bool enableBack);
		public event ContinueEventHanler OnEnableNextStep;
		#endregion
		#region Private field Members

		/// <summary>
		/// Zero in the base; a derived step such as ucSynDB assigns its own number.
		/// </summary>
		protected int m_CurentStep;

		#endregion

		#region Protected field Members
		protected Panel pnlMesage;
		private PictureBox pictureBox2;
		private ImageList imageList1;
		protected  Label lblMsg;
		protected CTaskHandlers m_TaskHandlers;

		private Color color1, color2;


		#endregion

		#region Constructor
		public ucBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.BorderStyle = Pixel.Controls.EBorderStyle.W2K;

			m_CurentStep = 0;

			//
			// Controul task handel
			//

			m_TaskHandlers = new CTaskHandlers();

			m_TaskHandlers.DoneTask     = new StatusTaskHandler(DoneTask);
			m_TaskHandlers.ErrorMsg     = new StatusTaskMsgHandler(SetErrMsg);
			m_TaskHandlers.SetNrStepts  = new StatusTaskStepsHandler(SetNrSteps);
			m_TaskHandlers.StartTask    = new StatusTaskHandler(StartTask);
			m_TaskHandlers.TaskMsg      = new StatusTaskMsgHandler(SetMeg);
			m_TaskHandlers.UpdateStep   = new StatusTaskHandler(UpdateStep);
			m_TaskHandlers.ResetTasks   = new StatusTaskHandler(ResetTasks);
			// Keeps the message panel hidden until a task reports a message, because the empty
			// string takes the hide branch.
			SetInfoMsg(string.Empty);

			// Translucent gradient ends (alpha 75 and 15) used by lblTitelHost_Paint.
			color1 = Color.FromArgb(75, 50, 119, 145);
			color2 = Color.FromArgb(15, 110, 183, 196);
		}
		#endregion

		#region Clean up
		/// <summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucBase));
            this.lblTitel = new System.Windows.Forms.Label();
            this.lblTitelHost = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlMesage = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblTitelHost.SuspendLayout();
            this.pnlMesage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.Transparent;
            this.lblTitel.Location = new System.Drawing.Point(16, 16);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(80, 23);
            this.lblTitel.TabIndex = 1;
            this.lblTitel.Text = "Titel";
            // 
            // lblTitelHost
            // 
            this.lblTitelHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitelHost.Controls.Add(this.lblTitel);
            this.lblTitelHost.Location = new System.Drawing.Point(104, 0);
            this.lblTitelHost.Name = "lblTitelHost";
            this.lblTitelHost.Size = new System.Drawing.Size(304, 56);
            this.lblTitelHost.TabIndex = 2;
            this.lblTitelHost.Paint += new System.Windows.Forms.PaintEventHandler(this.lblTitelHost_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(104, 500);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pnlMesage
            // 
            this.pnlMesage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMesage.Controls.Add(this.lblMsg);
            this.pnlMesage.Controls.Add(this.pictureBox2);
            this.pnlMesage.Location = new System.Drawing.Point(112, 404);
            this.pnlMesage.Name = "pnlMesage";
            this.pnlMesage.Size = new System.Drawing.Size(300, 88);
            this.pnlMesage.TabIndex = 4;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.Location = new System.Drawing.Point(8, 40);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(280, 40);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "lblMessage";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(8, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ucBase
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.Controls.Add(this.pnlMesage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblTitelHost);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "ucBase";
            this.Size = new System.Drawing.Size(412, 500);
            this.lblTitelHost.ResumeLayout(false);
            this.pnlMesage.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Paint Event
		private void lblTitelHost_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The rectangle starts at the origin because the Graphics passed to this handler uses
			// lblTitelHost's own coordinates.
			Rectangle backgroundRectangle = new Rectangle(new Point(0,0) ,lblTitelHost.Size);            
            Brush brush = new LinearGradientBrush(backgroundRectangle, color1, color2, LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(brush, backgroundRectangle);
		}
		#endregion

		#region Methods
		public virtual void FireOnEnableNextStep(int curentStep, bool enableNext, bool enableBack)
		{
			// With no subscriber the call does nothing.
			if( OnEnableNextStep != null )
				OnEnableNextStep(curentStep,enableNext, enableBack);
		}
		#endregion

		#region Public Properties
		public int CurentStep
		{
			get { return m_CurentStep;}
		}

		public CTaskHandlers TaskHandlers
		{
			get{ return m_TaskHandlers;}
		}
		#endregion

		#region StatusTask Event handlers
		protected virtual void StartTask(int taskID)
		{
		}
		
		protected virtual void DoneTask(int taskID)
		{
		}

		protected virtual void SetNrSteps(int taskID, int nrSteps)
		{
		}

		protected virtual void UpdateStep(int taskID)
		{
		}

		protected virtual void ResetTasks(int taskID)
		{
		}

		protected virtual void SetMeg(int taskID, string msg)
		{
			SetInfoMsg(msg);
			// Refresh repaints at once instead of waiting for the next paint message.
			this.Refresh();
		}

		protected virtual void SetErrMsg(int taskID, string msg)
		{
			SetErorMsg(msg);
			this.Refresh();
		}
		
		public void SetInfoMsg(string msg)
		{
			// Only the empty string hides the panel; null falls through and shows the panel with
			// no text. Image 0 marks info messages and image 1 marks errors.
			if( msg == string.Empty)
			{
				pnlMesage.Visible = false;
				return;
			}

			lblMsg.ForeColor = Color.Black;
			lblMsg.Text = msg;
			pictureBox2.Image = imageList1.Images[0];
			pnlMesage.Visible = true;
		}

		public void SetErorMsg(string msg)
		{
			if( msg == string.Empty)
			{
				pnlMesage.Visible = false;
				return;
			}

			// Same as SetInfoMsg except for brown text and image 1.
			lblMsg.ForeColor = Color.Brown;
			lblMsg.Text = msg;
			pictureBox2.Image = imageList1.Images[1];
			pnlMesage.Visible = true;
		}
		#endregion

	}
}
