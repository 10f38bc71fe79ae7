/*
 * Shows a dialog from a menu command and restarts the application if the dialog's event last
 * reported true. A second class builds a SQL Server connection string for a given year from
 * Database.xml in the startup folder. It then runs a fixed sequence of copy steps; each step loads
 * a collection through that connection string and hands it to a matching insert call. Only the
 * user step catches its own save errors, so an exception in any other step stops the rest of the
 * sequence.
 */
using System;
using system = System;
using System.Windows.Forms;
using System.Drawing;

using evveVio.Base;

[assembly: ZalmeDor.License.LicenseRequstAtribute("pr15p03", "1.0.0", 1, true)]


namespace evveVio.Database
{
    /// <summary>
    /// Signature of the dialog's onAssumeDatabase event, which Execude subscribes to before showing
    /// the dialog.
    /// </summary>
    public delegate void AssumeDatabaseEventHandler(object sender, AssumeDatabaseEventArgs arg);


    /// <summary>
    /// Menu command whose ID equals the first argument of the assembly license attribute above.
    /// </summary>
    public class oXPrezemanje : IMenuCommand
    {
        #region Variables

        System.Drawing.Image m_Icon;
        string text = string.Empty;

        /// <summary>
        /// Starts false and is written only by the event handler, so a dialog that closes without
        /// raising the event leads to no restart.
        /// </summary>
        bool m_assume;

        #endregion
        public oXPrezemanje()
        {
            // The icon is read from an embedded manifest resource once, when the command is
            // constructed.
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Database.Prezemanjegodina.png");
        }

        #region IMenuCommand Members

        public string ID
        {
            // Must stay equal to the license attribute's identifier string.
            get { return "pr15p03"; }
        }

        public string STR_ID
        {
            get { return "STR_PREZEMANJEGODINA"; }
        }

