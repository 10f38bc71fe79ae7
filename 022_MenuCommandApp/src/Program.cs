/*
 * Starts the desktop application: it shows a splash screen, lets the user pick a language through
 * a dialog whose event writes the choice into the static fields, maps that choice to a language
 * name, then builds the main window and its menu through services looked up from a service
 * container and runs it. The license check decides only the first argument passed to the main
 * window's constructor. License errors show just their message, other startup errors their full
 * text, and the license checker is disposed in every case.
 */
using System;
using System.Windows.Forms;
using Accounting;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using evveVio.Base;
using static ZalmeDor.LicenseManager;
using ZalmeDor.License;

[assembly: ZalmeDor.License.LicenseRequstAtribute("oXRecepcija", "1.0.0", 1, true)]

namespace MenuCommandApp
{
    internal static class Program
    {
        /// <summary>
        /// Holds the display name of the chosen language; stays "EN" unless the language dialog
        /// raises its selection event.
        /// </summary>
        public static string m_language = "EN";
        /// <summary>
        /// Name passed to the language service; stays "English" when no language's display name
        /// matches m_language.
        /// </summary>
        public static string m_languageName = "English";

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // After this point, unhandled exceptions on the UI thread show only their message
            // instead of ending the application.
            Application.ThreadException += Application_ThreadException;
            OXServices.Initialize();

            frmSplashScreenRecepcija frmS = new frmSplashScreenRecepcija();
            frmS.Show();
            // Refresh paints the splash at once, because no message loop is running yet.
            frmS.Refresh();

            try
            {
                frmUserLanguage frmLanguage = new frmUserLanguage();
                frmLanguage.onSelectLanguage += frmLanguage_onSelectLanguage;
                // If the dialog throws, the exception is swallowed and startup goes on with the
                // default language.
                frmLanguage.ShowDialog();
            }
            catch (Exception)
            {
            }
            Application.DoEvents();
            try
            {
                ILanguageManager lm = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
                // Stops at the first language whose display name equals the selection, so its Name
                // becomes the one loaded.
                foreach (Language lng in lm. Languages)
                {
                    if (m_language == lng.DisplayName)
                    {
                        m_languageName = lng.Name;
                        break;
                    }
                }

                if (!LicenseCheker.isLicense())
                {
                    FrmMainStrip frmMain = new FrmMainStrip(true, m_language);
                    ILanguageService lngService = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));
                    // Both services are optional: a null lookup skips loading strings or building
                    // the menu.
                    if (lngService != null) lngService.Load(m_languageName);

                    IMenuService clientMenuService = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
                    if (clientMenuService != null)
                    {
                        clientMenuService.BuildMenu(frmMain.MainMenu, m_language);
                    }

                    // The splash closes only after the menu is built, just before the message loop
                    // starts.
                    frmS.Close();
                    frmS = null;
                    Application.Run(frmMain);
                }
                else
                {
                    FrmMainStrip frmMain = new FrmMainStrip(false, m_language);
                    ILanguageService lngService = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));
                    if (lngService != null) lngService.Load(m_languageName);

                    IMenuService clientMenuService = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
                    if (clientMenuService != null)
                    {
                        clientMenuService.BuildMenu(frmMain.MainMenu, m_language);
                    }

                    frmS.Close();
                    frmS = null;
                    Application.Run(frmMain);
                }
            }
            catch (LicenseException le)
            {

                MessageBox.Show(le.Message, AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after Application.Run returns or after any startup error shown above.
                LicenseCheker.Dispose();
            }

        }

        private static void frmLanguage_onSelectLanguage(object sender, IzborJazikEventArgs arg)
        {
            m_language = arg.Language;
        }
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, "oXRecepcija....", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
