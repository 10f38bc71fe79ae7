/*
 * Runs a database restore as a menu command, using connection settings loaded from XML when the
 * object is built. Execude first saves those settings back with the database version set to "new",
 * then shows the restore dialog modally. The dialog reports the user's choice through the
 * OnRestoreDatabase event, which sets m_Restore. If a restore was requested, it starts the
 * separate oXRestore program with the connection details and closes this application. Any
 * exception along the way is shown in an error message box.
 */
using System;
using evveVio.Base;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr15p05", "1.0.0", 1, true)]

namespace evveVio.Database
{
    #region Event + EventArgs

    public delegate void RestoreDatabaseEventHandler(object sender,RestoreDatabaseEventArgs arg);
    #region Klasa RestoreDatabaseEventArgs
    /// <summary>
    /// Carries the dialog's restore decision to subscribers; the value is fixed at construction and
    /// can only be read.
    /// </summary>
    public class RestoreDatabaseEventArgs : EventArgs
    {
        private bool m_restore = false;
        public RestoreDatabaseEventArgs(bool restore)
        {
            m_restore = restore;
        }
        public bool Restore
        {
            get { return m_restore; }
        }
    }
    #endregion
    #endregion

    public class oXDearhiviranje : IMenuCommand
    {
        private string text = string.Empty;
        private bool m_Restore = false;
        /// <summary>
        /// The initial instance is replaced in the constructor by the settings loaded from XML.
        /// </summary>
        private CXML m_XML = new CXML();
        private CGetAndSetXML CGetAndSetXML = null;
        private Image m_Icon = null;

        public oXDearhiviranje()
        {
            CGetAndSetXML = new CGetAndSetXML();      
            m_XML = CGetAndSetXML.GetFromXML();
        }       
      
        #region IMenuCommand Members

        public string ID
        {
            // Same identifier as the one given in the assembly's license attribute.
            get { return "pr15p05"; }
        }

        public string STR_ID
        {
            get { return "STR_DEARHIVIRANJE"; }
        }

        /// <summary>
        /// Pokretanje programa za deArhiviranje
        /// </summary>
        public void Execude()
        {
            try
            {               
                //Stari parametri za restore
                string DatabaseName = m_XML.Database + m_XML.WorkYear;
                string Authentisation = m_XML.Authentisation;
                string UserID = m_XML.UserID;
                string Password = m_XML.Password;
                string Server = m_XML.Server;
   
                //Svaki put kada se arhivira DatabaseVersion treba da bude new 
                //jer se baza sacuvava a tek kasnije se radi provera da li je verzija 
                //dobra i u shodno tome se pokrece ConvertSQLServer
                m_XML.DatabaseVersion = "new";
                // Written before the dialog opens, so the stored version is "new" even if the user
                // then cancels.
                CGetAndSetXML.SetToXML(m_XML);

                string aplicationPath = System.AppDomain.CurrentDomain.BaseDirectory;

                frmDeArhiviranje frmDeArhiviranje = new frmDeArhiviranje();
                // Read before ShowDialog, so this is the path the form holds at that moment, not
                // one chosen later in the dialog.
                string BackUpPath = frmDeArhiviranje.BackUpPath;
                frmDeArhiviranje.OnRestoreDatabase += new RestoreDatabaseEventHandler(frmDeArhiviranje_OnRestoreDatabase);

                frmDeArhiviranje.ShowDialog();
                // Stays false unless the dialog raised the event with true before closing.
                if (m_Restore)
                {
                    Process DearhiviranjeProcess = new Process();
                    DearhiviranjeProcess.StartInfo.FileName = aplicationPath + "\\oXRestore\\oXRestore.exe";
                    // Every field, including the first, is preceded by "$", so the argument string
                    // begins with "$". The last field gives oXRestore the path of this executable.
                    DearhiviranjeProcess.StartInfo.Arguments = "$" + DatabaseName + //sadrzi ime baze, trenutne godine
                                                            "$" + BackUpPath +  // sadrzi patanju do .bak fajla 
                                                            "$" + Authentisation +  //Standard, Windows
                                                            "$" + UserID +   //sadrzi userID
                                                            "$" + Password + //sarji password
                                                            "$" + Server + //ime servera i user instance ukoliko postoji
                                                            "$" + Application.ExecutablePath;

                    DearhiviranjeProcess.Start();
                    // Closes this application after starting the restore tool.
                    Application.Exit();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "oXFakturiranje....", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }            
        }
        
        public Image Icon
        {
            get { return m_Icon; }
        }       
        
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        #endregion

        /// <summary>
        /// Records the last decision raised by the dialog so Execude can check it after ShowDialog
        /// returns.
        /// </summary>
        private void frmDeArhiviranje_OnRestoreDatabase(object sender, RestoreDatabaseEventArgs arg)
        {
            m_Restore = arg.Restore;
        }
    }
}
