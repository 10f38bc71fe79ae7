/*
 * Runs the detailed financial report for a date range. The constructor gets the config service,
 * reads the FISCPRINT and FISCPATH entries and passes their values to a new
 * CDetalenFinansiskiIzvestaj. DetalenOdDatumDoDatum then hands the range to that object, but only
 * when the license check passes.
 */
using System;
namespace evveVio.Fiskalizacija
{   
	public class CDetalen
	{   
        private string m_FiscalPath="";
        private CDetalenFinansiskiIzvestaj cDetalenFinansiskiIzvestaj;

		public CDetalen()
		{   
            evveVio.Base.IConfigFunction p_iConfigFunctions = (Base.IConfigFunction)ZalmeDor.Services.oXServices.Services.GetService(typeof(Base.IConfigFunction));
            if(p_iConfigFunctions == null)
            { 
                // Thrown before any config entry is read, so no report object is created.
                throw new Exception("iConfigFunctions"); 
            }

            evveVio.Base.IConfigObject fiscalPath     = null;
            fiscalPath =p_iConfigFunctions.GetConfig("FISCPATH");
            evveVio.Base.IConfigObject fiscalPrint = null;
            fiscalPrint = p_iConfigFunctions.GetConfig("FISCPRINT");

            // A missing entry is passed as an empty string, so the report object never gets null.
            cDetalenFinansiskiIzvestaj = new CDetalenFinansiskiIzvestaj(fiscalPrint != null ? fiscalPrint.Vrednost : "", fiscalPath != null ? fiscalPath.Vrednost : "");

            if(fiscalPath!=null)
            {
                // Only this field holds the trimmed path; the report object got the untrimmed
                // value.
                m_FiscalPath=fiscalPath.Vrednost.Trim();
            }

		}

        public void DetalenOdDatumDoDatum(DateTime odDatum, DateTime doDatum)
		{   
            // If the license check fails, nothing happens and no message is shown.
            if (ZalmeDor.LicenseManager.LicenseCheker.isLicense() == true)
            {   
                cDetalenFinansiskiIzvestaj.DetalenFinansiski(odDatum, doDatum);
            }
		}

	}
}
