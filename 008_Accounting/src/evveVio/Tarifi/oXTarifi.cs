/*
 * oXTarifi is a menu command that opens the tariff window. It gives a fixed ID and string key,
 * loads its icon from an embedded resource in the constructor, and on Execude builds a new
 * frmTarifi and shows it through frmAllTarifiShow, which also places the tariff list. Any
 * exception while opening is shown in an error message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;



namespace evveVio.Tarifi
{
    public class oXTarifi : IMenuCommand
    {
        private Image m_Icon;
        private string text = string.Empty;

        public oXTarifi()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Tarifi.Tarifi DDV.ico");
        }
        #region IMenuComand Members

        public string ID
        {
            get { return "pr01p07"; }
        }

        public string STR_ID
        {
            get { return "STR_TARIFI"; }
        }

        public void Execude()
        {
            try
            {
                // Each run creates a new window, so running the command again opens another
                // instance.
                Accounting.frmTarifi frm = new Accounting.frmTarifi();
                frm.frmAllTarifiShow();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get { return text; }
            set { this.text = value; }
        }

        #endregion
    }   
}
