/*
 * Starts a configured backup target from a menu action and reads the work year from local database
 * settings. The constructor runs only if the license check passes. It first calls ConfigStatus to
 * fill m_BackUpPath, then opens that path through the shell and shows a localized notice.
 * GetWorkYear is static and separate; it parses Database.xml in the startup folder.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using evveVio.Base;

using ZalmeDor.Services;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.Core.Services;
using static ZalmeDor.LicenseManager;

namespace evveVio.Database
{
    public class cNaMedium
    {
        /// <summary>
        /// Stays empty until ConfigStatus sets it, and the constructor reads it right after that
        /// call, so the call must come first.
        /// </summary>
        private string m_BackUpPath = string.Empty;
        public cNaMedium()
        {
            if (LicenseCheker.isLicense())
            {
                // This call is outside the try below, so a missing config service goes to the
                // caller instead of being shown here.
                ConfigStatus();
                try
                {
                    Process RunBackup = new Process();
                    RunBackup.StartInfo.FileName = m_BackUpPath;
                    // With shell execution the path can be a document or a folder, not only an
                    // executable.
                    RunBackup.StartInfo.UseShellExecute = true;
                    RunBackup.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    RunBackup.Start();
                    Thread.Sleep(500);
                    MessageBox.Show(Lang.GetString("messNaMedium"), Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }
        private void ConfigStatus()
        {
            IConfigFunction iConfigFunctions = (IConfigFunction)((ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }
            IConfigObject iConfigObject = null;
            iConfigObject = iConfigFunctions.GetConfig("BACKUP_PATH");
            // The value is trimmed first, so a setting of only spaces takes the startup-folder
            // branch.
            string Vrednost = iConfigObject.Vrednost.Trim();
            if (Vrednost != "")
            {
                FileInfo file = new FileInfo(Vrednost);
                m_BackUpPath = file.FullName;
            }
            else //if no path
                m_BackUpPath = Application.StartupPath + "\\";
        }
        public static string GetWorkYear()
        {
            string WorkYear = String.Empty;

            try
            {
                String File = Application.StartupPath + "\\Database.xml";
                XmlDocument doc = new XmlDocument();
                doc.Load(File);

                // Only top-level nodes are scanned, so Connection must be the document root; if
                // several WorkYear children appear, the last one wins.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.Name == "Connection")
                    {
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            if (childNode.FirstChild != null)
                            {
                                switch (childNode.Name)
                                {
                                    case "WorkYear":
                                        WorkYear = childNode.FirstChild.InnerText.Trim();
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            // Load and parse failures are swallowed, so the result is the empty string or whatever
            // was read before the failure.
            return WorkYear;
        }

    }
}
