using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using evveVio.Base;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using static ZalmeDor.LicenseManager;
using System.IO;

namespace evveVio.Database
{
    public partial class frmArhiviranje : Form
    {
        #region private field

        private string m_BackUpPath = "";
        private string m_ExcelPath = "";
        private CXML m_xml;
        private CGetAndSetXML cGetAndSetXML;
		
        #endregion

        #region public method

        public frmArhiviranje()
        {
            InitializeComponent();
            ConfigStatus();
            //--for multi lang
            this.Text = Lang.GetString("ArhiviranjeDelovnaGodina");
           
            cGetAndSetXML = new CGetAndSetXML();
            m_xml = new CXML();
            m_xml = cGetAndSetXML.GetFromXML();
            // The year is added to the title only when one is configured.
            if (m_xml.WorkYear != "")
            {
                this.Text = this.Text.Trim() + " " + m_xml.WorkYear.Trim();
            }
            lblWait.Text = "";
            txtNuliranje.Focus();

            //---language
            groupBoxArhiviranje.Text = Lang.GetString("Arhiviranje");
            btnIzlez.Text = Lang.GetString("btnIzlez");
            btnSave.Text = Lang.GetString("Arhiviraj");
            lblIzvestaj.Text = Lang.GetString("ZaDaSeIzvrsiArhiviranje") + "  " + Lang.GetString("Arhiviranje").ToUpper();
            
        }
        private void ConfigStatus()
        {
            // The form cannot be built without the config service. Both the constructor and
            // opening the form fail.
            IConfigFunction iConfigFunctions = (IConfigFunction)((ZalmeDor.Core.Services.ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new System.Exception("iConfigFunctions");
            }
            IConfigObject tmpConfigObj = null;
            tmpConfigObj = iConfigFunctions.GetConfig("BACKUP_PATH");
            IConfigObject tmpConfigObj2 = null;
            tmpConfigObj2 = iConfigFunctions.GetConfig("EXCELPATH");
            string path = tmpConfigObj.Vrednost.Trim();
            if (path != "")
            {
                FileInfo fi = new FileInfo(path);
                this.m_BackUpPath = fi.FullName;
            }
            else
            {
                // The fallback ends with a separator because file names are appended directly. A
                // configured BACKUP_PATH must also end with one.
                this.m_BackUpPath = Application.StartupPath + "\\";
            }

            m_ExcelPath = tmpConfigObj2.Vrednost.Trim();
        }

        #endregion

        #region private method

   

        private void txtNuliranje_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyAscii = e.KeyChar;

            switch (keyAscii)
            {
                case '\r':
                    {
                        string tmpVredNuliranje = txtNuliranje.Text.Trim();
                        // The box forces upper case and holds at most 15 characters, so the
                        // translated keyword must fit that limit to be typeable.
                        if (tmpVredNuliranje == Lang.GetString("Arhiviranje").ToUpper())
                        {
                            this.ArhiviranjeDelovnaGodina();
                            return;
                        }

                        MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNuliranje.Focus();
                        break;
                    }

                // Escape closes without archiving.
                case (char)27:
                    {
                        this.Close();
                        break;
                    }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
              string tmpVredNuliranje = txtNuliranje.Text.Trim();
              if (tmpVredNuliranje == Lang.GetString("Arhiviranje").ToUpper())
              {
                  this.ArhiviranjeDelovnaGodina();
                  return;
              }

              MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
              txtNuliranje.Focus();
            
        }

        private void ArhiviranjeDelovnaGodina()
        {
            // Without a license nothing is archived, but the form still closes below.
            if (LicenseCheker.isLicense())
            {
                lblWait.Text = Lang.GetString("VeMolamPocekajte") + " " + Lang.GetString("ArhiviranjeVoTek");
                // Paints the wait text now, because the backup runs on the UI thread and the form
                // does not repaint until it returns.
                this.Refresh();
                // The file Database + WorkYear + "_BACKUP.bak" is moved aside first, so an older
                // archive of the same year never stays under that name; it is put back if the new
                // backup fails. With Database "Acc" and
                // WorkYear "24" the file is "Acc24_BACKUP.bak".
                CArchiveDataBase backUp = new CArchiveDataBase();
                string tmpArhiva = m_BackUpPath + m_xml.Database.Trim() + m_xml.WorkYear.Trim() + "_BACKUP.bak";
                if (System.IO.File.Exists(m_BackUpPath + m_xml.Database.Trim() + m_xml.WorkYear.Trim()+ "_BACKUP.bak") == true)
                {
                    if (File.Exists(tmpArhiva + ".old"))
                    {
                        File.Delete(tmpArhiva + ".old");
                    }
                    File.Move(tmpArhiva, tmpArhiva + ".old");
                }

                bool canBack = backUp.BackupDatabase(m_xml.Database.Trim() + m_xml.WorkYear.Trim(), m_BackUpPath.Trim());
                if (File.Exists(tmpArhiva + ".old"))
                {
                    if (canBack)
                    {
                        File.Delete(tmpArhiva + ".old");
                    }
                    else
                    {
                        if (File.Exists(tmpArhiva))
                        {
                            File.Delete(tmpArhiva);
                        }
                        File.Move(tmpArhiva + ".old", tmpArhiva);
                    }
                }
                if (canBack)
                {
                    MessageBox.Show(Lang.GetString("uspesnoArhiviranje") + " " + m_xml.WorkYear.Trim() + "!", Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show(Lang.GetString("NeuspesnoArhiviranje") + " " + m_xml.WorkYear.Trim() + "!", Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


                // The spreadsheet copy runs whether or not the database backup succeeded. An
                // existing "FAK<year>.bak" is overwritten.
                if (File.Exists(m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".xls"))
                {
                    File.Copy(m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".xls", m_ExcelPath.Trim() + "FAK" + m_xml.WorkYear + ".bak", true);
                }
            }
            this.Close();
        }    
            
        
        private void btnSave_KeyPress(object sender, KeyPressEventArgs e)
        {

            char keyAscii = e.KeyChar;
            // Only Escape is handled here. Enter and Space still raise the button's Click.
            if (keyAscii != (char)27)
            {

                return;
            }

            this.Close();

        }

        #endregion

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
