/*
 * Exposes the backup-opening action as a menu command. Its properties give an ID, a string key, an
 * icon and an editable text. Execude constructs cOdMedium, whose constructor performs the action.
 */
using System;
using evveVio.Base;

using System.Resources;
using System.Windows.Forms;
using ZalmeDor.IServices;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr15p08", "1.0.0", 1, true)]

namespace evveVio.Database
{
    public class oXOdMedium : IMenuCommand
    {
        private System.Drawing.Image            m_Icon;
        string text = string.Empty;

        public oXOdMedium()
        {
            // Loads the icon once, from a resource embedded in this assembly.
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Database.vrakkanje arhivirani podatoci.ico");
        }

        #region IMenuСommand Members

        public string ID
        {
            get
            {
                // Matches the identifier passed to the assembly-level license attribute.
                return "pr15p08";
            }
        }

        public string STR_ID
        {
            get
            {
                return "STR_ODMEDIUM";
            }
        }

        public void Execude()
        {
            try
            {
                // Construction alone performs the action, so the instance is not used afterwards.
                cOdMedium cod = new cOdMedium();

            }
            catch (Exception e)
            {
                // Reports exceptions that escape the constructor, such as a missing configuration
                // service, using only their message.
                MessageBox.Show(e.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
