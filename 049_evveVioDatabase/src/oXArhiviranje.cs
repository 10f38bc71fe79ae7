/*
 * Exposes the archiving dialog as a menu command. The constructor loads the icon from an embedded
 * resource, and the identifier properties return fixed strings. Execude shows frmArhiviranje
 * modally and displays any exception's message in a box instead of letting it propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr15p04", "1.0.0", 1, true)]

namespace evveVio.Database
{
    public class oXArhiviranje : evveVio.Base.IMenuCommand
    {
        Image m_Icon = null;
        String text = String.Empty;

        public oXArhiviranje()
        {
            m_Icon = evveVio.Base.ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Database.arhiviranje delovna godina.ico");
        }

        #region IMenuCommand Members

        public string ID
        {
            // Same identifier as the one given to the assembly-level license attribute above.
            get { return "pr15p04"; }
        }
        public String STR_ID
        {
            get { return "STR_ARHIVIRANJE"; }
        }
        public void Execude()
        {
            try
            {
                frmArhiviranje frm = new frmArhiviranje();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "oXFakturiranje....", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        public System.Drawing.Image Icon
        {
            get { return m_Icon; }
        }
        public string Text
        {
            // Empty until a caller assigns it.
            get { return text; }
            set { text = value; }
        }
        #endregion
    }
}
