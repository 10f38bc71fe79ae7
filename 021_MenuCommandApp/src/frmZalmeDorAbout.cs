/*
 * Reads the saved settings once, when the dialog is built, and shows a bold title line followed by
 * the version and the work year. The only button closes the dialog, and Escape does the same
 * through CancelButton. Nothing on this form writes the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Base.Help
{
	/// <summary>
	/// About: the program's name, the version and the work year that Database.xml keeps.
	/// </summary>
	public class frmZalmeDorAbout : Form
	{
		private Label lblNaslov;
		private Label lblVerzija;
		private Button btnIzlez;

		public frmZalmeDorAbout()
		{
			CXML xml = new CGetAndSetXML().GetFromXML();
			this.lblNaslov = new Label();
			// A control whose Font is set explicitly does not take the form's Font, so the title
			// stays bold 12 after the form font is set below.
			this.lblNaslov.Font = new Font("Verdana", 12F, FontStyle.Bold);
			this.lblNaslov.Location = new Point(12, 12);
			this.lblNaslov.Size = new Size(300, 24);
			this.lblNaslov.Text = "oXRecepcija";
			this.lblVerzija = new Label();
			this.lblVerzija.Location = new Point(12, 44);
			this.lblVerzija.Size = new Size(300, 36);
			// Version and work year go on two lines of one label, joined by "\n".
			this.lblVerzija.Text = Lang.GetString("version") + ": " + xml.ApplicationVersion + "\n" + Lang.GetString("delovnaGodina") + " " + xml.WorkYear;
			this.btnIzlez = new Button();
			this.btnIzlez.Location = new Point(237, 88);
			this.btnIzlez.Text = Lang.GetString("btnIzlez");
			this.btnIzlez.Click += new EventHandler(this.btnIzlez_Click);
			this.Controls.AddRange(new Control[] { this.lblNaslov, this.lblVerzija, this.btnIzlez });
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(324, 122);
			this.StartPosition = FormStartPosition.CenterScreen;
			// Escape closes the dialog through btnIzlez.
			this.CancelButton = this.btnIzlez;
			this.Text = Lang.GetString("STR_02");
		}

		private void btnIzlez_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
