/*
 * Changes the fiscal printer's date and time. The constructor reads the FISCPATH and FISCPRINT
 * settings through the IConfigFunction service and builds a CFiscalPromenaNaDatum from them.
 * PromeniDatumVreme then forwards the request to that object only when the license check passes.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Services;
using evveVio.Base;
using static ZalmeDor.LicenseManager;

namespace evveVio.Fiskalizacija
{
    public class CPromenaDatumVreme
    {
        private string m_FiscalPath = "";

        CFiscalPromenaNaDatum cFiscalPromenaDatumVreme;
        public CPromenaDatumVreme()
        {
            // Construction fails immediately if the service registry has no IConfigFunction, so
            // callers must handle an exception from new.
            IConfigFunction cFunctions =(IConfigFunction) oXServices.Services.GetService(typeof(IConfigFunction));
            if (cFunctions == null)
                throw new Exception("iConfigFunctions");

            IConfigObject cPortRS232 = null;
            cPortRS232 = cFunctions.GetConfig("FISCPATH");
            IConfigObject cFiscPrint = null;
            cFiscPrint = cFunctions.GetConfig("FISCPRINT");

            // A missing setting is passed as an empty string rather than null.
            cFiscalPromenaDatumVreme = new CFiscalPromenaNaDatum(cFiscPrint != null ? cFiscPrint.Vrednost : "", cPortRS232 != null ? cPortRS232.Vrednost : "");


            if (cPortRS232 != null)
                m_FiscalPath = cPortRS232.Vrednost.Trim();
        }

        public void PromeniDatumVreme(DateTime datum, DateTime vreme)
        {
            // When the check returns false, the call does nothing and gives the caller no sign of
            // it.
            if (LicenseCheker.isLicense() == true)
            {
                cFiscalPromenaDatumVreme.PromenaNaDatum(datum, vreme);

            }
        }
    }
}
