/*
 * Prints a short financial report for a date range on a fiscal printer, using printer and path
 * settings read from configuration once, when the object is built. The constructor throws when the
 * configuration service is missing, and the report call passes through only when the license check
 * succeeds.
 */
using System;

using ZalmeDor.Services;
using ZalmeDor.Core.Services;
using evveVio.Base;
using System.Windows.Forms;

using static ZalmeDor.LicenseManager;

namespace evveVio.Fiskalizacija
{
    public class CSkraten
    {
        private CSkratenFinanskiIzvestaj cSkratenFinansiskiIzvestaj;
        private string m_FiscalPath = "";

        public CSkraten()
        {
            IConfigFunction iConfigFunctions = (IConfigFunction)(((ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction)));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }
            IConfigObject IConfig = null;
            IConfig = iConfigFunctions.GetConfig("FISCPATH");

            IConfigObject PrinterConfig = null;
            PrinterConfig = iConfigFunctions.GetConfig("FISCPRINT");

            // A missing setting becomes an empty string rather than an error; the printer value
            // goes first and the path second.
            cSkratenFinansiskiIzvestaj = new CSkratenFinanskiIzvestaj(PrinterConfig != null ? PrinterConfig.Vrednost : "", IConfig != null ? IConfig.Vrednost : "");

            if (IConfig != null)
            {
                m_FiscalPath = IConfig.Vrednost.Trim();

            }
        }

       

        public void SkratenOdDatumDoDatum(DateTime odDatum, DateTime doDatum)
        {
            // When the license check fails, the call returns without printing and without any
            // message.
            if (LicenseCheker.isLicense())
            {
                cSkratenFinansiskiIzvestaj.SkratenFinansiski(odDatum, doDatum);
            }
        }




    }
}
