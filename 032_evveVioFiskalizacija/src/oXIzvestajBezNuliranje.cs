/*
 * Adds a menu command that prints a report through `CPecatiBezNuliranje`, which reads two
 * configuration entries and passes them to `CIzvestajBEZNuliranje`. Each execution builds a new
 * printer object, so the configuration is read again on every run. The report is only printed
 * after a license check passes, and any exception is shown in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;
using static ZalmeDor.LicenseManager;
using Microsoft.Win32;
using ZalmeDor.Services;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr10p01", "1.0.0", 1, true)]

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// The `ID` returned below is the same string given to the assembly-level license attribute
    /// above.
    /// </summary>
    public class oXIzvestajBezNuliranje : IMenuCommand
    {
        private Image m_Icon;
        private String text = String.Empty;

        public oXIzvestajBezNuliranje()
        {

        }

        #region IMenuCommand - Implementacija
        public string ID
        {
            get { return "pr10p01"; }
        }

        public string STR_ID
        {
            get { return "STR_IZVESTAJBEZNULIRANJE"; }
        }
        public void Execude()
        {
            // Exceptions thrown while building the printer or printing are shown to the user and
            // not rethrown.
            try
            {
                CPecatiBezNuliranje pFisk = new CPecatiBezNuliranje();
                pFisk.PecatiIzvestaj();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public Image Icon
        {
            get { return m_Icon; }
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


    public class CPecatiBezNuliranje
    {
        private CIzvestajBEZNuliranje izvestajBezNuliranje;
        public CPecatiBezNuliranje()
        {
            // If the service lookup returns null, construction stops, and `Execude` displays the
            // message "iConfigFunctions".
            IConfigFunction iConfigFunctions = (IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }

            IConfigObject iCoFisSourcepath = null;
            iCoFisSourcepath = iConfigFunctions.GetConfig("FISCPATH");


            IConfigObject iCoFisPath = null;
            iCoFisPath = iConfigFunctions.GetConfig("FISCPRINT");

            // A missing entry becomes an empty string. The print entry is passed first and the
            // path entry second, which is the reverse of the order they were read.
            izvestajBezNuliranje = new CIzvestajBEZNuliranje(iCoFisPath != null ? iCoFisPath.Vrednost : "", iCoFisSourcepath != null ? iCoFisSourcepath.Vrednost : "");
            if (iCoFisSourcepath != null)
            {
                m_FiscalPath = iCoFisSourcepath.Vrednost.Trim();
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so the trimmed path set above is
        /// kept. It stays empty when FISCPATH is absent.
        /// </summary>
        private String m_FiscalPath = "";
        
        #region FiskalnaPecatenjeIzvestajBezNuliranje - Implementacija
        public void PecatiIzvestaj()
        {
            // When the license check fails, the method returns without printing or any message.
            if (LicenseCheker.isLicense())
            {
                izvestajBezNuliranje.IzvestajBEZNuliranje();
            }
        }
        #endregion
    }
}
