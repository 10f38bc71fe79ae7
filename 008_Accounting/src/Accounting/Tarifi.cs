/*
 * frmTarifi is a fixed-size window that places a pnlTarifa panel above a separator line and, once
 * shown, the panel's ctrlAllTarifi list below it. It closes when either control raises its escape
 * event and puts any text the panel reports into its status bar. Callers must use
 * frmAllTarifiShow, since only that method adds the list to the form. Dispose detaches the
 * handlers and disposes the panel before the base disposal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using evveVio.Base;
using MultiLang = ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	public delegate void StatusBarInfTarifaEventHandler(object sender, StatusBarInfTarifaEventArgs arg);
	public delegate void EscapeTarifaEventHandler(object sender, EscapeTarifaEventArgs arg);
	
	public class frmTarifi :System.Windows.Forms.Form
	{
		private pnlTarifa pnlTarifa;
		private System.Windows.Forms.Panel pnlLine;
		private System.Windows.Forms.StatusStrip statusBarTarifi;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBar;
		private System.ComponentModel.Container components = null;

		public frmTarifi()
		{
			InitializeComponent();
			// The translated title replaces the text set in InitializeComponent.
			this.Text = MultiLang.Lang.GetString("Tarifi");	
				
			// The panel is built here, outside InitializeComponent; located at y -4 with height
			// 180, its bottom edge at y 176 lies above the separator at y 184.
			this.pnlTarifa = new pnlTarifa();
			this.pnlTarifa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pnlTarifa.Location = new System.Drawing.Point(-4, -4);
			this.pnlTarifa.Name = "pnlTarifa";
			this.pnlTarifa.Size = new System.Drawing.Size(658, 180);
			this.pnlTarifa.TabIndex = 2;			
			this.Controls.Add(pnlTarifa);					
				
			//delegati do pnlTarifi
			this.pnlTarifa.frmallTarifi.EscapeFromTarifi +=new EscapeFromTarifiEventHandler(frmallTarifi_EscapeFromTarifi);
			this.pnlTarifa.onStatusBarInformacija +=new StatusBarInfTarifaEventHandler(pnlTarifa_onStatusBarInformacija);
			this.pnlTarifa.onEscapeTarifa += new EscapeTarifaEventHandler(pnlTarifa_onEscapeTarifa);
			// The first status text lists the keys the list handles: Esc, Insert and Enter.
			lblStatusBar.Text = "<Esc>-"+ MultiLang.Lang.GetString("STR_IZLEZ") +", <Insert>-" + MultiLang.Lang.GetString("btnDodaj")
				+", <Enter>-" + MultiLang.Lang.GetString("changeSelected") + "";
		}//end of konstruktor

		private void pnlTarifa_onEscapeTarifa(object sender, EscapeTarifaEventArgs arg)
		{
			Close();
		}

		private void pnlTarifa_onStatusBarInformacija(object sender, StatusBarInfTarifaEventArgs arg)
		{
			this.lblStatusBar.Text = arg.Informacija;
		}
		
		public void frmAllTarifiShow()
		{
			this.Show();
			// The list goes in at y 189, just under the separator, and gets focus so its keys work
			// at once.
			this.Controls.Add(this.pnlTarifa.frmallTarifi);
			this.pnlTarifa.frmallTarifi.Location = new System.Drawing.Point(5, 189);
			this.pnlTarifa.frmallTarifi.lstViewAllTarifi.Focus();
		}

		private void frmallTarifi_EscapeFromTarifi(object sender, EscapeFromTarifiEventArgs arg)
		{
			this.Close();
		}

		protected override void Dispose( bool disposing )
		{
			
			if( pnlTarifa != null)
			{
				// Handlers are removed before the panel is disposed and the field is set to null,
				// so a second Dispose skips this block.
				this.pnlTarifa.frmallTarifi.EscapeFromTarifi -=new EscapeFromTarifiEventHandler(frmallTarifi_EscapeFromTarifi);	
				this.pnlTarifa.onStatusBarInformacija -=new StatusBarInfTarifaEventHandler(pnlTarifa_onStatusBarInformacija);
				
				this.pnlTarifa.Dispose();
				this.pnlTarifa = null;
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

		#region InitializeComponent
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTarifi));
		    this.pnlLine = new System.Windows.Forms.Panel();
		    this.statusBarTarifi = new System.Windows.Forms.StatusStrip();
		    this.lblStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
		    this.statusBarTarifi.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // pnlLine
		    // 
		    this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
		    this.pnlLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.pnlLine.Location = new System.Drawing.Point(2, 184);
		    this.pnlLine.Name = "pnlLine";
		    this.pnlLine.Size = new System.Drawing.Size(645, 2);
		    this.pnlLine.TabIndex = 4;
		    // 
		    // statusBarTarifi
		    // 
		    this.statusBarTarifi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.lblStatusBar});
		    this.statusBarTarifi.Location = new System.Drawing.Point(0, 374);
		    this.statusBarTarifi.Name = "statusBarTarifi";
		    this.statusBarTarifi.Size = new System.Drawing.Size(650, 22);
		    this.statusBarTarifi.TabIndex = 5;
		    this.statusBarTarifi.Text = "statusStrip1";
		    // 
		    // lblStatusBar
		    // 
		    this.lblStatusBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
		    this.lblStatusBar.ForeColor = System.Drawing.Color.Blue;
		    this.lblStatusBar.Name = "lblStatusBar";
		    this.lblStatusBar.Size = new System.Drawing.Size(147, 17);
		    this.lblStatusBar.Text = "toolStripStatusLabel1";
		    // 
		    // frmTarifi
		    // 
		    this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
		    this.ClientSize = new System.Drawing.Size(650, 396);
		    this.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.statusBarTarifi,
                    this.pnlLine});
		    this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		    this.MaximizeBox = false;
		    this.MaximumSize = new System.Drawing.Size(656, 428);
		    this.MinimizeBox = false;
		    this.MinimumSize = new System.Drawing.Size(656, 428);
		    this.Name = "frmTarifi";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "Тарифи";
		    this.statusBarTarifi.ResumeLayout(false);
		    this.statusBarTarifi.PerformLayout();
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		#endregion

	}
}
