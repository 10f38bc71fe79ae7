/*
 * Builds its three controls in code, lists the names of the languages from ILanguageManager and
 * takes its captions from ILanguageService, both fetched from oXServices. Save writes the chosen
 * name into the settings read through CGetAndSetXML and closes with OK; the other button closes
 * with Cancel.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace evveVio.Base
{
	/// <summary>
	/// Asks for the program's default language and keeps it as DefaultJazik in Database.xml.
	/// With mandatory set, the dialog offers no way out without a choice.
	/// </summary>
	public class frmIzborDefaultJazik : Form
	{
		private ComboBox cmbJazik;
		private Button btnSave;
		private Button btnIzlez;

		public frmIzborDefaultJazik(bool mandatory)
		{
			cmbJazik = new ComboBox();
			// DropDownList keeps Text to one of the listed names, or empty when the list is empty.
			cmbJazik.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbJazik.SetBounds(12, 12, 200, 21);
			btnSave = new Button();
			btnSave.SetBounds(12, 45, 95, 25);
			btnSave.Click += new EventHandler(btnSave_Click);
			btnIzlez = new Button();
			btnIzlez.SetBounds(117, 45, 95, 25);
			btnIzlez.DialogResult = DialogResult.Cancel;
			btnIzlez.Visible = !mandatory;
			this.ControlBox = !mandatory;
			this.Controls.AddRange(new Control[] { cmbJazik, btnSave, btnIzlez });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(224, 82);

			ILanguageManager lm = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			foreach (Language lang in lm.Languages)
				cmbJazik.Items.Add(lang.Name);
			if (cmbJazik.Items.Count > 0)
				cmbJazik.SelectedIndex = 0;
			ILanguageService ls = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));
			this.Text = ls.GetString("Jazik");
			btnSave.Text = ls.GetString("btnSnimi");
			btnIzlez.Text = ls.GetString("btnIzlez");
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// With no languages the text stays empty and Save does nothing, so a mandatory dialog
			// stays open.
			if (cmbJazik.Text == string.Empty)
				return;
			CGetAndSetXML getAndSet = new CGetAndSetXML();
			CXML xml = getAndSet.GetFromXML();
			xml.DefaultJazik = cmbJazik.Text;
			getAndSet.SetToXML(xml);
			// Setting DialogResult on a form shown modally closes it.
			this.DialogResult = DialogResult.OK;
		}
	}
}
