/*
 * Menu command that opens the working-year dialog and restarts the application when the year was
 * changed. Execude shows frmChangeYear modally, stores the flag from its onChangeDatabase event in
 * m_Close, and calls Application.Restart after the dialog closes. Any exception is shown in an
 * error message box instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using evveVio.Base;
using static ZalmeDor.IServices.MultiLang;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr15p02", "1.0.0", 1, true)]

namespace evveVio.Database
{
    public class oXChangeYear : IMenuCommand
    {
        /// <summary>
        /// Set only by the dialog's event, so it stays false when the user closes without a change.
        /// Once true, it stays true for later calls on the same instance.
        /// </summary>
        private bool m_Close;

        private Image m_Icon;

        private string text = string.Empty;

        public oXChangeYear()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Database.Promenagodina.png");
        }

        public string ID
        {
            get 
            {
                // Same identifier as in the assembly license attribute above.
                return "pr15p02";
            }
        }

        public string STR_ID
        {
            get 
            {
                return "STR_PROMENAGODINA";
            }
        }

        public void Execude()
        {
            try
            {
                frmChangeYear frmcGodina = new frmChangeYear();
                frmcGodina.onChangeDatabase +=new ChangeDatabaseEventHandler(frmChangeYear_onChangeDatabase);
                // ShowDialog blocks until the form closes, so m_Close already holds the outcome on
                // the next line.
                frmcGodina.ShowDialog();

                if(m_Close)
                {
                    Application.Restart();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message,
                                "oXFakturiranje....",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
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

        private void frmChangeYear_onChangeDatabase(object sender, ChangeDatabaseEventArgs arg)
        {
            m_Close = arg.Change;
        }
    }
}
