/*
 * A menu command that opens the account screens in two steps. Execude first shows
 * frmDeviznaDenarska as a modal dialog, whose onSelectSmetka event records the chosen kind and
 * whether the user left. Unless the user left, it then opens frmZiroSmetki for that kind.
 * Exceptions from either step are shown in a message box instead of being passed on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using evveVio;
using evveVio.Base;
using evveVio.Controls;

using Accounting;

namespace evveVio.ZiroSmetki
{
    public class oXZiroSmetki:IMenuCommand
    {
        /// <summary>
        /// Both flags are written only by frm_onSelectSmetka. If the dialog closes without raising
        /// it, they keep their values from the previous Execude call, false at first.
        /// </summary>
        private bool m_isDenarska;
        private bool m_isIzlez;

        private Image m_Icon;

        private string text = String.Empty;

        public oXZiroSmetki()
        {
            // Loads the menu icon from an embedded resource.
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.ZiroSmetki.ZiroSmetki.png");
        }

        #region IMenuCommand Members

        public string ID
        {
            get { return "pr01p09"; }
        }

        public string STR_ID
        {
            get { return "STR_ZIRO_SMETKI"; }
        }

        public void Execude()
        {

            try
            {
                frmDeviznaDenarska frmTypeSmetki = new frmDeviznaDenarska();
                frmTypeSmetki.onSelectSmetka += new IzborSmetkaEventHandler(frm_onSelectSmetka);
                // ShowDialog blocks until the dialog closes, and the handler runs before it
                // returns, so the flags are current when tested below.
                frmTypeSmetki.ShowDialog();
                if (frmTypeSmetki!=null)
                    frmTypeSmetki.Dispose();

                if (!m_isIzlez)
                {
                    try
                    {
                        frmZiroSmetki ziroSmtk = new frmZiroSmetki(m_isDenarska);
                        // frmZiroSmetkiShow shows the form modelessly, so Execude returns while
                        // that form stays open.
                        ziroSmtk.frmZiroSmetkiShow();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                    
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frm_onSelectSmetka(object sender, IzborSmetkaEventArgs arg)
        {
            m_isDenarska = arg.Denarska;
            m_isIzlez = arg.Izlez;
        }

        public Image Icon
        {
            get { return m_Icon; }
        }

        public string Text {
            get {
                return text;
            }
            set {
                text = value;
            }
        }

        #endregion
    }
}
