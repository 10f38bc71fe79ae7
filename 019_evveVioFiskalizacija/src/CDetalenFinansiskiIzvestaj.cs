/*
 * Builds a one-line command file for fiscal printer type "01" that covers a start and an end date,
 * then launches the fiscal32.exe driver on that file. The report method first makes sure the
 * driver and its fiskal.ini are in the printer folder, copying them from the application's Driver
 * folder if they are absent. It then opens pf500.in through NewStreamWriter and writes the record
 * with the BinaryWriter. A per-instance sequence counter supplies the record's first character and
 * advances on each call. Any other printer type only shows an information message.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
    public class CDetalenFinansiskiIzvestaj
    {
        private string m_tipFiskalenPrinter;
        private string m_pathFiskalenPrinter;
        private bool m_IsLicenced;
        private StreamWriter sw;
        private BinaryWriter bw;

        /// <summary>
        /// In C# 032 is decimal 32, not octal. The first report advances it to 33, and because the
        /// counter belongs to the instance, a new instance starts over.
        /// </summary>
        private int m_Sequenca = 032;
        private string filePath = "";

        public CDetalenFinansiskiIzvestaj(string tipFiskalenPrinter, string pathFiskalenPrinter)
        {
            m_tipFiskalenPrinter = tipFiskalenPrinter;
            m_pathFiskalenPrinter = pathFiskalenPrinter;
            filePath = m_pathFiskalenPrinter;
            m_IsLicenced = ZalmeDor.LicenseManager.LicenseCheker.isLicenseEx();
        }

        /// <summary>
        /// Creates or truncates the file at filePath plus fiscalFile. The BinaryWriter shares the
        /// StreamWriter's stream, and only bw is written and closed afterwards, which also closes
        /// that shared stream.
        /// </summary>
        public void NewStreamWriter(String fiscalFile)
        {
            sw = new StreamWriter(this.filePath + fiscalFile, false, System.Text.Encoding.UTF8);
            bw = new BinaryWriter(sw.BaseStream);
        }


        public void DetalenFinansiski(DateTime pocetenDatum, DateTime kraenDatum)
        {
            string denPoc, mesecPoc, godinaPoc;
            string denKr, mesecKr, godinaKr;

            switch (m_tipFiskalenPrinter)
            {
                case "01": //PF500
                    {
                        string fiskalniText = filePath + "fiscal32.exe";

                        if (!System.IO.File.Exists(fiskalniText))
                        {
                            System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + @"\Driver\fiscal32.exe", filePath + "fiscal32.exe");
                        }

                        string fiskal = filePath + "fiskal.ini";
                        if (!System.IO.File.Exists(fiskal))
                        {
                            System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + @"\Driver\fiskal.ini", filePath + "fiskal.ini");
                        }
                        NewStreamWriter(@"\pf500.in");

                        // Adding 100 before taking two characters keeps a leading zero: day 5
                        // gives "105" and then "05". The year gets 10000 so the string always has
                        // five digits, and characters 3 and 4 are the year's last two digits.
                        denPoc = (100 + (pocetenDatum.Day)).ToString().Substring(1, 2);
                        mesecPoc = (100 + pocetenDatum.Month).ToString().Substring(1, 2);
                        godinaPoc = (10000 + pocetenDatum.Year).ToString().Substring(3, 2);

                        denKr = (100 + kraenDatum.Day).ToString().Substring(1, 2);
                        mesecKr = (100 + kraenDatum.Month).ToString().Substring(1, 2);
                        godinaKr = (10000 + kraenDatum.Year).ToString().Substring(3, 2);

                        byte Cr = 13;
                        byte Lf = 10;

                        // The counter advances before writing, so each record this instance sends
                        // carries the next character in the 33..127 cycle.
                        m_Sequenca = Sequenca(m_Sequenca);

                        // The record is the sequence character, 'I', the start date as DDMMYY, a
                        // comma, the end date as DDMMYY, then CR and LF. All of these are ASCII,
                        // so each character takes one byte.
                        bw.Write((Char)m_Sequenca);
                        bw.Write('I');
                        bw.Write(denPoc.ToCharArray());
                        bw.Write(mesecPoc.ToCharArray());
                        bw.Write(godinaPoc.ToCharArray());
                        bw.Write(",".ToCharArray());
                        bw.Write(denKr.ToCharArray());
                        bw.Write(mesecKr.ToCharArray());
                        bw.Write(godinaKr.ToCharArray());

                        bw.Write(Cr);
                        bw.Write(Lf);

                        // Flushing and closing before the launch leaves the file complete and
                        // released when fiscal32.exe reads it.
                        bw.Flush();
                        bw.Close();

                        Process command = new Process();
                        command.StartInfo.FileName = filePath + @"\fiscal32.exe";
                        command.StartInfo.Arguments = "\"" + filePath + @"\pf500.in" + "\"";
                        // Start returns without waiting for the driver, so this method learns
                        // nothing about the printer's outcome.
                        command.Start();
                    }
                    break;
                // Any printer type other than "01" writes no file and starts no process.
                default:
                    MessageBox.Show(Lang.GetString("messCommandButton"), Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// Steps the value through 33..127: 127 becomes 128, which wraps to 33 (033 is decimal 33),
        /// and 32 simply becomes 33.
        /// </summary>
        int Sequenca(int seq)
        {
            seq += 1;
            if (seq > 127) seq = 033;
            return seq;
        }

        /// <summary>
        /// Holds the license check result taken in the constructor, and callers may overwrite it.
        /// </summary>
        public bool IsLicenced
        {
            get { return m_IsLicenced; }
            set { m_IsLicenced = value; }
        }

    }
}
