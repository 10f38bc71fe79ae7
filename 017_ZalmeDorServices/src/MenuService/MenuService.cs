/*
 * Builds the main menu from rows of tblMeni and binds its entries to IMenuCommand objects found in
 * plug-in assemblies. InitializeService scans the startup folder for files matching pr*p*.dll and
 * stores each public, non-abstract IMenuCommand in m_MenuActionsTable under its ID. BuildMenu
 * walks column numbers 1 up to the highest Colona and creates one top-level item per column with a
 * sub-item per row. Each item's Tag holds a key built from column and row, and a click runs
 * Execude on the command stored under that key. A command therefore acts only if its ID uses the
 * same key format.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using evveVio.Base;
using System.Drawing;
using ZalmeDor.Services;

namespace ZalmeDor.Services.MenuService {
    /// <summary>
    /// Summary description for MenuService.
    /// </summary>
    internal class MenuService : AbstractService, IMenuService {
        #region Construction

        /// <summary>
        /// The table is created here rather than in InitializeService, so MenuCommandsTable returns
        /// an empty table, not null, before plug-ins are loaded.
        /// </summary>
        public MenuService() {
            m_MenuActionsTable = new Hashtable();
        }

        public override void InitializeService() {
            base.InitializeService();

            LoadIMenuAssemblies();

            m_isInitialize = true;

        }

        #endregion

        #region IMenuService Members

        private MainMenu m_MainMenu;
        private Hashtable m_MenuActionsTable;

        public void BuildMenu(MainMenu mainMenu, string language) {
            m_MainMenu = mainMenu;

            ReadMenu(language);
        }

        public Hashtable MenuCommandsTable {
            get { return m_MenuActionsTable; }
        }

        #endregion

        private void ReadMenu(string language) {

            // If tblMeni is empty, MAX returns NULL and the cast in GetMaxKolni fails. That
            // failure is caught, 0 is returned, and no menu is built. A column number with no rows
            // in between gives no top-level item.
            int maxKoloni = GetMaxKolni();

            // The builder is chosen by m_MainMenu alone. Once BuildMenu has been given a MainMenu,
            // later calls through the MenuStrip overload still fill that MainMenu.
            for (int i = 1; i <= maxKoloni; i++) {
                if (m_MainMenu != null) {
                    ReadSubMenu(i, language);

                }
                else {
                    ReadSubMenuStrip(i, language);
                }
                
            }
        }

        /// <summary>
        /// Reads the top menu items from the database
        /// </summary>
        private void ReadSubMenu(int menuIndex, string language) {

            SqlCommand objSql = new SqlCommand();
            // The language is stripped of non-word characters and appended to the NASLOV column
            // name, so "en-US" selects NASLOVenUS. A null language selects plain NASLOV.
            string columnSuffix = language == null ? string.Empty : Regex.Replace(language, @"\W", string.Empty);
            objSql.CommandText = "select Red,NASLOV" + columnSuffix + " from tblMeni where Colona=@Colona  ORDER BY Red";

            SqlDataReader objReader = null;
            MenuItem mi = null;
            try {
                ISqlConnectionService sqlServices = (ISqlConnectionService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ISqlConnectionService));
                objSql.Connection = sqlServices.SQLConnection;
                objSql.Parameters.Add("@Colona", SqlDbType.Int).Value = menuIndex;

                objReader = objSql.ExecuteReader();

                // setup menu

                if (objReader.HasRows) {
                    // "Grupa" is a placeholder caption. The row with Red 0, which ORDER BY Red
                    // brings first, replaces it with the column's title and key.
                    mi = new MenuItem("Grupa");
                    while (objReader.Read()) {

                        int red = objReader.GetInt32(0);
                        // Column 3, row 7 gives the key "pr03p07". The same key names the plug-in
                        // command the entry runs.
                        string key = string.Format("pr{0:D2}p{1:D2}", menuIndex, red);
                        string naslov = objReader.GetString(1);
                        if (red == 0) {
                            mi.Text = naslov;
                            mi.Tag = key;
                        }
                        else {
                       
                        // The caption puts the row number first in two digits: row 7 shows as "07.
                        // " followed by the title.
                        MenuItem subMenuItem = new MenuItem(string.Format("{0:D2}. {1}",red,naslov));
                        subMenuItem.Tag = key;
                        subMenuItem.Click += new EventHandler(mi_Click);
                        mi.MenuItems.Add(subMenuItem);
                        }
}
                }
            }
            catch {
                // no rows, or some error ?
            }
            finally {
                objSql.Connection = null;
                objSql.Dispose();
                objSql = null;

                if (objReader != null)
                    objReader.Close();
                
                objReader = null;

                // This runs even after an error, so a column whose reading failed partway still
                // gets the items built before the failure.
                if (mi != null)
                    m_MainMenu.MenuItems.Add(mi);
            }
        }

        /// <summary>
        /// Reads the highest menu column number from the database
        /// </summary>
        private int GetMaxKolni() {

            int retVal = 0;

            SqlCommand objSql = new SqlCommand();
            objSql.CommandText = "select Max(Colona) from tblMeni ";
            
            try {
                ISqlConnectionService sqlServices = (ISqlConnectionService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ISqlConnectionService));
                objSql.Connection = sqlServices.SQLConnection; 

                retVal = (int)objSql.ExecuteScalar();


            }
            catch {
                // no rows, or some error ?
            }
            finally {
                objSql.Connection = null;
                objSql.Dispose();
                objSql = null;
            }

            return retVal;

        }


        // Reads IMenuinterfaces and extracts all classes that implement this interface 
        // and then invokes an instance
        private void LoadIMenuAssemblies() {

            // perhaps there will be a problem with multiple class in assembly. 
            string[] files = Directory.GetFiles(Application.StartupPath, "pr*p*.dll");

            foreach (string file in files) {
                Assembly loadedAssembly = null;
                try {
                    // Any failure while loading the file, listing its types or creating a command
                    // skips the rest of that assembly, but commands added before it stay in the
                    // table. A second command with an ID already in the table makes Hashtable.Add
                    // throw, and that counts as such a failure.
                    loadedAssembly = Assembly.LoadFile(file);
                    // getting all types
                    Type[] allAssemblyTypes = loadedAssembly.GetTypes();

                    foreach (Type type in allAssemblyTypes) {
                        if (type.IsPublic) {
                            if (type.IsAbstract) {
                                // abstract class -> go to next
                                continue;
                            }
                            else {
                                // current type is not an abstract class
                                Type menuItemType = type.GetInterface("evveVio.Base.IMenuCommand");

                                if (menuItemType != null) {
                                    // current type has an IMenuCommand interface 
                                    IMenuCommand IMenuCommand = (IMenuCommand)Activator.CreateInstance(type);

                                    if (IMenuCommand != null) {
                                        m_MenuActionsTable.Add(IMenuCommand.ID, IMenuCommand);
                                    }
                                }
                            }
                        }
                    }
                }
                catch {
                }
                finally {
                    loadedAssembly = null; // (clean up !)
                }
            }
        }

        private void mi_Click(object sender, EventArgs e) {

            try {
                // A tag with no matching command does nothing. An exception thrown by the command
                // is shown in full in a message box instead of being passed on.
                string key = (string)(sender as System.Windows.Forms.MenuItem).Tag;

                IMenuCommand cmd = null;
                if (m_MenuActionsTable.ContainsKey(key) == true) {
                    cmd = (IMenuCommand)m_MenuActionsTable[key];
                }

                if (cmd != null) {

                    cmd.Execude();

                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }

        }

        private MenuStrip m_MenuStrip;
        public void BuildMenu(MenuStrip mainMenu, string language) {
            m_MenuStrip = mainMenu;
            ReadMenu(language);
        }


        private void ReadSubMenuStrip(int menuIndex, string language) {

            SqlCommand objSql = new SqlCommand();
            // Unlike the MainMenu path, the column name carries no language suffix. Each title is
            // translated through ILanguageService.GetString instead.
            objSql.CommandText = "select Red,NASLOV from tblMeni where Colona=@Colona  ORDER BY Red";

            SqlDataReader objReader = null;
            ToolStripMenuItem mi = null;
            try {
                ISqlConnectionService sqlServices = (ISqlConnectionService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ISqlConnectionService));
                objSql.Connection = sqlServices.SQLConnection;
                objSql.Parameters.Add("@Colona", SqlDbType.Int).Value = menuIndex;

                ILanguageService luService = (ILanguageService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ILanguageService));
                objReader = objSql.ExecuteReader();

                // setup menu

                if (objReader.HasRows) {
                    mi = new ToolStripMenuItem("Grupa");
                    while (objReader.Read()) {

                        int red = objReader.GetInt32(0);
                        string key = string.Format("pr{0:D2}p{1:D2}", menuIndex, red);
                        string naslov = luService.GetString(objReader.GetString(1));
                        if (red == 0) {
                            mi.Text = naslov;
                            mi.Tag = key;
                        }
                        else if (naslov.StartsWith("-")) {
                            mi.DropDownItems.Add("-");
                        }
                        else {

                            ToolStripMenuItem subMenuItem = new ToolStripMenuItem(string.Format("{0:D2}. {1}", red, naslov));
                            subMenuItem.Tag = key;
                            subMenuItem.Click += new EventHandler(mi_Click_Strip);
                            IMenuCommand cmd = null;
                            // A matching command gives the entry its icon and receives the
                            // translated title in its Text property. Entries with no command show
                            // no image and do nothing when clicked.
                            if (m_MenuActionsTable.ContainsKey(key) == true)
                            {
                                cmd = (IMenuCommand)m_MenuActionsTable[key];
                            }
                            if (cmd != null)
                            {
                                subMenuItem.Image = cmd.Icon;
                                cmd.Text = naslov;
                            }
                            else
                            {
                                subMenuItem.Image = null;
                            }

                            mi.DropDownItems.Add(subMenuItem); 

                        }
                    }
                }
            }
            catch {
                // no rows, or some error ?
            }
            finally {
                objSql.Connection = null;
                objSql.Dispose();
                objSql = null;

                if (objReader != null)
                    objReader.Close();

                objReader = null;

                // This lookup runs in the finally block once per column. If IConfigFunction is not
                // registered, the exception raised here replaces any error caught above.
                IConfigFunction configService = (IConfigFunction)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(IConfigFunction));

                if (configService == null)
                    throw new Exception("iConfigFunctions");

                IConfigObject configObject = null;

                // GetConfig returns null on a missing key or on error. That is then treated as a
                // home currency other than "ДЕН".
                configObject = configService.GetConfig("DOMASNA_VALUTA");
                // Only when DOMASNA_VALUTA equals that literal is every column added. Otherwise
                // the columns whose top item is tagged pr09p00 or pr10p00, meaning columns 9 and
                // 10 with a Red 0 row, are left out. A column without a Red 0 row has a null Tag
                // and is always added.
                if (configObject != null && configObject.Vrednost == "ДЕН")
                {
                    if (mi != null)
                        m_MenuStrip.Items.Add(mi);
                }
                else if (mi != null && (string)mi.Tag != "pr09p00" && (string)mi.Tag != "pr10p00")
                    m_MenuStrip.Items.Add(mi);
            }
        }

        // MenuStrip.ToolMenuItem.Click
        private void mi_Click_Strip(object sender, EventArgs e) {

            try {
                // This is the same lookup and error handling as mi_Click, for ToolStripMenuItem
                // senders.
                string key = (string)(sender as System.Windows.Forms.ToolStripMenuItem).Tag;

                IMenuCommand cmd = null;
                if (m_MenuActionsTable.ContainsKey(key) == true) {
                    cmd = (IMenuCommand)m_MenuActionsTable[key];
                }

                if (cmd != null) {
                    cmd.Execude();

                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }

        }


    }
}
