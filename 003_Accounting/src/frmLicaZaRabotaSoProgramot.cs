/*
 * Hosts the person-editing panel pnlLice in a fixed-size window and turns its events into form
 * behaviour. Either escape event closes the window, and status messages from the panel replace the
 * status-bar text. The panel is built in code after InitializeComponent. frmAllLicaShow must then
 * be called to show the form and attach the panel's person list below it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;

using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;

using ZalmeDor.Services;


using evveVio;
using evveVio.Base;
using evveVio.SQLConnection;


namespace Accounting
{
	/// <summary>
	/// Summary description for frmLicaZaRabotaSoProgramot.
	/// </summary>
	public class frmLicaZaRabotaSoProgramot : Form
	{
		#region Members

		private pnlLice pnlLice;
		private System.Windows.Forms.Panel pnlLine;
		private System.Windows.Forms.StatusStrip statBarLica;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBar;
		
		private System.ComponentModel.Container components = null;
		
		#endregion
		
		#region CONSTRUCTOR
		public frmLicaZaRabotaSoProgramot()
		{
			InitializeComponent();			
			this.Text = Lang.GetString("LicaZaRabota");
			// Created here rather than in InitializeComponent; its frmAllLica list is added to the
			// form only later, in frmAllLicaShow.
			this.pnlLice =  new pnlLice();
			
			this.pnlLice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pnlLice.Location = new System.Drawing.Point(-4, -8);
			this.pnlLice.Name = "pnlLice";
			this.pnlLice.Size = new System.Drawing.Size(656, 176);
			this.pnlLice.TabIndex = 0;
			
			this.Controls.Add(pnlLice);
			
			#region Events
			this.pnlLice.frmAllLica.EscapeFromLica += new EscapeFromLicaEventHandler (frmAllLica_EscapeFromLica);
			this.pnlLice.onStatusBarInformacija +=new StatusBarInfLicaEventHandler(pnlLice_onStatusBarInformacija);
			this.pnlLice.onEscapeLica +=new EscapeLicaEventHandler(pnlLice_onEscapeLica);
			#endregion
			// Initial key hint built from localized strings, e.g. "<Esc>-" followed by the exit
			// text; the panel's status event overwrites it later.
			lblStatusBar.Text = "<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <Insert>-" + Lang.GetString("btnDodaj") + ", <Enter>-" + Lang.GetString("changeSelected");
		}
		#endregion
		
		#region Handlers


		private void pnlLice_onEscapeLica(object sender, EscapeLicaEventArgs arg)
		{
			Close();
		}

		private void pnlLice_onStatusBarInformacija(object sender, StatusBarInfLicaEventArgs arg)
		{
			lblStatusBar.Text = arg.Informacija;
		}

		private void frmAllLica_EscapeFromLica (object sender, EscapeFromLicaEventArgs arg)
		{
			Close();
		}

		#endregion
		
		#region Dispose 
		protected override void Dispose( bool disposing )
		{
			// Handlers are detached before the panel is disposed, and the field is set to null so
			// a repeated Dispose call skips this block.
			if (pnlLice != null)
			{
				pnlLice.frmAllLica.EscapeFromLica -=  new EscapeFromLicaEventHandler (frmAllLica_EscapeFromLica);
				pnlLice.onStatusBarInformacija -=new StatusBarInfLicaEventHandler(pnlLice_onStatusBarInformacija);
				pnlLice.Dispose();
				pnlLice = null;
			}

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

	    #region InitializeComponent function designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicaZaRabotaSoProgramot));
			this.pnlLine = new System.Windows.Forms.Panel();
			this.statBarLica = new System.Windows.Forms.StatusStrip();
			this.lblStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.statBarLica.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlLine
			// 
			this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlLine.Location = new System.Drawing.Point(2, 171);
			this.pnlLine.Name = "pnlLine";
			this.pnlLine.Size = new System.Drawing.Size(645, 2);
			this.pnlLine.TabIndex = 4;
			// 
			// statBarLica
			// 
			this.statBarLica.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusBar});
			this.statBarLica.Location = new System.Drawing.Point(0, 360);
			this.statBarLica.Name = "statBarLica";
			this.statBarLica.Size = new System.Drawing.Size(648, 22);
			this.statBarLica.TabIndex = 5;
			this.statBarLica.Text = "statusStrip1";
			// 
			// lblStatusBar
			// 
			this.lblStatusBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblStatusBar.ForeColor = System.Drawing.Color.Blue;
			this.lblStatusBar.Name = "lblStatusBar";
			this.lblStatusBar.Size = new System.Drawing.Size(147, 17);
			this.lblStatusBar.Text = "toolStripStatusLabel1";
			// 
			// frmLicaZaRabotaSoProgramot
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(648, 382);
			this.Controls.Add(this.statBarLica);
			this.Controls.Add(this.pnlLine);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(656, 416);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(656, 416);
			this.Name = "frmLicaZaRabotaSoProgramot";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Лица за работа со програмата";
			this.statBarLica.ResumeLayout(false);
			this.statBarLica.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// ja prikazuva formata i go dodava spisokot na site lica pod panelot.
		/// </summary>
		public void frmAllLicaShow() 
		{
			// The form is shown first so the list view can take focus, since a control on a hidden
			// form cannot receive focus.
			this.Show();
			this.Controls.Add(this.pnlLice.frmAllLica);
			// y = 176 places the list just under the separator line at y 171–173 and under the
			// panel, which starts at y -8 and is 176 high.
			this.pnlLice.frmAllLica.Location = new System.Drawing.Point(5, 176);
			this.pnlLice.frmAllLica.lstViewAllLica.Focus();
		}
		
	}
}
