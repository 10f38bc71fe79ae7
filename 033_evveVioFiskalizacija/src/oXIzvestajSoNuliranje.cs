/*
 * Provides the menu command with ID pr10p02, the same ID the assembly-level license attribute
 * below declares. Execude opens an frmIzvestaj window and reports any startup error in a message
 * box instead of letting it propagate.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Services;
using ZalmeDor.Core.Services;
using System.Drawing;
using evveVio.Base;
using System.Net.Sockets;
using static ZalmeDor.LicenseManager;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr10p02", "1.0.0", 1, true)]

namespace evveVio.Fiskalizacija
{
    public class oXIzvestajSoNuliranje : IMenuCommand
    {
        private Image m_Icon;
        private string text = string.Empty;
        public oXIzvestajSoNuliranje()
        {


        }

        public string ID
        {
            // This value must match the identifier in the assembly's license attribute.
            get { return "pr10p02"; }
        }

        public string STR_ID
        {
            get { return "STR_IZVESTAJSONULIRANJE"; }
        }



        public void Execude()
        {
            try
            {

              
                frmIzvestaj frmIzvestaj = new frmIzvestaj();
                // Show is non-modal, so Execude returns right away. Exceptions thrown later inside
                // the form are not caught by this try block.
                frmIzvestaj.Show();
                
            }
            catch (Exception ex)
            {
                // Only exceptions from creating or showing the form reach this handler.
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

      

        }

      



        public Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }
}
