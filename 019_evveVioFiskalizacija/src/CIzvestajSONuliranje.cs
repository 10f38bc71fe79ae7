/*
 * Writes a command record for fiscal printer type "01" into pf500.in and starts fiscal32.exe on
 * it. Before writing, it copies the driver and fiskal.ini from the application's Driver folder
 * when they are absent. The record holds only the next sequence character and 'E', ended by CR and
 * LF. Other printer types only get an information message.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
	public class CIzvestajSONuliranje
	{
         private string m_tipFiskalenPrinter;
         private string m_pathFiskalenPrinter;
         private StreamWriter sw;
         private BinaryWriter bw;

         private bool m_IsLicenced;

        /// <summary>
        /// 032 is decimal 32, so the first record's sequence character is 33, and each later call
        /// in this instance moves one step on.
        /// </summary>
        private int m_Sequenca = 032;
        private string filePath = "";

         public CIzvestajSONuliranje(string tipFiskalenPrinter, string pathFiskalenPrinter)
         {
             m_tipFiskalenPrinter = tipFiskalenPrinter;
             m_pathFiskalenPrinter = pathFiskalenPrinter;
             filePath = m_pathFiskalenPrinter;
             m_IsLicenced = ZalmeDor.LicenseManager.LicenseCheker.isLicenseEx();
         }

         /// <summary>
         /// Creates or overwrites pf500.in under filePath, and bw shares the stream, so closing bw
         /// also closes the file.
         /// </summary>
         public void NewStreamWriter(String fiscalFile)
         {
             sw = new StreamWriter(this.filePath + fiscalFile, false, System.Text.Encoding.UTF8);
             bw = new BinaryWriter(sw.BaseStream);
         }

         public void IzvestajSONuliranje()
         {
             switch (m_tipFiskalenPrinter)
             {
                 case "01":
                     {

                         string fiskalniText = filePath + "fiscal32.exe";
                         // Copies the driver only when it is missing, so an existing copy in the
                         // printer folder is left alone.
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

                         m_Sequenca = Sequenca(m_Sequenca);

                         byte Cr = 13;
                         byte Lf = 10;

                         // The layout is the sequence character, 'E', then CR and LF, with nothing
                         // between 'E' and the line end.
                         bw.Write((Char)m_Sequenca);
                         bw.Write('E');
                         bw.Write(Cr);
                         bw.Write(Lf);

                         // Flushing and closing before the launch leaves the file finished and
                         // unlocked when fiscal32.exe opens it.
                         bw.Flush();
                         bw.Close();

                        Process command = new Process();
                        command.StartInfo.FileName = filePath + @"\fiscal32.exe";
                        command.StartInfo.Arguments = "\"" + filePath + @"\pf500.in" + "\"";
                        // Start does not wait, so no result from the driver reaches this method.
                        command.Start();

                         break;
                     }
                default:
                    MessageBox.Show(Lang.GetString("messCommandButton"), Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
             }
         }

         /// <summary>
         /// Returns seq plus one, and values above 127 restart at 33, so 127 yields 33.
         /// </summary>
         int Sequenca(int seq)
         {
             seq += 1;
             if (seq > 127) seq = 033;
             return seq;
         }

         public bool IsLicenced
         {
             get { return m_IsLicenced; }
             set { m_IsLicenced = value; }
         }

	}
}
