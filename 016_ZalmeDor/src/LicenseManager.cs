/*
 * Entry point that application code calls to check its own license. Each check takes the assembly
 * that called it and passes it to LicenseChekerService. The isLicense overloads show a dialog when
 * the check fails and then check once more, so a license added in the dialog counts; the
 * isLicenseEx overloads only check. One instance is created statically and exposed through
 * LicenseCheker, and disposing it unloads all license services.
 */
using System;
using System.Reflection;
using ZalmeDor.Core.Services;

namespace ZalmeDor
{
    /// <summary >
    /// Clas LicenseManager se koristi za pristap do metodite za
    /// upravuvanje so klucevite.Klasata e singleton
    /// </summary >
    public class LicenseManager:IDisposable
    {
        /// <summary>
        /// Created when the type is first used; the private constructor keeps this the only
        /// instance.
        /// </summary>
        static private LicenseManager m_LicenseCheker = new LicenseManager();

        #region Constructors
        private LicenseManager()
        {
        }
        public static LicenseManager LicenseCheker
        {
            get
            {
                return m_LicenseCheker;
            }
        }
        #endregion

        /// <summary >
        /// Funkcija za proverka dal e validna licenca.
        /// </summary >
        public bool isLicense()
        {
            bool retVal = false;
            // GetCallingAssembly selects whose license is checked, so this method must be called
            // directly from the licensed code; JIT inlining can change what it returns.
            System.Reflection.Assembly callAss = System.Reflection.Assembly.GetCallingAssembly();
            LicenseChekerService chekService = (LicenseChekerService)License.LicenseServices.Services.GetService(typeof(LicenseChekerService));
            string msgTitle = "";
            retVal= chekService.isLicense(callAss,out msgTitle);
            if (!retVal)
            {
                License.LicenseGUIService.ILicenseGUIService licGui = (License.LicenseGUIService.ILicenseGUIService)License.LicenseServices.Services.GetService(typeof(License.LicenseGUIService.ILicenseGUIService));
                // The per-assembly notice dialog returns at once when the assembly requests no
                // license.
                licGui.ShowLicenseManager(callAss);
                // The second check picks up a license added while the dialog was open.
                retVal = chekService.isLicense(callAss, out msgTitle);
            }
            return retVal;
        }

        public bool isLicense(out string msgTitle)
        {
            msgTitle = string.Empty;
            bool retVal = false;
            System.Reflection.Assembly callAss = System.Reflection.Assembly.GetCallingAssembly();
            LicenseChekerService chekService = (LicenseChekerService)License.LicenseServices.Services.GetService(typeof(LicenseChekerService));
            retVal = chekService.isLicense(callAss,out msgTitle);
            if (!retVal)
            {
                License.LicenseGUIService.ILicenseGUIService licGui = (License.LicenseGUIService.ILicenseGUIService)License.LicenseServices.Services.GetService(typeof(License.LicenseGUIService.ILicenseGUIService));
                // Unlike the parameterless overload, this one opens the full product manager
                // instead of the notice dialog.
                licGui.ShowLicenceManager();
                retVal = chekService.isLicense(callAss, out msgTitle);
            }
            return retVal;
        }

        public bool isLicenseEx()
        {
            bool retVal = false;
            System.Reflection.Assembly callAss = System.Reflection.Assembly.GetCallingAssembly();
            LicenseChekerService chekService = (LicenseChekerService)License.LicenseServices.Services.GetService(typeof(LicenseChekerService));
            string msgTitle = "";
            // Check only: no dialog is shown and there is no second attempt.
            retVal = chekService.isLicense(callAss, out msgTitle);
           
            return retVal;
        }

        public bool isLicenseEx(out string msgTitle)
        {
            msgTitle = string.Empty;
            bool retVal = false;
            System.Reflection.Assembly callAss = System.Reflection.Assembly.GetCallingAssembly();
            LicenseChekerService chekService = (LicenseChekerService)License.LicenseServices.Services.GetService(typeof(LicenseChekerService));
            retVal = chekService.isLicense(callAss, out msgTitle);
            
            return retVal;
        }
        /// <summary>
        /// Prikazuva dizlog za upravuvanje so licenci.
        /// Od ovoj del se vrsi prikaz na sostoista za validnost i 
        /// instalacija na validni diskti 
        /// </summary>
        public void ShowLicenseManager()
        {
            License.LicenseGUIService.ILicenseGUIService licGui = (License.LicenseGUIService.ILicenseGUIService)License.LicenseServices.Services.GetService(typeof(License.LicenseGUIService.ILicenseGUIService));
            licGui.ShowLicenceManager();
        }
        /// <summary>
        /// Za programite koi kako neobratbena podrska imaat executionhosti
        /// treba da frlat exception ako nisu validni licencite.
        /// Ovaa funkcija vo ExecutionHostot da frla exception
        /// i taj ex da go handlira raboniconot
        /// </summary>
        public void ThrowLicenseException()
        {
            // Builds the message from the calling assembly's license attribute when it has one,
            // writes it to the event log as a failure audit, then throws it.
            System.Reflection.Assembly callAss = System.Reflection.Assembly.GetCallingAssembly();
            License.AssemblyService assmService = (License.AssemblyService)License.LicenseServices.Services.GetService(typeof(License.AssemblyService));
            License.LicenseRequstAtribute licReqA = assmService.isAssemblyRequestLicence(callAss);
            ZalmeDor.License.LicenseException licEx = null;
            if (licReqA != null)
            {
                string msg = ":\n  ";
                msg += licReqA.Name + "\n  Version: " + licReqA.Version;
                licEx = new ZalmeDor.License.LicenseException(msg);
            }
            else
            {
                licEx = new ZalmeDor.License.LicenseException();
            }
            // The app domain's friendly name is used as the event log source.
            System.Diagnostics.EventLog.WriteEntry(System.AppDomain.CurrentDomain.FriendlyName, licEx.Message, System.Diagnostics.EventLogEntryType.FailureAudit);
            throw licEx;
        }
        #region  IDisposable Members

        public void Dispose()
        {
            try
            {
                // Accessing Services here creates and initializes the manager if it does not exist
                // yet, and only then unloads.
                License.LicenseServices.Services.UnloadAllServices();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The finalizer also calls Dispose, so services are unloaded even without an explicit
        /// Dispose; the catch there keeps exceptions out of the finalizer thread.
        /// </summary>
        ~LicenseManager()
        {
            Dispose();
        }
        #endregion
    }
}
