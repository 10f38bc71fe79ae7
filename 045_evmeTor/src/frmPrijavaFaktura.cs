using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	/// <summary>
	/// Window of the invoices of a stay: the invoice panel, filled from a check-in or (null)
	/// empty; leaving the panel closes it.
	/// </summary>
	public class frmPrijavaFaktura : System.Windows.Forms.Form
	{
		private pnlPrijavaFaktura pFaktura;

		public frmPrijavaFaktura()
		{
			this.Text = Lang.GetString("pr13p03");
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(982, 494);

			this.pFaktura = new pnlPrijavaFaktura();
			this.pFaktura.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.pFaktura);
			// The panel lays itself out for the fonts in use, so the window takes its size.
			this.ClientSize = this.pFaktura.Size;
			this.pFaktura.EscapeFromPrijavaFaktura += new EscapeFromPrijavaFakturaEventHandler(pFaktura_EscapeFromPrijavaFaktura);
		}

		public void frmFakturaShow(CPrijava prijava)
		{
			this.pFaktura.PrijavaFaktura(prijava);
			this.Show();
		}

		private void pFaktura_EscapeFromPrijavaFaktura(object sender, EscapeFromPrijavaFakturaEventArgs arg)
		{
			this.Close();
		}
	}
}
