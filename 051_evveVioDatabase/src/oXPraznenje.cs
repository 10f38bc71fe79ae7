/*
 * Menu command that opens the frmPraznenje dialog, subscribes to its onDeleteDatabase event and
 * restarts the application when that event reports a deletion. The handler stores the event's flag
 * in m_Close, which Execude reads after the dialog closes.
 */
using System;
using System.Windows.Forms;
using evveVio.Base;
using System.Drawing;
using System.Data.SqlClient;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr15p10", "1.0.0", 1, true)]
 
namespace evveVio.Database
{
    public class oXPraznenje :IMenuCommand 
	{
        private bool m_Close;
        private Image m_Icon;
        private string text = string.Empty;

        public oXPraznenje()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Database.Praznenje.ico");
        }

        public string ID
        {
            get
            {
                return "pr15p10";
            }
        }

        public string STR_ID
        {
            get
            {
                return "STR_PRAZNENJE";
            }
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so any event raised while the dialog is open
        /// has already set m_Close before the check below; m_Close is not reset at the start of a
        /// call.
        /// </summary>
        public void Execude()
        {
            try
            {
               
                frmPraznenje frm = new frmPraznenje();
                frm.onDeleteDatabase +=new DeleteDatabaseEventHandler(frmPraznenje_onDeleteDatabase);
                frm.ShowDialog();

                if (m_Close == true)
                    System.Windows.Forms.Application.Restart();

            }
            catch (Exception ex)
            {
                // Errors are only shown to the user and not rethrown, so callers of Execude never
                // see them.
                MessageBox.Show(ex.Message,"oXFakturiranje....",
                          MessageBoxButtons.OK,MessageBoxIcon.Hand);               
            }
        }

        public System.Drawing.Image Icon
        {
            get { return m_Icon; }
        }


        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        
        /// <summary>
        /// Each event raised overwrites m_Close, so the last value the form sends decides whether
        /// the application restarts.
        /// </summary>
        void frmPraznenje_onDeleteDatabase(object sender,DeleteDatabaseEventArgs arg)
        {
            m_Close = arg.DBDelete;
        }
    }
}
