/*
 * Top-level window for payment methods. It creates pnlPlacanje after InitializeComponent, places
 * it above the divider line, and listens to the escape event of the panel's list control and to
 * the panel's status and escape events. Both escape paths close the form, and status messages
 * replace the key-hint text in the status bar. frmPlacanjeShow shows the form, then moves the
 * panel's list control onto the form below the divider.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	/// <summary>
	/// Summary description for frmNacinNaPlacanje.
	/// </summary>
	public class frmNacinNaPlacanje : System.Windows.Forms.Form
	{
		private pnlPlacanje pnlPlacanje;
		private System.Windows.Forms.Panel pnlLine;
		private System.Windows.Forms.StatusStrip statBarPlacanje;
		private System.Windows.Forms.ToolStripStatusLabel lblStatBar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmNacinNaPlacanje()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = Lang.GetString("NPlacanje");
			// The panel must exist before the subscriptions below, which reach into it and its
			// list control.
			this.pnlPlacanje = new pnlPlacanje();
			this.pnlPlacanje.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pnlPlacanje.Location = new System.Drawing.Point(-4,-8);
			this.pnlPlacanje.Name = "pnlPlacanje";
			this.pnlPlacanje.Size = new System.Drawing.Size(656,164);
			this.pnlPlacanje.TabIndex = 2;
			this.Controls.Add(this.pnlPlacanje);

			this.pnlPlacanje.frmAllPlacanja.EscapeFromPlacanja += new EscapeFromPlacanjeEventHandler(frmAllPlacanja_EscapeFromPlacanja);
			this.pnlPlacanje.onStatusBarInformacija +=new StatusBarInfPlacanjeEventHandler(pnlPlacanje_onStatusBarInformacija);
			this.pnlPlacanje.onEscapeNacinPlacanje  +=new EscapePlacanjeEventHandler(pnlPlacanje_onEscapeNacinPlacanje);

			lblStatBar.Text = "<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <Insert>-" + Lang.GetString("btnDodaj") + ", <Enter>-" + Lang.GetString("changeSelected");
				
		}

		private void pnlPlacanje_onEscapeNacinPlacanje(object sender, EscapePlacanjeEventArgs arg)
		{
			this.Close();		
		}
		private void pnlPlacanje_onStatusBarInformacija(object sender, StatusBarInfPlacanjeEventArgs arg)
		{
		
			this.lblStatBar.Text = arg.Informacija ;
		}
		private void frmAllPlacanja_EscapeFromPlacanja(object sender, EscapeFromPlacanjeEventArgs arg)
		{
			this.Close();		
		}

		protected override void Dispose( bool disposing )
		{

			// Handlers are detached before the panel is disposed. The field is then set to null,
			// so a second Dispose skips this block.
			if(this.pnlPlacanje != null )
			{
				this.pnlPlacanje.frmAllPlacanja.EscapeFromPlacanja -= new EscapeFromPlacanjeEventHandler(frmAllPlacanja_EscapeFromPlacanja);
				this.pnlPlacanje.onStatusBarInformacija -=new StatusBarInfPlacanjeEventHandler(pnlPlacanje_onStatusBarInformacija);
	
				this.pnlPlacanje.Dispose();
				this.pnlPlacanje = null;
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

	public void frmPlacanjeShow()
	{
		this.Show();
		// Adding the list control to the form takes it out of the panel, because a WinForms
		// control has a single parent. At (5,162) it sits just below pnlLine, which starts at y
		// 157.
		this.Controls.Add(this.pnlPlacanje.frmAllPlacanja);
		this.pnlPlacanje.frmAllPlacanja.Location = new System.Drawing.Point(5,162);
		this.pnlPlacanje.frmAllPlacanja.lstViewAllPlacanje.Focus();

	}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNacinNaPlacanje));
			this.pnlLine = new System.Windows.Forms.Panel();
			this.statBarPlacanje = new System.Windows.Forms.StatusStrip();
			this.lblStatBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.statBarPlacanje.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlLine
			// 
			this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlLine.Location = new System.Drawing.Point(2,157);
			this.pnlLine.Name = "pnlLine";
			this.pnlLine.Size = new System.Drawing.Size(645,2);
			this.pnlLine.TabIndex = 4;
			// 
			// statBarPlacanje
			// 
			this.statBarPlacanje.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblStatBar});
			this.statBarPlacanje.Location = new System.Drawing.Point(0,348);
			this.statBarPlacanje.Name = "statBarPlacanje";
			this.statBarPlacanje.Size = new System.Drawing.Size(650, 22);
			this.statBarPlacanje.TabIndex = 5;
			this.statBarPlacanje.Text = "statusStrip1";
			// 
			// lblStatBar
			// 
			this.lblStatBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatBar.ForeColor = System.Drawing.Color.Blue;
			this.lblStatBar.Name = "lblStatBar";
			this.lblStatBar.Size = new System.Drawing.Size(147,17);
			this.lblStatBar.Text = "toolStripStatusLabel1";
			// 
			// frmNacinNaPlacanje
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6,14);
			this.ClientSize = new System.Drawing.Size(650,370);
			this.Controls.Add(this.statBarPlacanje);
			this.Controls.Add(this.pnlLine);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(656,402);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(656,402);
			this.Name = "frmNacinNaPlacanje";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Начин на плаќање";
			this.statBarPlacanje.ResumeLayout(false);
			this.statBarPlacanje.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