        /// <summary>
        /// The handler is attached before the modal ShowDialog, so every event raised while the
        /// dialog is open reaches m_assume; the restart check runs only after the dialog closes.
        /// </summary>
        public void Execude()
        {
            try
            {
                frmPrezemanje frm = new frmPrezemanje();
                frm.onAssumeDatabase += new AssumeDatabaseEventHandler(frmPrezemanje_onAssumeDatabase);
                frm.ShowDialog();
                if (m_assume)
                {
                    Application.Restart();
                }
            }
            catch (system.Exception e)
            {
                // Any exception from creating or showing the dialog is shown to the user instead
                // of propagating to the menu.
                MessageBox.Show(e.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Each raised event overwrites the flag, so if the dialog raises it several times only the
        /// last value decides the restart.
        /// </summary>
        private void frmPrezemanje_onAssumeDatabase(object sender, AssumeDatabaseEventArgs arg)
        {
            m_assume = arg.Assume;
        }
    }

    /// <summary>
    /// Carries a single bool that is fixed in the constructor and exposed read-only through Assume.
    /// </summary>
    public class AssumeDatabaseEventArgs : EventArgs
    {
        private bool m_prezemi;

        public AssumeDatabaseEventArgs(bool prezemi)
        {
            m_prezemi = prezemi;
        }

        public bool Assume
        {
            get { return m_prezemi; }
        }
    }
    #region CPrezemanje UIService
    /// <summary>
    /// Holds one connection string, resolved once for the year given to the constructor, and keeps
    /// each loaded collection in a field after its step runs.
    /// </summary>
    public class CPrezemanje
    {
        #region Variables
        Accounting.CColEdmerka m_collEdmerka;
        Accounting.CColTarifa m_collTarifa;
        Accounting.CCollProizvod m_collProizvod;
        Accounting.CColKomintent m_collKomintent;
        Accounting.CColPlacanje m_collPlacanje;
        Accounting.CColTipNaDokument m_collTipDokument;
        Accounting.CColLice m_collLice;
        Accounting.CColZiroSmetka m_collZiroSmetka;
        evveVio.CCollConfig m_collConfig;
        Accounting.CColValuti m_collValuti;
        Accounting.CCollFakturaJazik m_collJazik;
        evveVio.ObjectDomasnaJazik.CCollDFakturaJazik m_collDomJazik;

        string m_year = "";
        string m_connectionString = "";
        #endregion Variables

        #region Constructor

        /// <summary>
        /// If the settings cannot be read, the connection string is empty, and every later
        /// Initialize call receives that empty string.
        /// </summary>
        public CPrezemanje(string year)
        {
            m_year = year;
            string connect = GetConnectinString(m_year);
            m_connectionString = connect;
        }
        #endregion

        #region PrezemanjeMetodi
        /// <summary>
        /// The sequence is fixed: the user step runs first, and the two configuration steps run
        /// last, regular before default. An exception in any step except the user step ends the
        /// sequence, and the remaining steps do not run.
        /// </summary>
        public void PrezemiOdBaza()
        {
            PrezemiKorisnik();
            PrezemiKomintent();
            PrezemiTarifa();
            PrezemiEdmerka();
            PrezemiPlacanje();
            PrezemiTipDokumenti();
            PrezemiProizvod();
            PrezemiLica();
            PrezemiZiroSmetka();
            PrezemiValuti();
            PrezemiFakturaIzvozJazik();
            PrezemiFakturaDomasnaJazik();
            PrezemiKonfiguracija();
            PrezemiDefaultKonfiguracija();
        }

        /// <summary>
        /// Same pattern as every copy step: create the collection, load it with Initialize using
        /// the year's connection string, then pass it to the insert method of the matching DB
        /// class.
        /// </summary>
        public void PrezemiTarifa()
        {
            m_collTarifa = new Accounting.CColTarifa();
            m_collTarifa.Initialize(m_connectionString);

            Accounting.CDBTarifa dbTarifa = new Accounting.CDBTarifa();
            dbTarifa.InsertTarifa(m_collTarifa);
        }
        private void PrezemiEdmerka()
        {
            m_collEdmerka = new Accounting.CColEdmerka();
            m_collEdmerka.Initialize(m_connectionString);

            Accounting.CDBEdmerka dbEdmerka = new Accounting.CDBEdmerka();
            dbEdmerka.InsertEdmerka(m_collEdmerka);
        }
        /// <summary>
        /// FindKorisnik runs outside the try, so a failure while looking up the user still
        /// propagates. A null result is skipped without saving.
        /// </summary>
        private void PrezemiKorisnik()
        {
            Accounting.CVratiKorisnik vratiKorisnik = new Accounting.CVratiKorisnik();
            Accounting.CKorisnik korisnik = vratiKorisnik.FindKorisnik(m_connectionString);
            Accounting.CDBKorisnik dbKorisnik = new Accounting.CDBKorisnik();

            try
            {
                if (korisnik != null)
                {
                    dbKorisnik.SaveKorisnik(korisnik);
                }
            }
            catch (system.Exception e)
            {
                // Save errors are shown with the full exception text, and the sequence continues
                // with the next step.
                MessageBox.Show(e.ToString());
            }
        }
        private void PrezemiPlacanje()
        {
            m_collPlacanje = new Accounting.CColPlacanje();
            m_collPlacanje.Initialize(m_connectionString);

            Accounting.CDBPlacanje dbpPlacanje = new Accounting.CDBPlacanje();
            dbpPlacanje.InsertPlacanje(m_collPlacanje);
        }
        private void PrezemiKomintent()
        {


            m_collKomintent = new Accounting.CColKomintent();
            m_collKomintent.Initialize(m_connectionString);

            Accounting.CDBKomintent dbKomintent = new Accounting.CDBKomintent();
            dbKomintent.InsertKomintent(m_collKomintent);
        }
        private void PrezemiTipDokumenti()
        {
            m_collTipDokument = new Accounting.CColTipNaDokument();
            m_collTipDokument.Initialize(m_connectionString);

            Accounting.CDBTipNaDokument dbTipDokument = new Accounting.CDBTipNaDokument();
            dbTipDokument.InsertTipDokument(m_collTipDokument);
        }
        private void PrezemiLica()
        {
            m_collLice = new Accounting.CColLice();
            m_collLice.Initialize(m_connectionString);
            Accounting.CDBLice dbLice = new Accounting.CDBLice();
            dbLice.InsertLice(m_collLice);
        }
        public void PrezemiZiroSmetka()
        {
            m_collZiroSmetka = new Accounting.CColZiroSmetka();
            m_collZiroSmetka.Initialize(m_connectionString);

            Accounting.CDBZiroSmetka dbZiroSmetka = new Accounting.CDBZiroSmetka();
            dbZiroSmetka.InsertZiroSmetka(m_collZiroSmetka);
        }
        public void PrezemiKonfiguracija()
        {
            m_collConfig = new evveVio.CCollConfig();
            m_collConfig.Initialize(m_connectionString);

            evveVio.CDBConfig dbConfig = new evveVio.CDBConfig();
            dbConfig.InsertConfig(m_collConfig);
        }
        /// <summary>
        /// Reuses m_collConfig, replacing the collection loaded by PrezemiKonfiguracija. It loads
        /// through InitializeDefault and writes through InsertDefaultConfig instead.
        /// </summary>
        public void PrezemiDefaultKonfiguracija()
        {
            m_collConfig = new evveVio.CCollConfig();
            m_collConfig.InitializeDefault(m_connectionString);

            evveVio.CDBConfig dbConfig = new evveVio.CDBConfig();
            dbConfig.InsertDefaultConfig(m_collConfig);
        }
        private void PrezemiProizvod()
        {
            m_collProizvod = new Accounting.CCollProizvod();
            m_collProizvod.Initialize(m_connectionString);

            Accounting.CDBProizvod dbProizvod = new Accounting.CDBProizvod();
            dbProizvod.InsertProizvod(m_collProizvod);
        }
        private void PrezemiValuti()
        {
            m_collValuti = new Accounting.CColValuti();
            m_collValuti.Initialize(m_connectionString);

            Accounting.CDBValuti dbValuta = new Accounting.CDBValuti();
            dbValuta.InsertValuta(m_collValuti);

        }
        private void PrezemiFakturaIzvozJazik()
        {
            m_collJazik = new Accounting.CCollFakturaJazik();
            m_collJazik.Initialize(m_connectionString);

            Accounting.Izvoz.CDBFakturaJazik dbJazik = new Accounting.Izvoz.CDBFakturaJazik();
            dbJazik.InsertFakturaJazik(m_collJazik);
        }
        private void PrezemiFakturaDomasnaJazik()
        {
            m_collDomJazik = new evveVio.ObjectDomasnaJazik.CCollDFakturaJazik();
            m_collDomJazik.Initialize(m_connectionString);

            evveVio.ObjectDomasnaJazik.CDBDFakturaJazik dbDomJazik = new evveVio.ObjectDomasnaJazik.CDBDFakturaJazik();
            dbDomJazik.InsertFakturaJazik(m_collDomJazik);
        }
        #endregion

        /// <summary>
        /// Reads the Connection settings and appends the year to the configured database name. For
        /// example, Database "Acc" with year "2015" gives catalog "Acc2015". Any exception, such as
        /// a missing or malformed file, is swallowed, and the method returns an empty string.
        /// </summary>
        public static string GetConnectinString(string year)
        {
            string server = string.Empty;
            string database = string.Empty;

            string baza = year;
            string password = string.Empty;
            string userID = string.Empty;
            string Authentisation = string.Empty;
            string connString = string.Empty;

            try
            {
                string settingsPath = Application.StartupPath + @"\Database.xml";

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, the loader does not fetch external resources such as a DTD
                // referenced by the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(settingsPath);

                // Only top-level nodes of the document are scanned, so Connection must be the
                // document's root element to be found.
                foreach (System.Xml.XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.Name == "Connection")
                    {
                        foreach (System.Xml.XmlNode innerNode in node.ChildNodes)
                        {
                            // An element with no child node is skipped and keeps its empty
                            // default; names not listed in the switch are ignored, and if a name
                            // appears twice, the later value wins.
                            if (innerNode.FirstChild != null)
                            {
                                switch (innerNode.Name)
                                {
                                    case "Server":
                                        // FirstChild.InnerText takes the text of the element's
                                        // first child node, trimmed of surrounding whitespace.
                                        server = innerNode.FirstChild.InnerText.Trim();
                                        break;
                                    case "Database":
                                        database = innerNode.FirstChild.InnerText.Trim();
                                        break;
                                    case "Password":
                                        password = innerNode.FirstChild.InnerText.Trim();
                                        break;
                                    case "UserID":
                                        userID = innerNode.FirstChild.InnerText.Trim();
                                        break;
                                    case "Authentisation":
                                        Authentisation = innerNode.FirstChild.InnerText.Trim();
                                        break;
                                }

                            }
                        }
                    }
                }

                // The match is case-sensitive; any value other than "SQL" or "WIN", including a
                // missing element, leaves connString empty.
                switch (Authentisation)
                {
                    case "SQL":
                        // SQL login: with Server "srv", Database "Acc", year "2015", UserID "u"
                        // and Password "p", the result is "data source=srv;initial
                        // catalog=Acc2015;Persist Security Info=True;User ID=u;Password=p".
                        connString = string.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", server, database + baza, userID, password);
                        break;
                    case "WIN":
                        // Windows authentication uses integrated security, so the UserID and
                        // Password values are not used.
                        connString = string.Format("data source={0};integrated security=SSPI;initial catalog={1}", server, database + baza);
                        break;
                }
            }
            catch (system.Exception)
            {
            }

            // Returns an empty string whenever reading failed or the authentication mode was not
            // recognised, so callers get no exception from this method.
            return connString;
        }
    }
    #endregion CPrezemanje UIService
}
