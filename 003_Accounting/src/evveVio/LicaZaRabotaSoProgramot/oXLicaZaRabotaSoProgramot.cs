/*
 * Menu command implementing IMenuCommand that opens frmLicaZaRabotaSoProgramot. The constructor
 * loads an embedded PNG as the icon, ID and STR_ID return fixed strings, and Execude builds the
 * form and calls frmAllLicaShow.
 */
using System;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using System.Drawing;

namespace evveVio.LicaZaRabotaSoProgramot
{
    public class oXLicaZaRabotaSoProgramot : IMenuCommand
    {
        private Image m_Icon;

        public oXLicaZaRabotaSoProgramot()
        {
            m_Icon = Base.ResourceHelper.GetManifestResourceImage(GetType(),
                                                    "evveVio.LicaZaRabotaSoProgramot.licazarabota.png");
        }

        public string ID
        {
            get { return "pr01p05"; }
        }

        public string STR_ID
        {
            get { return "STR_LICA_ZA_RABOTA_SO_PROGRAMOT"; }
        }

        public void Execude()
        {
            try
            {
                Accounting.frmLicaZaRabotaSoProgramot frmGetLica = new Accounting.frmLicaZaRabotaSoProgramot();
                frmGetLica.frmAllLicaShow();
            }
            catch (Exception ex)
            {
                // Any error from building or showing the form is reported in an error message box
                // instead of reaching the menu.
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public Image Icon
        {
            get { return m_Icon; }
        }
        private string text = string.Empty;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }
}
