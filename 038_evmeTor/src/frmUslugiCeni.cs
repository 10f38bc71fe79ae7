/*
 * Builds the price list window in code. A fixed-size, centred form holds the service panel at its
 * top left and, as a separate control of the form, the panel's list of all services at (7, 246).
 * The Escape events of both the panel and the list close the form. frmUslugiCeniShow opens the
 * form modelessly and puts focus on the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	/// <summary>
	/// Window of the price list command: the service panel above the list of all services; Escape
	/// from either closes it.
	/// </summary>
	public class frmUslugiCeni : System.Windows.Forms.Form
	{
		private pnlCenovnikUslugi pCenovnik;

		public frmUslugiCeni()
		{
			this.Text = Lang.GetString("pr12p04");
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(630, 530);

			this.pCenovnik = new pnlCenovnikUslugi();
			this.pCenovnik.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.pCenovnik);
			this.pCenovnik.frmAllSobiCena.Location = new System.Drawing.Point(7, 246);
			this.Controls.Add(this.pCenovnik.frmAllSobiCena);
			this.pCenovnik.onEscapeCenovnik += new EscapeCenovnikEventHandler(pCenovnik_onEscapeCenovnik);
			this.pCenovnik.frmAllSobiCena.EscapeFromSobiCena += new EscapeFromSobiCenaEventHandler(frmAllSobiCena_EscapeFromSobiCena);
		}

		public void frmUslugiCeniShow()
		{
			this.Show();
			// Focus is set after Show because a control on a form that is not yet visible cannot
			// take focus.
			this.pCenovnik.frmAllSobiCena.lstViewAllSobiCena.Focus();
		}

		private void pCenovnik_onEscapeCenovnik(object sender, EscapeCenovnikEventArgs arg)
		{
			this.Close();
		}

		private void frmAllSobiCena_EscapeFromSobiCena(object sender, EscapeFromSobiCenaEventArgs arg)
		{
			this.Close();
		}
	}
}
