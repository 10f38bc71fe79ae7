using System;
using System.Reflection;
using ZalmeDor.Core.Services;
using ZalmeDor.License.SoftwareLicense;
namespace ZalmeDor
{
    /// <summary>
    /// Servis za proverka na validna licenca
    /// </summary>
    public class LicenseChekerService : AbstractService
    {
        /// <summary>
        /// Funkcija za proverka na licenca
        /// </summary>
        /// <param name="asm">Assembly za koj se vrsi proverka na licencata</param>
        /// <returns>T-Ako e validna licenca, F-nije validna licenca</returns>
        public bool isLicense(Assembly asm,out string msgTitle)
        {
            // msgTitle is always empty here. hasp and demo are never set true in this method, so
            // only the software license result decides the outcome. Any exception leaves the
            // result false.
            msgTitle = string.Empty;
            bool retVal = false;
            bool softLicense = false;
            bool hasp = false;
            bool demo = false;
            License.LicenseRequstAtribute licReqAtrib = null;

            try
            {
                License.AssemblyService assmService = (License.AssemblyService)License.LicenseServices.Services.GetService(typeof(License.AssemblyService));
                licReqAtrib = assmService.isAssemblyRequestLicence(asm);
                if (licReqAtrib == null || !licReqAtrib.RequestLicense)
                {
                    // The finally block still runs, but true is already fixed as the return value.
                    return true;
                }

                License.SoftwareLicense.SoftwareLicenseService Softlicense = (License.SoftwareLicense.SoftwareLicenseService)License.LicenseServices.Services.GetService(typeof(License.SoftwareLicense.SoftwareLicenseService));
                softLicense=Softlicense.isLicenced(licReqAtrib);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Proverka dal e nekoj od licencniot mehanizam ok
                if (softLicense)
                {
                    retVal = softLicense;
                    msgTitle = String.Empty;
                }
                else if (hasp)
                {
                    retVal = hasp;
                }
                else if (demo)
                {
                    retVal = true;
                    msgTitle = string.Empty;
                }
            }
            return retVal;
        }

    }
}
