/*
 * A borderless window, centred on the screen and kept off the taskbar. Its only content is one
 * label that fills it, with the title and Application.ProductVersion centred in large bold type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuCommandApp
{
	/// <summary>
	/// Splash screen shown while the services and the menu load.
	/// </summary>
	public class frmSplashScreenRecepcija : Form
	{
		private Label lblNaslov;

		public frmSplashScreenRecepcija()
		{
			this.lblNaslov = new Label();
			// Filling the form together with the MiddleCenter alignment keeps the text centred in
			// the 400 by 200 window.
			this.lblNaslov.Dock = DockStyle.Fill;
			this.lblNaslov.Font = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold);
			this.lblNaslov.TextAlign = ContentAlignment.MiddleCenter;
			this.lblNaslov.Text = "oXRecepcija " + Application.ProductVersion;
			this.Controls.Add(this.lblNaslov);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.Size = new Size(400, 200);
		}
	}
}
