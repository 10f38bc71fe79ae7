/*
 * Reads the FISCPATH and FISCPRINT configuration entries once, when the object is built, and hands
 * them to a CIzvestajSONuliranje instance. PecatiIzvestaj then runs that report, but only after a
 * license check.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Services;
using ZalmeDor.Core.Services;
using evveVio.Base;
using System.Net.Sockets;
using static ZalmeDor.LicenseManager;


namespace evveVio.Fiskalizacija
{
    public class CPecatiSoNuliranje
    {
        private CIzvestajSONuliranje izvestajSoNuliranje;
        private string m_FiscalPath = "";

        public CPecatiSoNuliranje()
        {
            IConfigFunction iConfigFunctions = (IConfigFunction)(ZalmeDor.Services.oXServices.Services.GetService(typeof(IConfigFunction)));
            if (iConfigFunctions == null)
            {
                // Without the IConfigFunction service the object cannot be created at all.
                throw new Exception("iConfigFunctions");
            }
            IConfigObject cnt = null;
            cnt = iConfigFunctions.GetConfig("FISCPATH");

            IConfigObject cnt2 = null;
            cnt2 = iConfigFunctions.GetConfig("FISCPRINT");

            // The print setting goes first and the path second. A missing entry becomes an empty
            // string rather than null.
            izvestajSoNuliranje = new CIzvestajSONuliranje(cnt2 != null ? cnt2.Vrednost : "", cnt != null ? cnt.Vrednost : "");

            if (cnt != null)
            {
                m_FiscalPath = cnt.Vrednost.Trim();
            }
      
        }

        public void PecatiIzvestaj()
        {
            // If the license check fails, the method returns without running the report or giving
            // any message.
            if (LicenseCheker.isLicense())
            {
                izvestajSoNuliranje.IzvestajSONuliranje();
            }
        }
    }
}
