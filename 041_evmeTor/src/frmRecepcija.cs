using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	/// <summary>
	/// Window of the reservations command: the reservation panel; leaving the panel closes it.
	/// </summary>
	public class frmRecepcija : System.Windows.Forms.Form
	{
		private pnlRezervacija pRezervacija;

		public frmRecepcija()
		{
			this.Text = Lang.GetString("pr13p01");
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(647, 500);

			this.pRezervacija = new pnlRezervacija();
			this.pRezervacija.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.pRezervacija);
			// The panel lays itself out for the fonts in use, so the window takes its size.
			this.ClientSize = this.pRezervacija.Size;
			this.pRezervacija.EscapeFromRezervacija += new EscapeFromRezervacijaEventHandler(pRezervacija_EscapeFromRezervacija);
		}

		public void frmrezervacijaShow()
		{
			this.Show();
		}

		private void pRezervacija_EscapeFromRezervacija(object sender, EscapeFromRezervacijaEventArgs arg)
		{
			this.Close();
		}
	}
}
