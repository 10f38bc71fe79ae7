/*
 * Shows the business years found for the configured database and, when one is chosen, runs a
 * transfer from that year and notifies subscribers of onAssumeDatabase. The constructor reads the
 * settings from XML, attaches the finder's event handler before calling FindDatabases so that the
 * results reach the list view, and then localises the captions. The Save button, a double-click
 * and the Enter key all lead to OnSelectOneOfAllDelovnaGodina. Escape and the exit button only
 * close the form.
 */
using System;
using System.Text;
using System.Windows.Forms;

using static ZalmeDor.LicenseManager;
using static ZalmeDor.IServices.MultiLang;
using evveVio.Base;

namespace evveVio.Database
{
    public partial class frmPrezemanje : Form
    {
        /// <summary>
        /// Replaced by the array that the finder's event delivers.
        /// </summary>
        private string[] m_year = new string[1000];
        private string m_delovnaGodina = "";

        private CXML m_xml;
        private CGetAndSetXML cGetAndSetXML;
        CFindAllDatabases cfindDatabases;

        public frmPrezemanje()
        {
            InitializeComponent();
            this.Text = Lang.GetString("Prezemanje") + " - " + Lang.GetString("DelovnaGodina");

            cGetAndSetXML = new CGetAndSetXML();
            m_xml = new CXML();
            m_xml = cGetAndSetXML.GetFromXML();

            cfindDatabases = new CFindAllDatabases();
            cfindDatabases.OnFindDatabases += new FindDatabaseEventHandler(cfindDatabases_OnFindDatabases);

            cfindDatabases.FindDatabases();

            if (m_xml.WorkYear != "")
            {
                this.Text = this.Text.Trim() + " " + m_xml.WorkYear.Trim();
            }
            lstViewYear.Focus();
            btnSave.Enabled = true;
            lblWait.Text = "";

            //MULTI LANG
            grpBoxChangeYear.Text = Lang.GetString("Prezemanje");
            btnIzlez.Text = Lang.GetString("btnIzlez");
            btnSave.Text = Lang.GetString("Prezemi");
        }


        /// <summary>
        /// Keeps each found name that starts with the configured database name and takes the four
        /// characters right after that prefix as the year. For example, with database "ABC", the
        /// entry "ABC2021" becomes row "1." with the text "od &lt;year label&gt; 2021".
        /// </summary>
        private void cfindDatabases_OnFindDatabases(object sender, FindDatabaseEventArgs arg)
        {
            m_year = arg.DatabaseYear;

            int cnt = 0;
            int ln = m_xml.Database.Length;

            // Starts at 1, so index 0 is never read, and the upper bound DatabaseIndex is
            // included.
            for (int i = 1; i <= arg.DatabaseIndex; i++)
            {
                try
                {
                    // An entry shorter than the prefix, or one with fewer than four characters
                    // after it, makes Substring throw; the empty catch below then skips that
                    // entry.
                    if (m_year[i].Substring(0, ln) == m_xml.Database.Trim())
                    {
                        string s = m_year[i];
                        if (s.Substring(ln, 4) != "")
                        {
                            s = s.Substring(ln, 4);
                            ListViewItem itm = new ListViewItem();
                            itm.Text = (cnt + 1).ToString().Trim() + ".";
                            string godinaOd = Lang.GetString("Od").ToLower() + " " + Lang.GetString("DelovnaGodina");
                            itm.SubItems.Add(godinaOd + " " + s);
                            // The Tag holds the bare year, which the selection code reads back.
                            itm.Tag = s;
                            lstViewYear.Items.Add(itm);
                            cnt = cnt + 1;
                        }
                    }
                    // Runs for every entry, so focus stays on the list and the first row stays
                    // selected, ready for Enter or Save.
                    ActiveControl = lstViewYear;
                    if (lstViewYear.Items.Count != 0)
                    {
                        lstViewYear.Items[0].Selected = true;
                    }
                }
                catch { }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            OnSelectOneOfAllDelovnaGodina();
        }

        private void OnSelectOneOfAllDelovnaGodina()
        {
            // Without a license, or with no row selected, nothing is transferred, but the form
            // still closes.
            if (LicenseCheker.isLicense())
            {
                int selectedIndex = -1;
                for (int i = 0; i < lstViewYear.Items.Count; i++)
                {
                    if (lstViewYear.Items[i].Selected)
                    {
                        selectedIndex = i;
                        break;
                    }
                }

                if (selectedIndex != -1)
                {
                    // The year comes from the Tag, not from the display text.
                    m_delovnaGodina = lstViewYear.Items[selectedIndex].Tag.ToString().Trim();

                    CPrezemanje cPrezemanje = new CPrezemanje(m_delovnaGodina);
                    cPrezemanje.PrezemiOdBaza();

                    // These are set only after PrezemiOdBaza returns, just before the form closes.
                    btnSave.Enabled = false;
                    lblWait.Text = Lang.GetString("VeMolamPocekajte") + " " + Lang.GetString("PrezemanjeVoTek");

                    // Passes true to subscribers once the transfer call has finished.
                    onAssumeDatabase(this, new AssumeDatabaseEventArgs(true));
                }
            }
            this.Close();
        }
        
        private void lstViewYear_DoubleClick(object sender, EventArgs e)
        {
            OnSelectOneOfAllDelovnaGodina();
        }

        private void lstViewYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // 13 is Enter and 27 is Escape.
                case (char)13:
                    OnSelectOneOfAllDelovnaGodina();
                    break;                
                case (char)27:
                    this.Close();
                    break;
            }
        }

        private void btnSave_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            switch (c)
            {
                // Only Escape is handled here; every other key is ignored.
                case (char)27:
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public event AssumeDatabaseEventHandler onAssumeDatabase;
    }
}
