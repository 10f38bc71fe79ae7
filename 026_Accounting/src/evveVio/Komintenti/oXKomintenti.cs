/*
 * Menu command that opens the komintenti form. It supplies a fixed ID and string key, an icon
 * loaded from an embedded resource, and a settable Text. Execude creates a frmKomintenti and calls
 * frmAllKomintentiShow; any exception is shown in an error MessageBox instead of propagating.
 */
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using Accounting;
using evveVio.Controls.Popup;

namespace evveVio.Komintenti
{
	public class oXKomintenti : IMenuCommand
    {
        private Image m_Icon = null;

        /// <summary>
        /// Text stays empty until a caller sets it.
        /// </summary>
        string text = string.Empty;

        public oXKomintenti()
        {
            // The icon is loaded once here and returned unchanged by Icon.
            this.m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Komintenti.Komitenti.png");

        }

        #region IMenuCommand Members

        public string ID
        {
            get
            {
                return "pr01p06";
            }
        }

        public string STR_ID
        {
            get
            {
                return "STR_KOMITENTI";
            }
        }
        

        public void Execude()
        {
			try
			{
				frmKomintenti m_frm = new frmKomintenti();
				m_frm.frmAllKomintentiShow();
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

        }

        public System.Drawing.Image Icon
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
