/*
 * Fixed-size window that hosts a pnlKomintent above a status strip and closes itself when the
 * panel raises CloseFrm. Text from the panel's onStatusBarInformacija replaces the status label,
 * which starts out with localized key hints for Esc, End and Enter. Dispose detaches both handlers
 * and disposes the panel before the designer components.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	#region EventArgs
	/// <summary>
	/// Carries no data; the close request is the event itself.
	/// </summary>
	public class CloseFrmKomEventArgs: System.EventArgs
	{
		public CloseFrmKomEventArgs()
		{
		}
	}

	/// <summary>
	/// Carries the text that frmKomintenti puts into its status label unchanged.
	/// </summary>
	public class StatusBarKomitentInfEventArgs: System.EventArgs
	{
		//Informacija for StatusBarKomitent
		private string m_informacija;

		public StatusBarKomitentInfEventArgs(string informacija)
		{
			this.m_informacija = informacija;
		}

		public string Informacija
		{
			get { return m_informacija;}
		}
	}	
	#endregion


	public class frmKomintenti : System.Windows.Forms.Form
	{
		private pnlKomintent pnlKomintent;
		private System.Windows.Forms.StatusStrip statusBarKomitent;
        private System.Windows.Forms.ToolStripStatusLabel lblStatBarKomitent;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// The panel is built here, after InitializeComponent, rather than in the designer code. It
		/// is added after the status strip and placed at (4, 0) within the 650-pixel client width.
		/// </summary>
		public frmKomintenti()
		{
			InitializeComponent();

            this.Text = Lang.GetString("Komitenti");

			//pnlKomintent
            this.pnlKomintent = new pnlKomintent();
			this.pnlKomintent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pnlKomintent.Location = new System.Drawing.Point(4, 0);
			this.pnlKomintent.Name = "pnlKomintent";
			this.pnlKomintent.Size = new System.Drawing.Size(640, 440);
			this.pnlKomintent.TabIndex = 2;

			this.Controls.Add(this.pnlKomintent);
			this.pnlKomintent.CloseFrm += new CloseFrmKomEventHandler(this.pnlKomintent_CloseFrm);
			this.pnlKomintent.onStatusBarInformacija += new StatusBarKomitentInfEventHandler(this.pnlKomintent_onStatusBarInformacija);

			//lblStatBarKomitent
            this.lblStatBarKomitent.Text = "<Esc>-" + Lang.GetString("STR_IZLEZ") +
                ", <End>-" + Lang.GetString("firmaSlednaSifra") +
                ", <Enter>-" + Lang.GetString("firmaSiteKomitenti");
		}


		#region Handlers
		/// <summary>
		/// Replaces the whole label, so the starting key hints are gone after the panel's first
		/// message.
		/// </summary>
		private void pnlKomintent_onStatusBarInformacija(object sender, StatusBarKomitentInfEventArgs arg)
		{
			this.lblStatBarKomitent.Text = arg.Informacija;
		}
		
		/// <summary>
		/// The handlers are removed using new delegate instances, which works because delegate
		/// equality compares target and method. The panel is disposed and set to null even when
		/// disposing is false, and the null check keeps a second call from touching it again.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(this.pnlKomintent != null)				
			{	
				this.pnlKomintent.CloseFrm -= new CloseFrmKomEventHandler(this.pnlKomintent_CloseFrm);
				this.pnlKomintent.onStatusBarInformacija -= new StatusBarKomitentInfEventHandler(this.pnlKomintent_onStatusBarInformacija);

				this.pnlKomintent.Dispose();
				this.pnlKomintent = null;
			}

			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKomintenti));
            this.statusBarKomitent = new System.Windows.Forms.StatusStrip();
            this.lblStatBarKomitent = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarKomitent.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBarKomitent
            // 
            this.statusBarKomitent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatBarKomitent});
            this.statusBarKomitent.Location = new System.Drawing.Point(0, 438);
            this.statusBarKomitent.Name = "statusBarKomitent";
            this.statusBarKomitent.Size = new System.Drawing.Size(650, 22);
            this.statusBarKomitent.TabIndex = 0;
            this.statusBarKomitent.Text = "statusStrip1";
            // 
            // lblStatBarKomitent
            // 
            this.lblStatBarKomitent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatBarKomitent.ForeColor = System.Drawing.Color.Blue;
            this.lblStatBarKomitent.Name = "lblStatBarKomitent";
            this.lblStatBarKomitent.Size = new System.Drawing.Size(147, 17);
            this.lblStatBarKomitent.Text = "toolStripStatusLabel1";
            // 
            // frmKomintenti
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(650, 460);
            this.Controls.Add(this.statusBarKomitent);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(656, 492);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(656, 492);
            this.Name = "frmKomintenti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Комитенти";
            this.statusBarKomitent.ResumeLayout(false);
            this.statusBarKomitent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		
		/// <summary>
		/// Calling Close on a form shown with Show also disposes it, which runs the Dispose above.
		/// </summary>
		private void pnlKomintent_CloseFrm(object sender, CloseFrmKomEventArgs arg)
		{
			this.Close();
		}




		/// <summary>
		/// Shows the form modeless, so the call returns at once.
		/// </summary>
		public void frmAllKomintentiShow()
		{
			this.Show();

		}

	}
}
