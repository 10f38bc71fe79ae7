/*
 * Exposes the backup-to-medium action as a menu command whose ID matches the identifier in the
 * assembly license attribute. Running it constructs cNaMedium, which does all the work.
 */
using System;
using System.Windows.Forms;
using evveVio.Base;
using System.Drawing;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr15p07", "1.0.0", 1, true)]

namespace evveVio.Database
{
	public class oXNaMedium : evveVio.Base.IMenuCommand
	{
		private Image m_Icon = null;
		public oXNaMedium()
		{
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Database.Arhivirani podatoci na usb.ico");
		}
        private string text = string.Empty;

		#region IMenuCommand Members

		public string ID
		{
			get
			{
                return "pr15p07";
			}
		}

		public string STR_ID
		{
			get
			{
				return "STR_NAMEDIUM";
			}
		}

		public void Execude()
		{
			try
			{
				// Errors thrown outside cNaMedium's own try, such as a missing config service, are
				// caught here and only their message is shown.
				new cNaMedium();
			}
			catch (Exception Error)
			{
				MessageBox.Show(Error.Message,"oXFakturiranje...."
                    ,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		public Image Icon
		{
			get
			{
				return m_Icon;
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		#endregion
	}
}
