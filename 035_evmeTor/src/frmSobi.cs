/*
 * Builds the rooms window in code. A fixed-size, centred form holds the rooms panel at its top
 * left and, as a separate control of the form, the panel's list of all rooms at (10, 222). The
 * Escape events of both the panel and the list close the form. frmSobiShow opens the form
 * modelessly and puts focus on the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	/// <summary>
	/// Window of the rooms command: the room panel above the list of all rooms; Escape from either
	/// closes it.
	/// </summary>
	public class frmSobi : System.Windows.Forms.Form
	{
		private pnlSobi pSobi;

		public frmSobi()
		{
			this.Text = Lang.GetString("pr12p01");
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(630, 540);

			this.pSobi = new pnlSobi();
			this.pSobi.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.pSobi);
			this.pSobi.frmAllSobi.Location = new System.Drawing.Point(10, 222);
			this.Controls.Add(this.pSobi.frmAllSobi);
			this.pSobi.onEscapeSobi += new EscapeSobiEventHandler(pSobi_onEscapeSobi);
			this.pSobi.frmAllSobi.EscapeFromSobi += new EscapeFromSobiEventHandler(frmAllSobi_EscapeFromSobi);
		}

		public void frmSobiShow()
		{
			this.Show();
			// Focus is set after Show because a control on a form that is not yet visible cannot
			// take focus.
			this.pSobi.frmAllSobi.lstViewAllSobi.Focus();
		}

		private void pSobi_onEscapeSobi(object sender, EscapeSobiEventArgs arg)
		{
			this.Close();
		}

		private void frmAllSobi_EscapeFromSobi(object sender, EscapeFromSobiEventArgs arg)
		{
			this.Close();
		}
	}
}
