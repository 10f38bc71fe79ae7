/*
 * Menu command that opens the printer date/time dialog. ID returns the same code that the
 * assembly-level license attribute declares. Execude shows frmDateTime modally and reports
 * exceptions in an error message box. Text is a plain settable property, and Icon returns the
 * value held in m_Icon.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

using evveVio.Base;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr10p03", "1.0.0", 1, true)]

namespace evveVio.Fiskalizacija
{
    public class oXPromeniDatumVreme : IMenuCommand
    {
        private Image m_Icon;
        private string text = string.Empty;

        public oXPromeniDatumVreme()
        {
        }

        public string ID
        {
            get
            {
                // Matches the first argument of the assembly's LicenseRequstAtribute.
                return "pr10p03";
            }
        }

        public string STR_ID
        {
            get
            {
                return "STR_PROMENADATUMVREME";
                            }
        }

      

        /// <summary>
        /// ShowDialog blocks until the form closes. Exceptions raised while creating or showing it
        /// are shown with a fixed caption instead of propagating.
        /// </summary>
        public void Execude()
        {
            try
            {

                frmDateTime frmPromeniDatumVreme = new frmDateTime();
                frmPromeniDatumVreme.ShowDialog();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public System.Drawing.Image Icon
        {
            get { return m_Icon; }
        }


        /// <summary>
        /// Simple backing-field property that starts as an empty string.
        /// </summary>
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
    }
}
