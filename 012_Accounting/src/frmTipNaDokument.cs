/*
 * A fixed-size window that hosts the document-type panel. The constructor builds the panel in code
 * after InitializeComponent, subscribes to its escape and status events, and fills the status bar
 * with key hints. FrmTipNaDokumentShow must be called to display the form. It then moves the
 * panel's ctrlAllDok control onto the form, below the separator line, and focuses its list view.
 * Escape events from the panel or from ctrlAllDok close the form, and status events replace the
 * status-bar text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using evveVio.TipoviNaDokumenti;

namespace Accounting
{
	/// <summary>
	/// Summary description for frmTipNaDokument.
	/// </summary>
	public class frmTipNaDokument : System.Windows.Forms.Form
	{
		private pnlTipNaDokument pnlDokument;
		private System.Windows.Forms.Panel pnlLine;
		private System.Windows.Forms.StatusStrip statBarTipDokumenti;
		private System.Windows.Forms.ToolStripStatusLabel lblStatBar;
		private System.ComponentModel.Container components = null;

		public frmTipNaDokument()
		{
			// This must run first because lblStatBar, used below, is created here. The fixed title
			// set here is then replaced by the localized string.
			InitializeComponent();
            this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("tipDokument");
            pnlDokument = new pnlTipNaDokument();
            pnlDokument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            pnlDokument.Location = new System.Drawing.Point(0, 0);
            pnlDokument.Name = "pnlDokument";
            // The panel fills the top 243 pixels, just above pnlLine at y=245.
            pnlDokument.Size = new System.Drawing.Size(648, 243);
            pnlDokument.TabIndex = 0;

            this.Controls.Add(pnlDokument);

            pnlDokument.ctrlAllDok.EscapeFromDokumenti += new
                EscapeFromDokumentiEventHandler(ctrlAllDok_EscapeFromDokumenti);
             pnlDokument.onStatusBarInformacija += new
                StatusBarInfTipDokumentEventHandler(pnlDokument_onStatusBarInformacija);
             pnlDokument.onEscapeTipDokument += new EscapeTipDokumentEventHandler(pnlDokument_onEscapeTipDokument);
             // These hints stay until the panel raises onStatusBarInformacija, which replaces the
             // whole label text.
             lblStatBar.Text = "<Esc>-" + ZalmeDor.IServices.MultiLang.Lang.GetString("STR_IZLEZ") + ", <Insert>-" + ZalmeDor.IServices.MultiLang.Lang.GetString("btnDodaj") +
                                      ", <Enter>-" + ZalmeDor.IServices.MultiLang.Lang.GetString("changeSelected");
            
            
		}

        private void pnlDokument_onEscapeTipDokument(object sende,EscapeTipDokumentEventArgs arg)
        {
            this.Close();
        }

        private void pnlDokument_onStatusBarInformacija(object sender, 
                                                    StatusBarInfTipDokumentEventArgs arg)
        {
            lblStatBar.Text = arg.Informacija;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            
            // Setting pnlDokument to null lets a repeated Dispose skip this block. The block runs
            // whether or not disposing is true.
            if (pnlDokument != null)
            {
                pnlDokument.ctrlAllDok.EscapeFromDokumenti -= 
                                new EscapeFromDokumentiEventHandler(ctrlAllDok_EscapeFromDokumenti);
                pnlDokument.onStatusBarInformacija -=
                             new StatusBarInfTipDokumentEventHandler(pnlDokument_onStatusBarInformacija);
                pnlDokument.Dispose();
                pnlDokument = null;
            }

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base disposal also disposes ctrlAllDok if FrmTipNaDokumentShow added it to this
			// form's Controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTipNaDokument));
			this.pnlLine = new System.Windows.Forms.Panel();
			this.statBarTipDokumenti = new System.Windows.Forms.StatusStrip();
			this.lblStatBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.statBarTipDokumenti.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlLine
			// 
			this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlLine.Location = new System.Drawing.Point(2, 245);
			this.pnlLine.Name = "pnlLine";
			this.pnlLine.Size = new System.Drawing.Size(645, 2);
			this.pnlLine.TabIndex = 4;
			// 
			// statBarTipDokumenti
			// 
			this.statBarTipDokumenti.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatBar});
			this.statBarTipDokumenti.Location = new System.Drawing.Point(0, 436);
			this.statBarTipDokumenti.Name = "statBarTipDokumenti";
			this.statBarTipDokumenti.Size = new System.Drawing.Size(650, 22);
			this.statBarTipDokumenti.TabIndex = 5;
			this.statBarTipDokumenti.Text = "statusStrip1";
			// 
			// lblStatBar
			// 
			this.lblStatBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblStatBar.ForeColor = System.Drawing.Color.Blue;
			this.lblStatBar.Name = "lblStatBar";
			this.lblStatBar.Size = new System.Drawing.Size(147, 17);
			this.lblStatBar.Text = "toolStripStatusLabel1";
			// 
			// frmTipNaDokument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(650, 458);
			this.Controls.Add(this.statBarTipDokumenti);
			this.Controls.Add(this.pnlLine);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(656, 490);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(656, 490);
			this.Name = "frmTipNaDokument";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Типови на документи";
			this.statBarTipDokumenti.ResumeLayout(false);
			this.statBarTipDokumenti.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ctrlAllDok_EscapeFromDokumenti(object sender, 
                                            EscapeFromDokumentiEventArgs arg)
		{
			this.Close();
		}

		public void FrmTipNaDokumentShow()
		{
			this.Show();
            // A control has only one parent, so adding ctrlAllDok here moves it off the panel. Its
            // location is then in form coordinates: (5,250) sits just below pnlLine, which spans
            // y=245 to 246.
            this.Controls.Add(pnlDokument.ctrlAllDok);
            pnlDokument.ctrlAllDok.Location = new System.Drawing.Point(5,250);
            // Focus is called after Show because Focus only succeeds on a visible control.
            pnlDokument.ctrlAllDok.lstViewAllDokumenti.Focus();
		}
	}
}
