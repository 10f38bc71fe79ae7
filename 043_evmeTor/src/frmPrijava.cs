using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor.Prijava
{
	/// <summary>
	/// Window of the check-in: the check-in panel, started from a reservation or (null) empty;
	/// leaving the panel closes it.
	/// </summary>
	public class frmPrijava : System.Windows.Forms.Form
	{
		private pnlPrijava pPrijava;

		public frmPrijava(CRezervacija rezervacija)
		{
			this.Text = Lang.GetString("pr13p02");
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(645, 396);

			this.pPrijava = new pnlPrijava(rezervacija);
			this.pPrijava.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.pPrijava);
			// The panel lays itself out for the fonts in use, so the window takes its size.
			this.ClientSize = this.pPrijava.Size;
			this.pPrijava.EscapeFromPrijava += new EscapeFromPrijavaEventHandler(pPrijava_EscapeFromPrijava);
		}

		public void frmPrijavaShow()
		{
			this.Show();
		}

		private void pPrijava_EscapeFromPrijava(object sender, EscapeFromPrijavaEventArgs arg)
		{
			this.Close();
		}
	}
}
