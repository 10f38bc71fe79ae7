/*
 * Reads the saved settings once, when the dialog is built, and shows the program and database
 * versions in one label. The only button closes the dialog, and because it is also the
 * CancelButton, Escape closes it too. Nothing on this form writes the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Base.Help
{
	/// <summary>
	/// Update: shows the installed program and database versions that Database.xml keeps; no
	/// update source is known to this program.
	/// </summary>
	public class frmUpdate : Form
	{
		private Label lblVerzija;
		private Button btnIzlez;

		public frmUpdate()
		{
			CXML xml = new CGetAndSetXML().GetFromXML();
			this.lblVerzija = new Label();
			this.lblVerzija.Location = new Point(12, 12);
			this.lblVerzija.Size = new Size(300, 36);
			// The "\n" puts the database version on the label's second line.
			this.lblVerzija.Text = "oXRecepcija " + Lang.GetString("version") + ": " + xml.ApplicationVersion + "\nDatabase: " + xml.DatabaseVersion;
			this.btnIzlez = new Button();
			this.btnIzlez.Location = new Point(237, 56);
			this.btnIzlez.Text = Lang.GetString("btnIzlez");
			this.btnIzlez.Click += new EventHandler(this.btnIzlez_Click);
			this.Controls.AddRange(new Control[] { this.lblVerzija, this.btnIzlez });
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(324, 90);
			this.StartPosition = FormStartPosition.CenterScreen;
			// Lets Escape close the dialog through btnIzlez.
			this.CancelButton = this.btnIzlez;
			this.Text = Lang.GetString("STR_03");
		}

		private void btnIzlez_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
