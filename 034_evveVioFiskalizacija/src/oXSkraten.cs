/*
 * Exposes the short report as a menu command: the host reads its identifier, string key, text and
 * icon, and calling Execude opens a modal dialog for choosing dates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using evveVio.Base;
using evveVio.Controls;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr10p04", "1.0.0", 1, true)]

namespace evveVio.Fiskalizacija
{
    public class oXSkraten : IMenuCommand
    {
        private Image m_Icon;
        private string text = string.Empty;
        public oXSkraten()
        {

        }

        public string ID
        {
            // Matches the identifier passed to the assembly-level license attribute in this file.
            get { return "pr10p04"; }
        }

        public string STR_ID
        {
            get { return "STR_SKRATENIZVESTAJ"; }
        }

        public void Execude()
        {
            try
            {
                frmSkratenDate frmDate = new frmSkratenDate();
                // ShowDialog blocks until the dialog closes; an exception from creating or showing
                // it appears in an error box instead of reaching the host.
                frmDate.ShowDialog();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public Image Icon
        {
            get { return this.m_Icon; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }


    }
}
