/*
 * Writes a one-line date-range command for a fiscal printer of type "01", then starts the driver
 * executable on that file. The constructor keeps the printer type and folder and stores the
 * license check result. SkratenFinansiski copies any missing driver files and opens the command
 * file through NewStreamWriter. It writes a sequence character, 'O', and the start and end dates,
 * closes the file, and launches the driver. The sequence counter is per-instance state that moves
 * forward once per command.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using static ZalmeDor.LicenseManager;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
   public class CSkratenFinanskiIzvestaj
    {
       /// <summary>
       /// Holds the license check result taken at construction; callers may overwrite it through
       /// the setter.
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
       public CSkratenFinanskiIzvestaj(string tipFiskalenPrinter,string pathFiskalenPrinter)
        {
            m_tipFiskalenPrinter = tipFiskalenPrinter;
            m_pathFiskalenPrinter = pathFiskalenPrinter;
            filePath = m_pathFiskalenPrinter;
            // The license is checked only once, at construction.
            this.m_IsLicenced=LicenseCheker.isLicenseEx();
        }
       #endregion
        StreamWriter sw;
        BinaryWriter bw;
        /// <summary>
        /// The first Sequenca call raises this to 33.
        /// </summary>
        int m_Sequenca = 32;
        string filePath = "";
       /// <summary>
       /// Truncates any earlier file. bw wraps sw's stream and must be created before
       /// SkratenFinansiski writes.
       /// </summary>
       public void NewStreamWriter(string fiscalFile)
       {   
           sw = new StreamWriter(filePath + fiscalFile, false, Encoding.UTF8);
           bw = new BinaryWriter(sw.BaseStream);
       }

       public void SkratenFinansiski(DateTime  pocetenDatum,DateTime kraenDatum)
       {
           switch(m_tipFiskalenPrinter) 
           {
               case "01":
                   {
                       // The driver and its ini file are copied only when they are missing, so
                       // existing copies are kept.
                       if (!File.Exists(filePath + "fiscal32.exe"))
                       {
                           File.Copy(Application.StartupPath + "\\Driver\\fiscal32.exe", filePath + "fiscal32.exe");
                       }
                       if (!File.Exists(filePath + "fiskal.ini"))
                       {
                           File.Copy(Application.StartupPath + "\\Driver\\fiskal.ini", filePath + "fiskal.ini");
                       }
                       this.NewStreamWriter(@"\pf500.in");                    
                       // Adding 100 and taking Substring(1, 2) zero-pads the value: day 7 gives
                       // "107", then "07", and month 3 gives "03".
                       string poDatum = (100 + pocetenDatum.Day).ToString().Substring(1, 2);
                       string poMesec = (100 + pocetenDatum.Month).ToString().Substring(1, 2);
                       // 10000 + a four-digit year has five digits, and Substring(3, 2) keeps its
                       // last two.
                       string poGodina = (10000 + pocetenDatum.Year).ToString().Substring(3, 2);
                       string doDatum = (100 + kraenDatum.Day).ToString().Substring(1, 2);
                       string doMesec = (100 + kraenDatum.Month).ToString().Substring(1, 2);
                       string doGodina = (10000 + kraenDatum.Year).ToString().Substring(3, 2);

                       #region OdDo
                       //OdDo
                       byte cr = 13;
                       byte lf = 10;
                       
                       // The counter advances before each command, so a second call on the same
                       // instance writes 34.
                       this.m_Sequenca = this.Sequenca(this.m_Sequenca);
                       this.bw.Write((char)this.m_Sequenca);
                       // After 'O', each date goes out as six digits with no separators; day 7 and
                       // month 3 give "0703" followed by the two-digit year.
                       this.bw.Write('O');
                       this.bw.Write(poDatum.ToCharArray());
                       this.bw.Write(poMesec.ToCharArray());
                       this.bw.Write(poGodina.ToCharArray());
                       // A comma separates the start date from the end date. ToCharArray avoids
                       // the length prefix that BinaryWriter.Write(string) adds.
                       this.bw.Write(",".ToCharArray());
                       this.bw.Write(doDatum.ToCharArray());
                       this.bw.Write(doMesec.ToCharArray());
                       this.bw.Write(doGodina.ToCharArray());
                       // CR and LF are raw bytes that end the command line.
                       this.bw.Write(cr);
                       this.bw.Write(lf);
                       #endregion                       
                       
                       
                       this.bw.Flush();
                       // Closing also closes the underlying file stream, so the driver reads a
                       // complete file.
                       this.bw.Close();
                       

                       Process prog = new Process();
                       prog.StartInfo.FileName = filePath + "\\fiscal32.exe";
                       // Quoting keeps a folder path with spaces as a single argument. The process
                       // is not waited for.
                       prog.StartInfo.Arguments = "\"" + filePath + "\\pf500.in" + "\"";
                       prog.Start();
                       break;
                   }
               default:
                   {
                       // For any printer type other than "01", only a localized message is shown,
                       // and no file is created.
                       MessageBox.Show(Lang.GetString("messCommandButton"), Lang.GetString("messInformation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                       break;
                   }
           }            
       }
       /// <summary>
       /// Wraps after 127 back to 33, keeping every returned value between 33 and 127.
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
