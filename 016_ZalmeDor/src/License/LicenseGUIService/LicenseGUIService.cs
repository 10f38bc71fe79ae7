/*
 * Provides the license dialogs: a manager form listing licensed products found next to the running
 * application, and a notice dialog for one assembly without a license. The manager form is created
 * once in OnInitialize and reused, so ShowLicenceManager does nothing before initialization.
 * Products are found by loading each .exe and .dll in the base directory and its Plugins folder
 * and keeping those whose attribute requests a license. LicenseChekerService is then asked whether
 * each one is licensed. Other services are looked up from LicenseServices.Services on each call.
 */
using System;
using System.Collections;
using ZalmeDor.Core.Services;
using System.Reflection;
using System.IO;

namespace ZalmeDor.License.LicenseGUIService
{

    /// <summary>
    /// Summary description for LicenseGUIService.
    /// </summary>
    public class LicenseGUIService : AbstractService, ILicenseGUIService
    {
        /// <summary>
        /// Single form instance reused by every ShowLicenceManager call; its product list is
        /// cleared and rebuilt before each display.
        /// </summary>
        private frmLicecesManager m_LicenceMainForm;

        public LicenseGUIService()
            : base()
        {
        }

        protected override void OnInitialize(EventArgs e)
        {
            base.OnInitialize(e);
            m_LicenceMainForm = new frmLicecesManager();
        }

        /// <summary>
        /// Shows the product Manager form
        /// </summary>
        public void ShowLicenceManager()
        {
            if (m_LicenceMainForm != null)
            {
                // Rescans the folders on every call, so the list reflects the files and licenses
                // present when the dialog opens.
                ReadAllInstaledProducts();
                m_LicenceMainForm.ShowDialog();
            }
        }

        /// <summary>
        /// Prikazuva informativen dialog dokolku apalikacijata 
        /// ne e validna
        /// </summary>
        public void ShowLicenseManager(System.Reflection.Assembly asm)
        {
            LicenseRequstAtribute licReqAtrib = null;
            try
            {
                AssemblyService assmService = (AssemblyService)LicenseServices.Services.GetService(typeof(AssemblyService));
                licReqAtrib = assmService.isAssemblyRequestLicence(asm);

                // Assemblies without the attribute, or whose attribute does not request a license,
                // get no dialog.
                if (licReqAtrib == null || !licReqAtrib.RequestLicense)
                {
                    return;

                }

                string major = "0";
                string minor = "0";
                string bild = "0";

                // Version needs at least three dot-separated parts: "2.1.7" gives major 2, minor
                // 1, build 7. With fewer parts, indexing throws and the empty catch skips the
                // dialog.
                string[] ver = licReqAtrib.Version.Split(new char[] { '.' });
                major = ver[0];
                minor = ver[1];
                bild = ver[2];

                CApplication capp = new CApplication(licReqAtrib.Name, major, minor, bild, licReqAtrib);
                frmNoLicense notLic = new frmNoLicense(capp);

                notLic.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
        //Sostavuvanje na lista od sve instalirani aplikacije 
        private void ReadAllInstaledProducts()
        {
            AssemblyService assmService = (AssemblyService)LicenseServices.Services.GetService(typeof(AssemblyService));

            m_LicenceMainForm.ClearProducts();
            // BaseDirectory normally ends with a path separator, which is why "Plugins\" is
            // appended directly below.
            string filePath = AppDomain.CurrentDomain.BaseDirectory;
            ArrayList filesList = new ArrayList();
            //all executables
            string[] dirListEx = Directory.GetFiles(filePath, "*.exe");
            if (dirListEx != null)
            {
                filesList.AddRange(dirListEx);
            }
            //all dll
            dirListEx = Directory.GetFiles(filePath, "*.dll");
            if (dirListEx != null)
            {
                filesList.AddRange(dirListEx);
            }
            //all Plugins dlls
            dirListEx = null;
            if (Directory.Exists(filePath + @"Plugins\"))
            {
                dirListEx = Directory.GetFiles(filePath + @"Plugins\", "*.dll");
            }

            if (dirListEx != null)
            {
                filesList.AddRange(dirListEx);
            }

            #region Ovde sekvenco se proveruva najpred dali fajlot e Assembly
            //ako toa e assembli se sozdava nov CAppoliction objekt,a potoa se dodava
            //vo listata  od produkti a preku form
            foreach (string filename in filesList)
            {
                CApplicationEx capp = null;
                Assembly asm = null;
                try
                {
                    //load assembly
                    asm = Assembly.LoadFile(filename);
                    LicenseRequstAtribute licReqAtrib = null;

                    licReqAtrib = assmService.isAssemblyRequestLicence(asm);
                    if (licReqAtrib != null && licReqAtrib.RequestLicense)
                    {
                        capp = this.CreateApplication(licReqAtrib, asm, filename);
                    }
                }
                catch (Exception)
                {
                }
                // capp is set only when the load succeeded and a license was requested, so asm is
                // a valid assembly for the check below.
                if (capp != null)
                {
                    LicenseChekerService licenseService = (LicenseChekerService)LicenseServices.Services.GetService(typeof(LicenseChekerService));
                    string dir = string.Empty;
                    // The out string is discarded; only the licensed flag is passed to the form.
                    bool isLic = licenseService.isLicense(asm,out dir);
                    m_LicenceMainForm.AddInsteledProduct(capp, isLic);
                }
                asm = null;

                #endregion
            }

        }
        /// <summary>
        /// Creates the application object from the assembly attributes
        /// </summary>
        /// <param name="licReqAtrib">source attribute</param>
        /// <param name="asm">Assemlby</param>
        /// <param name="installPath">Assembly path</param>
        /// <returns>CApplicationEx</returns>
        private CApplicationEx CreateApplication(LicenseRequstAtribute licReqAtrib, System.Reflection.Assembly asm, string installPath)
        {
            string major = "0";
            string minor = "0";
            string bild = "0";

            AssemblyService assmService = (AssemblyService)LicenseServices.Services.GetService(typeof(AssemblyService));
            // Uses the same three-part version rule; an exception here propagates to
            // ReadAllInstaledProducts, whose catch drops that file.
            string[] ver = licReqAtrib.Version.Split(new char[] { '.' });
            major = ver[0];
            minor = ver[1];
            bild = ver[2];

            // The description comes from the assembly attribute, while the name and version come
            // from the license attribute.
            string desc = assmService.GetAssemblyDescription(asm);

            CApplicationEx capp = new CApplicationEx(licReqAtrib.Name, major, minor, bild, installPath, desc, licReqAtrib);
            return capp;
        }

    }

    
}
