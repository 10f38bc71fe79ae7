/*
 * Wraps the date-range report panel in a fixed-size, centered dialog whose title is localized at
 * construction. The panel is built in code after InitializeComponent, and the form closes itself
 * when the panel raises EscapeFromReport.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace evmeTor.Report
{
	public class frmReport : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private pnlReport ctrlReport;

		#region Component Designer generated code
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport));
			this.SuspendLayout();
			// 
			// frmReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(515, 82);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(523, 116);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(523, 116);
			this.Name = "frmReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Рецепција - извештај";
			this.ResumeLayout(false);

		}
		#endregion

		public frmReport()
		{
			InitializeComponent();
			this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_RecpcijaIzvestaj");
			ctrlReport = new pnlReport();
			ctrlReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			ctrlReport.Location = new System.Drawing.Point(3, -1);
			ctrlReport.Name = "ctrlReport";
			ctrlReport.Size = new System.Drawing.Size(508, 81);
			ctrlReport.TabIndex = 0;
			this.Controls.Add(ctrlReport);
			// Pressing Escape in the panel's start-date box raises this event, and the handler
			// below turns it into closing the dialog.
			ctrlReport.EscapeFromReport += new EscapeFromReportEventHandler(ctrlReport_EscapeFromReport);
		}

		/// <summary>
		/// Shows the dialog modelessly, so the caller continues immediately.
		/// </summary>
		public void frmReportShow()
		{
			Show();
		}

		private void ctrlReport_EscapeFromReport(object sender, EscapeFromReportEventArgs arg)
		{
			Close();
		}
	}
}
