/*
 * Menu command that opens the currency screen: Execude creates a frmValuti and shows it through
 * frmAllValutiShow, which also puts the currency list on the form. ID and STR_ID return fixed
 * strings, and Text is a plain settable property that starts empty.
 */
namespace evveVio.Valuti
{
    using Accounting;
    using evveVio.Base;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class oXValuti : IMenuCommand
    {
        private Image m_Icon;
        private string text = string.Empty;

        public string ID
        {
            get
            {
                return "pr01p16";
            }
        }

        public Image Icon
        {
            get
            {
                return this.m_Icon;
            }
        }

        public string STR_ID
        {
            get
            {
                return "STR_VALUTI";
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public void Execude()
        {
            try
            {
                frmValuti frmValuta = new frmValuti();
                frmValuta.frmAllValutiShow();
            }
            catch (Exception exception)
            {
                // Any exception while creating or showing the form is reported in a message box
                // instead of propagating to the menu.
                MessageBox.Show(exception.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
