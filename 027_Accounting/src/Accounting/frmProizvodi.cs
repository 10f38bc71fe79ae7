/*
 * A fixed-size window that hosts a pnlProizvod product panel above a status strip. The form shows
 * key hints in the strip, replaces them with whatever text the panel raises through
 * onStatusBarInformacija, and closes itself when the panel raises CloseFrm. When the form is
 * disposed, it detaches both handlers and disposes the panel before releasing its own components.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using evveVio.Proizvodi.Properties;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using evveVio.SQLConnection;
using System.Drawing;
using ZalmeDor.Core;

namespace Accounting
{
	public class frmProizvodi : System.Windows.Forms.Form
	{
		private pnlProizvod pnlProizvod;
		private StatusStrip statusBarProizvod;
		private ToolStripStatusLabel lblStatBarProizvod;
		private System.ComponentModel.Container components;
		public frmProizvodi()
		{
			// Must run first, because it creates lblStatBarProizvod, which receives text at the
			// end of this constructor.
			InitializeComponent();
			// Replaces the fixed title set in InitializeComponent with the localized string.
			this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Proizvodi");
			this.pnlProizvod = new pnlProizvod();
			// The negative offset moves the panel slightly up and left, past the form's top-left
			// corner.
			this.pnlProizvod.Location = new System.Drawing.Point(-2, -7);
			this.pnlProizvod.Name = "pnlProizvod";
			this.pnlProizvod.Size = new System.Drawing.Size(656, 329);
			this.pnlProizvod.TabIndex = 2;
			this.Controls.Add(this.pnlProizvod);
			// The panel's two events are the only link back to this form; both handlers are
			// detached in Dispose.
			this.pnlProizvod.CloseFrm += new CloseFrmeventHandler(this.pnlProizvod_CloseFrm);
			this.pnlProizvod.onStatusBarInformacija += new StatusBarProInfEventHandler(this.pnlProizvod_onStatusBarInformacija);
			// Builds the default hint line from three localized strings, one for each of the Esc,
			// End and Enter keys.
			this.lblStatBarProizvod.Text = "<Esc>-" + ZalmeDor.IServices.MultiLang.Lang.GetString("STR_IZLEZ") + ", " + "<End>-" + ZalmeDor.IServices.MultiLang.Lang.GetString("firmaSlednaSifra") + ", " + "<Enter>-" + ZalmeDor.IServices.MultiLang.Lang.GetString("SiteProizvodi");
		}
		
		private void pnlProizvod_onStatusBarInformacija(object sender, StatusBarProInfEventArgs arg)
		{
			this.lblStatBarProizvod.Text = arg.Informacija;
		}
		private void pnlProizvod_CloseFrm(object sender, CloseFrmeventArgs arg)
		{
			this.Close();
		}
		
		public void frmProizvodiShow()
		{
			this.Show();
		}
		
		/// <summary>
		/// Detaches the handlers before disposing the panel, so the disposed panel no longer refers
		/// to this form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((this.pnlProizvod != null))
			{
				this.pnlProizvod.onStatusBarInformacija -= new StatusBarProInfEventHandler(this.pnlProizvod_onStatusBarInformacija);
				this.pnlProizvod.CloseFrm -= new CloseFrmeventHandler(this.pnlProizvod_CloseFrm);
				this.pnlProizvod.Dispose();
				pnlProizvod = null;
			}
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProizvodi));
		    this.statusBarProizvod = new System.Windows.Forms.StatusStrip();
		    this.lblStatBarProizvod = new System.Windows.Forms.ToolStripStatusLabel();
		    this.statusBarProizvod.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // statusBarProizvod
		    // 
		    this.statusBarProizvod.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		                this.lblStatBarProizvod});
		    this.statusBarProizvod.Location = new System.Drawing.Point(0, 290);
		    this.statusBarProizvod.Name = "statusBarProizvod";
		    this.statusBarProizvod.Size = new System.Drawing.Size(650, 22);
		    this.statusBarProizvod.TabIndex = 0;
		    this.statusBarProizvod.Text = "statusStrip1";
		    // 
		    // lblStatBarProizvod
		    // 
		    this.lblStatBarProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		    this.lblStatBarProizvod.ForeColor = System.Drawing.Color.Blue;
		    this.lblStatBarProizvod.Name = "lblStatBarProizvod";
		    this.lblStatBarProizvod.Size = new System.Drawing.Size(147, 17);
		    this.lblStatBarProizvod.Text = "toolStripStatusLabel1";
		    // 
		    // frmProizvodi
		    // 
		    this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
		    this.ClientSize = new System.Drawing.Size(650, 312);
		    this.Controls.Add(this.statusBarProizvod);
		    this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		    this.MaximizeBox = false;
		    this.MaximumSize = new System.Drawing.Size(656, 344);
		    this.MinimizeBox = false;
		    this.MinimumSize = new System.Drawing.Size(656, 344);
		    this.Name = "frmProizvodi";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "Производи";
		    this.statusBarProizvod.ResumeLayout(false);
		    this.statusBarProizvod.PerformLayout();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}
	}
	/// <summary>
	/// CloseFrmeventArgs carries no data; the event itself is the close signal.
	/// </summary>
	public delegate void CloseFrmeventHandler(object sender, CloseFrmeventArgs arg);
	public class CloseFrmeventArgs : EventArgs
	{
		public CloseFrmeventArgs()
		{
		}
	}
}
