/*
 * Builds the room views window in code. A fixed-size, centred form holds the views panel at its
 * top left and, as a separate control of the form, the panel's list of all views. The Escape
 * events of both the panel and the list close the form. frmPoglediShow opens the form modelessly
 * and then focuses the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	/// <summary>
	/// Window of the room views command: the view panel above the list of all views; Escape from
	/// either closes it.
	/// </summary>
	public class frmPoglediNaSobi : System.Windows.Forms.Form
	{
		private pnlPogledi pPogledi;

		public frmPoglediNaSobi()
		{
			this.Text = Lang.GetString("pr12p02");
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(474, 342);

			this.pPogledi = new pnlPogledi();
			this.pPogledi.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.pPogledi);
			this.pPogledi.frmAllPogledi.Location = new System.Drawing.Point(8, 134);
			// The list is added to the form itself, not to the panel, so its (8, 134) is measured
			// from the form's client area.
			this.Controls.Add(this.pPogledi.frmAllPogledi);
			this.pPogledi.onEscapePogled += new EscapeFromSobaPogledEventHandler(pPogledi_onEscapePogled);
			this.pPogledi.frmAllPogledi.EscapeFromPogledi += new EscapeFromPoglediEventHandler(frmAllPogledi_EscapeFromPogledi);
		}

		public void frmPoglediShow()
		{
			this.Show();
			this.pPogledi.frmAllPogledi.lstViewAllPogledi.Focus();
		}

		private void pPogledi_onEscapePogled(object sender, EscapeFromSobaPogledEventArgs arg)
		{
			this.Close();
		}

		private void frmAllPogledi_EscapeFromPogledi(object sender, EscapeFromPoglediEventArgs arg)
		{
			this.Close();
		}
	}
}
