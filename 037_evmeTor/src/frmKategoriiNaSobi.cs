/*
 * Builds the room categories window in code. A fixed-size, centred form holds the category panel
 * at its top left and, as a separate control of the form, the panel's list of all categories at
 * (8, 134). The Escape events of both the panel and the list close the form. frmKategoriiShow
 * shows the form modelessly and then focuses the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	/// <summary>
	/// Window of the room categories command: the category panel above the list of all
	/// categories; Escape from either closes it.
	/// </summary>
	public class frmKategoriiNaSobi : System.Windows.Forms.Form
	{
		private pnlKategory pKategory;

		public frmKategoriiNaSobi()
		{
			this.Text = Lang.GetString("pr12p03");
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(474, 342);

			this.pKategory = new pnlKategory();
			this.pKategory.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.pKategory);
			this.pKategory.frmAllKategorii.Location = new System.Drawing.Point(8, 134);
			this.Controls.Add(this.pKategory.frmAllKategorii);
			this.pKategory.onEscapeKategorija += new EscapeFromSobaKategorijaEventHandler(pKategory_onEscapeKategorija);
			this.pKategory.frmAllKategorii.EscapeFromKategory += new EscapeFromKategoriiEventHandler(frmAllKategorii_EscapeFromKategory);
		}

		public void frmKategoriiShow()
		{
			this.Show();
			// Focus is set after Show because a control on a form that is not yet visible cannot
			// take focus.
			this.pKategory.frmAllKategorii.lstViewAllKategorii.Focus();
		}

		/// <summary>
		/// The panel raises its event with plain EventArgs, while the list's event carries
		/// EscapeFromKategoriiEventArgs.
		/// </summary>
		private void pKategory_onEscapeKategorija(object sender, EventArgs arg)
		{
			this.Close();
		}

		private void frmAllKategorii_EscapeFromKategory(object sender, EscapeFromKategoriiEventArgs arg)
		{
			this.Close();
		}
	}
}
