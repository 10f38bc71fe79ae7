/*
 * Writes a one-line command holding a date and time for a fiscal printer of type "01", then starts
 * the driver executable on that file. The constructor keeps the printer type and folder and stores
 * the license check result. PromenaNaDatum copies any missing driver files, opens the command file
 * through NewStreamWriter, and writes a sequence character, '=', the date and the time. It then
 * closes the file and starts the driver. The sequence counter belongs to the instance and moves
 * forward once per command.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using static ZalmeDor.IServices.MultiLang;
using static ZalmeDor.LicenseManager;
namespace evveVio.Fiskalizacija
{
    public class CFiscalPromenaNaDatum
    {
        /// <summary>
        /// Holds the license check result taken in the constructor; the setter lets callers replace
        /// it later.
        /// </summary>
        public bool IsLicenced
        {
            get { return m_IsLicenced; }
            set { m_IsLicenced = value; }
        }
        #region ConstructorDestructor
        string m_tipFiskalenPrinter;
        string m_pathFiskalenPrinter;
        bool m_IsLicenced;
        public CFiscalPromenaNaDatum(string tipFiskalenPrinter, string pathFiskalenPrinter)
        {
            m_tipFiskalenPrinter = tipFiskalenPrinter;
            m_pathFiskalenPrinter = pathFiskalenPrinter;
            filePath = m_pathFiskalenPrinter;
            // The license check runs only once, at construction, so this instance does not see
            // later changes to the license.
            this.m_IsLicenced=LicenseCheker.isLicenseEx();
        }
        #endregion
        StreamWriter sw;
        BinaryWriter bw;
        /// <summary>
        /// Starts one below the first usable code, so the first Sequenca call gives 33.
        /// </summary>
        int m_Sequenca = 32;
        string filePath = "";
        /// <summary>
        /// Recreates the file and truncates any earlier content. The BinaryWriter shares sw's
        /// stream, and it must exist before PromenaNaDatum writes to bw.
        /// </summary>
        public void NewStreamWriter(string fiscalFile)
        {  
            sw = new StreamWriter(filePath + fiscalFile, false, Encoding.UTF8);
            bw = new BinaryWriter(sw.BaseStream);
        }

        public void PromenaNaDatum(DateTime datum,DateTime vreme)
        {
            switch (m_tipFiskalenPrinter)
            {
                case "01":
                    {
                        // The driver and its ini file are copied only when they are absent, so
                        // files already in the printer folder are kept.
                        if (!File.Exists(filePath + "fiscal32.exe"))
                        {
                            File.Copy(Application.StartupPath + "\\Driver\\fiscal32.exe", filePath + "fiscal32.exe");
                        }
                        if(!File.Exists(filePath + "fiskal.ini"))
                        {
                            File.Copy(Application.StartupPath + "\\Driver\\fiskal.ini", filePath + "fiskal.ini");
                        }
                        this.NewStreamWriter(@"\pf500.in");
                        // Adding 100 forces three digits, so Substring(1, 2) gives a zero-padded
                        // value: day 7 becomes "107", then "07".
                        string datumPromena = (100 + datum.Day).ToString().Substring(1, 2);
                    
                        string mesecPromena = (100 + datum.Month).ToString().Substring(1,2);
                        // For a four-digit year, 10000 + year has five digits, and Substring(3, 2)
                        // keeps the year's last two.
                        string godinaPromena = (10000 + datum.Year).ToString().Substring(3,2);

                        byte cr = 13;
                        byte lf = 10;
                        // On the first command, 32 becomes 33 and is written as '!'.
                        this.m_Sequenca = this.Sequenca(this.m_Sequenca);
                        this.bw.Write((char)this.m_Sequenca);
                        this.bw.Write('=');
                        this.bw.Write(datumPromena.ToCharArray());
                        // Char arrays are written as their encoded characters only, whereas
                        // BinaryWriter.Write(string) would add a length prefix.
                        this.bw.Write("-".ToCharArray());
                        this.bw.Write(mesecPromena.ToCharArray());
                        this.bw.Write("-".ToCharArray());
                        this.bw.Write(godinaPromena.ToCharArray());
                        this.bw.Write(" ".ToCharArray());
                        // The time is written as 24-hour HH:mm:ss, independent of the machine's
                        // regional settings.
                        this.bw.Write(vreme.ToString("HH:mm:ss", CultureInfo.InvariantCulture).ToCharArray());
                        // CR and LF go out as raw bytes and end the command line.
                        this.bw.Write(cr);
                        this.bw.Write(lf);
                        this.bw.Flush();
                        // Closing the writer also closes the file stream, so the file is complete
                        // before the driver reads it.
                        this.bw.Close();
                       

                        Process prog = new Process();
                        prog.StartInfo.FileName = filePath + "\\fiscal32.exe";
                        // The path is quoted, so a folder name with spaces reaches the driver as
                        // one argument. The process is started but not waited for.
                        prog.StartInfo.Arguments = "\"" + filePath + "\\pf500.in" + "\"";
                        prog.Start();
                         break;
                    }
                default:
                    {
                        // Any other printer type gets a localized information message, and no file
                        // is written.
                        MessageBox.Show(Lang.GetString("messCommandButton"), Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
            }
         }
        /// <summary>
        /// Increments and wraps: 127 stays 127, and 128 becomes 33, so every returned value lies
        /// between 33 and 127.
        /// </summary>
        private int Sequenca(int seq)
        {
            seq++;
            if (seq > 127)
            {
                seq = 33;
            }
            return seq;
        }
    }
}
