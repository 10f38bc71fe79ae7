/*
 * Opens a backup location through the Windows shell, after a license check, and then shows a
 * localized information message. It also reads a work year from an XML file beside the executable.
 * The constructor does all of the work: it calls ConfigStatus to fill m_BackUpPath, and then it
 * starts a process on that path. GetWorkYear is static and does not use that state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text;
using evveVio.Base;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using System.Resources;
using System.Diagnostics;
using System.Threading;

namespace evveVio.Database
{
	public class cOdMedium
	{
        /// <summary>
        /// Holds the full path set by ConfigStatus, or the startup directory with a trailing
        /// backslash when no path is configured.
        /// </summary>
        string m_BackUpPath = string.Empty;

		public cOdMedium()
		{
            // When the license check fails, the object is built with no side effects: nothing is
            // opened and no message is shown.
            if (ZalmeDor.LicenseManager.LicenseCheker.isLicense())
            {                
                ConfigStatus();

                
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = m_BackUpPath;
                    // Shell execution lets a folder or a document open in its associated program
                    // rather than requiring an executable.
                    p.StartInfo.UseShellExecute = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    p.Start();
                    // Waits half a second so the shell window has time to appear before the modal
                    // message box.
                    Thread.Sleep(500);
                    MessageBox.Show(MultiLang.Lang.GetString("messOdMedium"),
                                    MultiLang.Lang.GetString("messInformation"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                catch (Exception e)
                {
                    // Only failures while starting the process are caught here; exceptions from
                    // ConfigStatus propagate to whoever constructs the object.
                    MessageBox.Show(e.ToString());
                }

            }          
		}

        void ConfigStatus()
        {
            IConfigFunction iConfigFunctions = (IConfigFunction)((ZalmeDor.Core.Services.ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                // Aborts construction when the configuration service cannot be resolved.
                throw (new Exception("iConfigFunctions"));
            }

            IConfigObject obj = null;
            obj = iConfigFunctions.GetConfig("BACKUP_PATH");
            string val = obj.Vrednost.Trim();
            if (val != "")
            {
                // FileInfo resolves a relative configured path against the current directory, so
                // m_BackUpPath always ends up absolute.
                FileInfo dir = new FileInfo(val);
                m_BackUpPath = dir.FullName;
                return;
            }

            m_BackUpPath = Application.StartupPath + @"\";            
        }

        /// <summary>
        /// Returns an empty string when the file is missing, the XML is malformed, or no WorkYear
        /// element has content.
        /// </summary>
        public static string GetWorkYear()
        {
            string godina = string.Empty;

            try
            {
                string dataBaseFile = Application.StartupPath + @"\Database.xml";

                XmlDocument doc = new XmlDocument();
                doc.Load(dataBaseFile);
                // Only the document's top-level nodes are scanned, so the value is found only when
                // Connection is the root element.
                foreach (XmlNode xmlNode in doc.ChildNodes)
                {
                    if (xmlNode.Name.Equals("Connection"))
                    {
                        foreach (XmlNode childNOde in xmlNode.ChildNodes)
                        {
                            if (childNOde.FirstChild != null)
                            {
                                switch (childNOde.Name)
                                {
                                    case "WorkYear":
                                        // Takes the trimmed text of the first child node; if
                                        // several WorkYear elements exist, the last one wins.
                                        godina = childNOde.FirstChild.InnerText.Trim();
                                        break;
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }            

            return godina;
        }
	}
}
