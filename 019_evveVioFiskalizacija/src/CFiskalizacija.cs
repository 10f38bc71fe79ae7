/*
 * Writes receipt files for several fiscal-printer drivers and starts the matching driver program:
 * Fiskalizacija handles sales and Storniranje handles reversals. The printer type string given to
 * the constructor picks one branch in each method. The caller runs one receipt by calling the same
 * method repeatedly on one instance. Each call passes a step number in parametar, in order: open
 * the file (1), one call per item (2), payment or closing lines (3), close (4) and launch the
 * driver (5), though the split of close and launch differs by type. Step 1 stores a StreamWriter
 * and a BinaryWriter over one file stream in fields, and later steps write through them. The
 * counters m_Sequenca and m_zaFsmetka persist across calls and stamp lines for the types that use
 * them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.IO;
[assembly: ZalmeDor.License.LicenseRequstAtribute("evveVio.Fiskalizacija", "1.0.0", 1, true)]

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Holds the printer settings plus the writers and counters of the receipt in progress. Only
    /// one receipt file can be open per instance, because each step-1 call overwrites the writer
    /// fields and every later step writes through whatever they hold.
    /// </summary>
    public class CFiskalizacija
    {
        /// <summary>
        /// Starts at 33, the code of '!'. Sequenca advances it before each record, so the first
        /// record carries 34, and the value stays within 33..127. The "04" sale path resets it to
        /// 32 at step 1, which makes its first item record carry 33.
        /// </summary>
        private int m_Sequenca = ((int)(Byte)'!');
        /// <summary>
        /// Compared as an exact string against "01" to "08" in both methods. Any other value
        /// matches no case, so a call only creates the base folder and writes nothing.
        /// </summary>
        private string m_tipFiskalenPrinter;
        /// <summary>
        /// Paths are built by plain string concatenation. Names such as "fiscal32.exe" are appended
        /// with no separator, so this path is expected to end with one; names that start with "\\"
        /// give a doubled separator.
        /// </summary>
        private string m_pathFiskalenPrinter;
        /// <summary>
        /// When true, the per-item domProizvod argument changes the department code written for
        /// types "01", "04", "07" and "08". When false, domProizvod is ignored.
        /// </summary>
        private bool m_daliDomasniProizvodi;
        /// <summary>
        /// Line counter used only by type "05". It starts at 0, so the first item line carries 1.
        /// Nothing in this class resets it, so it keeps counting across receipts for the life of
        /// the object.
        /// </summary>
        private int m_zaFsmetka;
        /// <summary>
        /// Every file and driver path in both methods is built from this value, which the
        /// constructor copies from m_pathFiskalenPrinter.
        /// </summary>
        string filePath = "";
        /// <summary>
        /// The StreamWriter's base stream is shared with bw. Only the "04" paths write text through
        /// sw directly, and they flush it before bw writes again, so the bytes land in order.
        /// </summary>
        private StreamWriter sw;
        /// <summary>
        /// Nearly all record bytes go through this writer. Write(Byte) puts one raw byte, while
        /// Write(char) and Write(char[]) encode with the writer's default UTF-8, so any character
        /// above 127 becomes two or more bytes.
        /// </summary>
        private BinaryWriter bw;
        private bool m_IsLicenced;

        /// <summary>
        /// Only stores the settings. No folder, file or driver is touched until the first
        /// Fiskalizacija or Storniranje call.
        /// </summary>
        public CFiskalizacija(string tipFiskalenPrinter, string pathFiskalenPrinter, bool daliDomaProizvodi)
        {
            this.m_tipFiskalenPrinter = tipFiskalenPrinter;
            this.m_pathFiskalenPrinter = pathFiskalenPrinter;
            this.filePath = this.m_pathFiskalenPrinter;
            this.m_daliDomasniProizvodi = daliDomaProizvodi;
        }


        /// <summary>
        /// Opens filePath + fiscalFile with append set to false, so an existing file is truncated.
        /// The BinaryWriter is built on the same base stream, and the caller later closes the file
        /// with bw.Close at the close step. UTF-8 is the text encoding for sw only; bw uses its own
        /// default encoding.
        /// </summary>
        public void NewStreamWriter(string fiscalFile)
        {
            this.sw = new StreamWriter(this.filePath + fiscalFile, false, Encoding.UTF8);
            this.bw = new BinaryWriter(sw.BaseStream);


        }

        /// <summary>
        /// Used only by type "04". Item names in that branch are written through sw, so the code
        /// page 1251 set here turns each Cyrillic letter into a single byte. Everything written
        /// through bw still uses bw's UTF-8 encoding.
        /// </summary>
        public void NewStreamWriter04(string fiscalFile)
        {
            this.sw = new StreamWriter(this.filePath + fiscalFile, false, Encoding.GetEncoding(1251));

            this.bw = new BinaryWriter(sw.BaseStream);
        }
        private string ConvertToLatinicaSynPF500(string ime)
        {
            string konecniIme = "";
            char[] maklatinica = new char[62];
            char[] maklatinicaLatiniv = new char[62];
            string maklatinicaM = "АаБбВвГгДдЃѓЕеЖжЗзЅѕИиЈјКкЛлЉљМмНнЊњОоПпРрСсТтЌќУуФфХхЦцЧчЏџШш";
            string maklatinicamlatinica = "AaBbVvGgDd\\|Ee@`ZzYyIiJjKkLlQqMmNnWwOoPpRrSsTt]}UuFfHhCc^~Xx[{";
            // After this loop the two arrays hold the two tables as char arrays. Index k in one
            // pairs with index k in the other, and both tables hold 62 characters: upper and lower
            // case alternate for 31 letters.
            for (int i = 0; i < 62; i++)
            {
                maklatinica = maklatinicaM.ToCharArray();
                maklatinicaLatiniv = maklatinicamlatinica.ToCharArray();
            }

            int dolzinaNaIme = ime.Length;
            char[] imeNizaBukva = new char[dolzinaNaIme];

            // Checks each character of the input against all 62 table entries. Once a character is
            // replaced, its new ASCII value cannot match a later Cyrillic entry, so at most one
            // replacement happens per character. An empty name returns "", and a null name throws
            // at ime.Length.
            for (int j = 0; j < dolzinaNaIme; j++)
            {
                imeNizaBukva = ime.ToCharArray();
                for (int k = 0; k < 62; k++)
                {
                    if (imeNizaBukva[j] == maklatinica[k])
                    {
                        imeNizaBukva[j] = maklatinicaLatiniv[k];
                    }
                }
                konecniIme += imeNizaBukva[j].ToString();
            }
            return konecniIme;
        }
        /// <summary>
        /// Same position-by-position replacement as ConvertToLatinicaSynPF500, with a different
        /// source table and the same ASCII target table. The inner loop reads indexes 0 to 61 of
        /// both arrays, so it relies on both tables holding at least 62 characters.
        /// </summary>
        private string ConvertToCKLJMAK_ELIT_DAVID(string ime)
        {
            string konecniIme = "";
            char[] maklatinica = new char[62];
            char[] maklatinicaLatiniv = new char[62];
            string maklatinicaM = "Ђ\u00A0ЃЎ‚ўѓЈ„¤њј…Ґ†¦‡§™№€Ё‰©ЉЄ‹«љєЊ¬Ќ\u00AD›»Ћ®ЏЇђ°‘±’ІќЅ“і”ґ•µ–¶—·ћѕ\u0098v";
            string maklatinicamlatinica = "AaBbVvGgDd\\|Ee@`ZzYyIiJjKkLlQqMmNnWwOoPpRrSsTt]}UuFfHhCc^~Xx[{";
            for (int i = 0; i < 62; i++)
            {
                maklatinica = maklatinicaM.ToCharArray();
                maklatinicaLatiniv = maklatinicamlatinica.ToCharArray();
            }

            int dolzinaNaIme = ime.Length;
            char[] imeNizaBukva = new char[dolzinaNaIme];

            for (int j = 0; j < dolzinaNaIme; j++)
            {
                imeNizaBukva = ime.ToCharArray();
                for (int k = 0; k < 62; k++)
                {
                    if (imeNizaBukva[j] == maklatinica[k])
                    {
                        imeNizaBukva[j] = maklatinicaLatiniv[k];
                    }
                }
                konecniIme += imeNizaBukva[j].ToString();
            }
            return konecniIme;
        }

        /// <summary>
        /// Maps only the 31 upper-case letters, so callers upper-case the name first; a lower-case
        /// letter would pass through unconverted. For example, "леб" upper-cased to "ЛЕБ" becomes
        /// "LEB", and "ЃЕ" becomes "\\E" because Ѓ pairs with the backslash.
        /// </summary>
        private string ConvertToLatinicaFiscal06(string ime)
        {
            string konecniIme = "";
            char[] maklatinica = new char[31];
            char[] maklatinicaLatiniv = new char[31];
            string maklatinicaM = "АБВГДЃЕЖЗЅИЈКЛЉМНЊОПРСТЌУФХЦЧЏШ";
            string maklatinicamlatinica = "ABVGD\\E@ZYIJKLQMNWOPRST]UFHC^X[";
            for (int i = 0; i < 31; i++)
            {
                maklatinica = maklatinicaM.ToCharArray();
                maklatinicaLatiniv = maklatinicamlatinica.ToCharArray();
            }

            int dolzinaNaIme = ime.Length;
            char[] imeNizaBukva = new char[dolzinaNaIme];

            for (int j = 0; j < dolzinaNaIme; j++)
            {
                imeNizaBukva = ime.ToCharArray();
                for (int k = 0; k < 31; k++)
                {
                    if (imeNizaBukva[j] == maklatinica[k])
                    {
                        imeNizaBukva[j] = maklatinicaLatiniv[k];
                    }
                }
                konecniIme += imeNizaBukva[j].ToString();
            }
            return konecniIme;
        }

        /// <summary>
        /// Makes numbers formatted under a culture with a decimal comma readable by drivers that
        /// expect a dot. Replace(char, char) swaps every comma, not only the first one found, so
        /// "12,50" becomes "12.50". A string with no comma, including "", is returned as it is.
        /// </summary>
        private string VratiDecimalenSoTocka(string broj)
        {

            string konBroj = broj;
            int tockaIndex = konBroj.IndexOf(",");
            if (tockaIndex >= 0)
            {
                konBroj = konBroj.Replace(konBroj[tockaIndex], Convert.ToChar("."));
            }
            return konBroj;
        }

        /// <summary>
        /// Handles one step of a sale receipt for the configured printer type. Only some arguments
        /// matter at each step: the operator, fiscal code and operator place at step 1; name, VAT
        /// rate, price, quantity and domProizvod at step 2; payment kind and total at step 3 of
        /// type "05". The rate is compared exactly with 18 and 5. Every other rate, including 0,
        /// falls into the third department of each type.
        /// </summary>
        public void Fiskalizacija(int parametar, string m_operator, string m_sifraFiskalen, string m_operatorskoMesto, string m_proizvodIme, Single m_procent, Single m_cena, Single m_kolicina, string m_placanje, Single m_vkupno, bool domProizvod)
        {
            Byte enterv = 13;
            Byte linefeed = 10;
            // Runs on every call so that the driver copies and the receipt file always have an
            // existing target folder.
            if (Directory.Exists(filePath) == false)
            {
                Directory.CreateDirectory(filePath);
            }
            // Builds a right-aligned ten-character zero amount. The formatted zero has four
            // characters ("0.00", or "0,00" under a comma culture), so ten spaces plus four gives
            // fourteen, and Substring(4, 10) keeps "      0.00". Type "05" uses it to fill unused
            // amount fields.
            string smetkaNema = "          " + Convert.ToString(String.Format("{0:f2}", 0.00));
            smetkaNema = smetkaNema.Substring(4, 10);
            switch (m_tipFiskalenPrinter)
            {
                case "01":
                    {
                        // The driver and its ini file are copied from the application's Driver
                        // folder only when missing in the target folder, so an existing copy there
                        // is never refreshed. File.Copy throws if the source in the Driver folder
                        // does not exist.
                        var fiscal32 = filePath + "fiscal32.exe";
                        var fiscalIni = filePath + "fiskal.ini";
                        if (!File.Exists(fiscal32))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\fiscal32.exe", filePath + "fiscal32.exe");
                        }

                        if (!File.Exists(fiscalIni))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\fiskal.ini", filePath + "fiskal.ini");
                        }

                        switch (parametar)
                        {
                            case 1:
                                NewStreamWriter("\\pf500.in");
                                // int.Parse throws on an empty or non-numeric code after the file
                                // is already open. Only a code whose value is zero gets padded;
                                // any other code is written exactly as passed.
                                int sifraFiskalen = int.Parse(m_sifraFiskalen);
                                if (sifraFiskalen == 0)
                                {
                                    m_Sequenca = Sequenca(m_Sequenca);
                                    // Pads the code to six characters from the right. For the code
                                    // "0", "1000000" + "0" has 8 characters, so Substring(2, 6)
                                    // gives "000000"; for "00" it has 9 characters and
                                    // Substring(3, 6) again gives "000000".
                                    int duzinaSifra = (("1000000" + m_sifraFiskalen).Trim().Length);
                                    this.bw.Write((char)m_Sequenca);
                                    this.bw.Write('0');
                                    this.bw.Write(m_operator.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(("1000000" + m_sifraFiskalen).Substring(duzinaSifra - 6, 6).ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_operatorskoMesto.ToCharArray());
                                }
                                else
                                {
                                    m_Sequenca = Sequenca(m_Sequenca);
                                    this.bw.Write((char)m_Sequenca);
                                    this.bw.Write('0');
                                    this.bw.Write(m_operator.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_sifraFiskalen.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_operatorskoMesto.ToCharArray());
                                }
                                // Each record ends with a raw CR byte and a raw LF byte.
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 2:
                                // Names longer than 25 characters after trimming are padded with
                                // 26 spaces and cut to 50, then split into two 25-character halves
                                // joined by '\n'. For a 30-character name, the first half is
                                // characters 0–24 and the second is characters 25–29 followed by
                                // 20 spaces. Anything past 50 characters is dropped.
                                string sena = "";
                                string konenoIme = ConvertToLatinicaSynPF500(m_proizvodIme);
                                if (konenoIme.Trim().Length > 25)
                                {
                                    konenoIme = (konenoIme + "                          ").Substring(0, 50);
                                    sena = konenoIme.Substring(0, 25) + '\n' + konenoIme.Substring(25, 25);
                                }
                                else
                                {
                                    sena = konenoIme.Trim();
                                }
                                // Department bytes are written raw with Write(Byte): 192 for 18,
                                // 193 for 5, and 194 for every other rate. A raw byte keeps each
                                // code to one byte, where a char above 127 would come out as two
                                // UTF-8 bytes.
                                Byte oddelenie = ((Byte)194);
                                if (m_procent == 18)
                                {
                                    oddelenie = ((Byte)192);
                                }
                                else if (m_procent == 5)
                                {
                                    oddelenie = ((Byte)193);
                                }
                                string kolicina = "";
                                // A zero quantity writes no multiplier at all; otherwise "*" and
                                // three decimals follow the price.
                                if (m_kolicina != 0)
                                {
                                    kolicina = "*" + Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                }
                                else
                                {
                                    kolicina = "";
                                }
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                // Both numbers pass through the comma-to-dot conversion, so the
                                // record has a dot as decimal separator under any culture.
                                kolicina = VratiDecimalenSoTocka(kolicina);
                                cena = VratiDecimalenSoTocka(cena);
                                // The sequence character is advanced before each record, so
                                // consecutive records in one file carry consecutive values from 34
                                // to 127, then wrap back to 33.
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('1');
                                // An item with price 12.5, quantity 2 and rate 18 gives: sequence
                                // char, '1', the name, a tab, byte 192, "12.50", "*2.000", CR, LF.
                                this.bw.Write(sena.ToCharArray());
                                this.bw.Write('\t');
                                // The '@' byte goes in front of the department byte only when both
                                // the instance flag and this item's domProizvod are true.
                                if (m_daliDomasniProizvodi == true)
                                {
                                    if (domProizvod == true)
                                    {
                                        this.bw.Write(((byte)'@'));
                                    }
                                }
                                this.bw.Write(oddelenie);
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            // Step 3 writes a record holding the sequence, '5' and a tab, with an
                            // empty payload before CR LF.
                            case 3:
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('5');
                                this.bw.Write('\t');
                                this.bw.Write(("").ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            // Step 4 writes the final '8' record, then flushes and closes the
                            // stream. Step 5 must come after this, so the driver reads a complete,
                            // released file.
                            case 4:
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('8');
                                this.bw.Write(("").ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 5:
                                // The driver is started without waiting, so the method returns
                                // while fiscal32.exe may still be reading pf500.in. The path
                                // argument is quoted, so a folder with spaces still arrives as one
                                // argument.
                                Process proces3 = new Process();
                                proces3.StartInfo.FileName = filePath + "\\fiscal32.exe";
                                proces3.StartInfo.Arguments = "\"" + filePath + "\\pf500.in" + "\"";
                                proces3.Start();
                                break;
                        }
                        break;
                    }
                // Type "02" writes a batch file in which each item becomes one command line. No
                // driver files are copied for this type.
                case "02":
                    {
                        switch (parametar)
                        {
                            case 1:
                                if (File.Exists(filePath + "\\fiscal.bat") == true)
                                {
                                    File.Delete(filePath + "\\fiscal.bat");
                                }
                                this.NewStreamWriter("\\fiscal.bat");
                                break;
                            case 2:
                                // These numbers are not passed through VratiDecimalenSoTocka, so
                                // the decimal separator is whatever the current culture formats.
                                string kolicina = Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                // The rate becomes a "/group/percent" suffix: "/2/18" for 18,
                                // "/1/5" for 5, and "/0/0" for everything else.
                                string DDV = "/0/0";
                                if (m_procent == 18)
                                {
                                    DDV = "/2/18";
                                }
                                else if (m_procent == 5)
                                {
                                    DDV = "/1/5";
                                }
                                // Each item writes a command "a" with one quoted argument. For
                                // name "Leb", quantity 1, price 30 and rate 0 under a dot culture,
                                // the line is: a "3/S/Leb                 //1.000/30.00/0/0". The
                                // name is padded and cut to 20 characters before escaping, so
                                // escaped characters can make it longer.
                                this.bw.Write("a ".ToCharArray());
                                this.bw.Write('"');
                                this.bw.Write("3/S/".ToCharArray());
                                // In the quoted batch argument a quote is doubled and a % is
                                // doubled, so cmd passes both on as text.
                                this.bw.Write((m_proizvodIme + "                    ").Substring(0, 20).Replace("\"", "\"\"").Replace("%", "%%").ToCharArray());
                                this.bw.Write("//".ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write("/".ToCharArray());
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(DDV.ToCharArray());
                                this.bw.Write('"');
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            // The closing command gets no CR LF before the file is closed. Step 4
                            // then runs the batch file itself without waiting.
                            case 3:
                                this.bw.Write("a ".ToCharArray());
                                this.bw.Write('"');
                                this.bw.Write("5/1/0//////////".ToCharArray());
                                this.bw.Write('"');
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 4:
                                Process proses = new Process();
                                proses.StartInfo.FileName = filePath + "\\fiscal.bat";
                                proses.Start();
                                break;

                        }
                        break;
                    }
                // Type "03" copies online.exe if it is missing and writes a semicolon-separated
                // items file.
                case "03":
                    {
                        var onlineExe = filePath + "online.exe";
                        if (!File.Exists(onlineExe))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\online.exe", filePath + "online.exe");
                        }

                        switch (parametar)
                        {
                            case 1:
                                if (File.Exists(filePath + "\\items.txt") == true)
                                {
                                    File.Delete(filePath + "\\items.txt");
                                }
                                this.NewStreamWriter("\\items.txt");
                                break;
                            case 2:
                                // Price and quantity are scaled to whole units without rounding or
                                // fixed formatting. A price of 12.5 gives "1250" and a quantity of
                                // 2 gives "2000"; a product that is not whole keeps its fraction
                                // in the text.
                                string cena = Convert.ToString(m_cena * 100);
                                string kolicina = Convert.ToString(m_kolicina * 1000);
                                // The department is "1" for rate 18, "2" for rate 5, and "3" for
                                // any other rate.
                                string oddelenie = "3";
                                if (m_procent == 18)
                                {
                                    oddelenie = "1";
                                }
                                else if (m_procent == 5)
                                {
                                    oddelenie = "2";
                                }
                                // Produces lines such as "1;Leb;1;1;3;3000;1000;0" for a 30.00
                                // item at quantity 1 and rate 0. The name is written unchanged, so
                                // a ';' inside it adds a field.
                                this.bw.Write("1;".ToCharArray());
                                this.bw.Write((m_proizvodIme).ToCharArray());
                                this.bw.Write(";1;1;".ToCharArray());
                                this.bw.Write(oddelenie.ToCharArray());
                                this.bw.Write(";".ToCharArray());
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(";".ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write(";0".ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            // The trailing "3" has no CR LF and ends the file before it is closed.
                            case 3:
                                this.bw.Write("3".ToCharArray());
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            // The items file path is passed unquoted, so it arrives as a single
                            // argument only when filePath has no spaces.
                            case 4:
                                Process proses2 = new Process();
                                proses2.StartInfo.FileName = filePath + "\\online.exe";
                                proses2.StartInfo.Arguments = filePath + "\\items.txt";
                                proses2.Start();
                                break;
                        }
                        break;
                    }
                // Type "05" keeps its driver in a VIVO subfolder. The driver and its log file are
                // copied there when missing.
                case "05":
                    {
                        #region asignacii Burogitba
                        if (!Directory.Exists(filePath + "VIVO\\"))
                        {
                            Directory.CreateDirectory(filePath + "VIVO\\");
                        }
                        var vivoExe = filePath + "VIVO\\vivo.exe";
                        var stunLog = filePath + "VIVO\\st6unst.log";
                        if (!File.Exists(vivoExe))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\Vivo\vivo.exe", vivoExe);
                        }
                        if (!File.Exists(stunLog))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\Vivo\st6unst.log", stunLog);
                        }
                        #endregion


                        switch (parametar)
                        {
                            case 1:
                                this.NewStreamWriter("\\a.fsk");
                                break;
                            case 2:
                                // The incremented counter is written as a single character code,
                                // so the first item line carries code 1. Past 127 it would be
                                // written as more than one UTF-8 byte.
                                m_zaFsmetka = ZaFSmetka(m_zaFsmetka);
                                // The name is padded with 40 spaces and cut to exactly 40
                                // characters, giving a fixed-width field.
                                m_proizvodIme = (m_proizvodIme + "                                        ").Substring(0, 40);
                                string kolicina = Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                // The line total is computed from the float product before
                                // formatting. For example, 3 × 1.25 gives "3.75". Price, quantity
                                // and total are not padded, so their widths vary with the values.
                                string vkupno = Convert.ToString(String.Format("{0:f2}", (m_kolicina * m_cena)));
                                // Rate 18 maps to "A", rate 5 to "B", and every other rate to "V".
                                string oddelenie = "V";



                                if (m_procent == 18)
                                {
                                    oddelenie = "A";
                                }
                                else if (m_procent == 5)
                                {
                                    oddelenie = "B";
                                }

                                // Line layout: "A", the counter char, the 40-character name,
                                // price, department letter, quantity, total, and the ten-character
                                // zero amount, then CR LF.
                                this.bw.Write("A".ToCharArray());
                                this.bw.Write((Char)m_zaFsmetka);
                                this.bw.Write(m_proizvodIme.ToCharArray());
                                this.bw.Write(cena.ToCharArray());
                                this.bw.Write(oddelenie.ToCharArray());
                                this.bw.Write(kolicina.ToCharArray());
                                this.bw.Write(vkupno.ToCharArray());
                                this.bw.Write(smetkaNema.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 3:
                                // Payment kind picks a header code and which of four amount slots
                                // after the total gets the total; the others get the padded zero.
                                // For "G" with a total of 150 under a dot culture, the line is
                                // "T0100000150.00150.00" followed by three zero fields.
                                string Vkupno = Convert.ToString(String.Format("{0:f2}", m_vkupno));
                                switch (m_placanje)
                                {

                                    case "G":
                                        this.bw.Write("T0100000".ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        break;
                                    // "K" and "D" write the same header and place the total in the
                                    // second slot.
                                    case "K":
                                        this.bw.Write("T0010000".ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        break;
                                    // "C" places the total in the third slot.
                                    case "C":
                                        this.bw.Write("T0001000".ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        break;
                                    case "D":
                                        this.bw.Write("T0010000".ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        break;
                                    // "B" places the total in the fourth slot.
                                    case "B":
                                        this.bw.Write("T0000100".ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        break;
                                    // "O" uses the header "D00100" with the total in the second
                                    // slot.
                                    case "O":
                                        this.bw.Write("D00100".ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(Vkupno.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        this.bw.Write(smetkaNema.ToCharArray());
                                        break;
                                }
                                // CR LF is written even when the payment code matches no case,
                                // which leaves an empty line in the file.
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            // Step 4 only flushes and closes the file. Step 5 then copies it into
                            // VIVO and runs the driver.
                            case 4:
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 5:
                                if (Directory.Exists(filePath + "\\VIVO") == false)
                                {
                                    Directory.CreateDirectory(filePath + "\\VIVO");
                                }
                                // File.Copy without overwrite throws if VIVO\a.fsk is already
                                // there. Both copies are deleted once the driver has exited.
                                File.Copy(filePath + "a.fsk", filePath + "VIVO\\a.fsk");
                                // WaitForExit blocks the caller until vivo.exe ends, so the file
                                // deletions below run only after the driver is done with them.
                                Process proces = new Process();
                                proces.StartInfo.FileName = filePath + "\\VIVO\\vivo.exe";
                                proces.StartInfo.Arguments = filePath + "\\VIVO\\a.fsk";
                                proces.Start();
                                proces.WaitForExit();

                                if (File.Exists(filePath + "\\a.fsk") == true)
                                {
                                    File.Delete(filePath + "\\a.fsk");
                                }
                                if (File.Exists(filePath + "\\VIVO\\a.fsk") == true)
                                {
                                    File.Delete(filePath + "\\VIVO\\a.fsk");
                                }
                                break;
                        }
                        break;
                    }
                // Type "06" copies the driver, header, tail and config files when missing. Only
                // body.exm is rewritten per receipt.
                case "06":
                    {
                        var amcExe = filePath + "amc100f.exe";
                        var headerExm = filePath + "header.exm";
                        var tailExm = filePath + "tail.exm";
                        var configIni = filePath + "CONFIG.INI";
                        if (!File.Exists(amcExe))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\amc100f.exe", amcExe);
                        }

                        if (!File.Exists(headerExm))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\header.exm", headerExm);
                        }
                        if (!File.Exists(tailExm))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\tail.exm", tailExm);
                        }
                        if (!File.Exists(configIni))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\CONFIG.INI", configIni);
                        }

                        switch (parametar)
                        {
                            case 1:
                                if (File.Exists(filePath + "\\body.exm") == true)
                                {
                                    File.Delete(filePath + "\\body.exm");
                                }
                                this.NewStreamWriter("\\body.exm");
                                break;
                            case 2:
                                // Fixed-width fields are made by left-padding with zeros and
                                // keeping the right end. A price of 12.5 gives "00000012.50",
                                // whose last 10 characters are "0000012.50". A quantity of 2 gives
                                // "0002.000", whose last 7 are "002.000". A price with more than
                                // seven integer digits loses its leading digits.
                                string cena = "000000" + Convert.ToString(String.Format("{0:f2}", m_cena));
                                string kolicina = "000" + Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                int dolCena = cena.Length;
                                int dolkol = kolicina.Length;
                                cena = VratiDecimalenSoTocka(cena.Substring(dolCena - 10, 10));
                                kolicina = VratiDecimalenSoTocka(kolicina.Substring(dolkol - 7, 7));
                                // The name is upper-cased because the Fiscal06 table maps only
                                // capitals, then padded or cut to 14 characters.
                                string proizvodime = ConvertToLatinicaFiscal06(m_proizvodIme.ToUpper());
                                proizvodime = (proizvodime + "              ").Substring(0, 14);
                                // The rate becomes a two-number prefix: "3 3 " for 18, "2 2 " for
                                // 5, and "1 1 " for any other rate.
                                string procent = "";
                                if (m_procent == 18)
                                {
                                    procent = "3 3 ";
                                }
                                else if (m_procent == 5)
                                {
                                    procent = "2 2 ";
                                }
                                else
                                {
                                    procent = "1 1 ";
                                }

                                // Each item takes two lines, for example "LEB           " then "1
                                // 1 0000012.50 002.000", each ended by CR LF.
                                this.bw.Write(proizvodime.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                this.bw.Write(procent.ToCharArray());
                                this.bw.Write(cena.ToCharArray());
                                this.bw.Write(" ".ToCharArray());
                                this.bw.Write(kolicina.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            // There is no step 3 for this type, so a step-3 call does nothing.
                            // Step 4 closes the body file.
                            case 4:
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 5:
                                Process proses = new Process();
                                proses.StartInfo.FileName = filePath + "\\amc100f.exe";
                                // The driver gets the mode letter "C" plus the header, body and
                                // tail paths, separated by spaces. Storniranje passes "Y" instead.
                                proses.StartInfo.Arguments = "C " + filePath + "header.exm " + filePath + "body.exm " + filePath + "tail.exm";
                                proses.Start();
                                proses.WaitForExit();
                                break;
                        }
                        break;
                    }
                // Type "07" copies its driver files only at step 1, inside the case, unlike the
                // other types, which check on every call.
                case "07":
                    {
                        switch (parametar)
                        {
                            case 1:
                                var bravoExe = filePath + "BravoPrint.exe";
                                var bravoIni = filePath + "Bravo.ini";
                                var mscommOcx = filePath + "MSCOMM32.OCX";
                                if (!File.Exists(bravoExe))
                                {
                                    File.Copy(Application.StartupPath + @"\Driver\Bravo\BravoPrint.exe", filePath + "BravoPrint.exe");
                                }

                                if (!File.Exists(bravoIni))
                                {
                                    File.Copy(Application.StartupPath + @"\Driver\Bravo\Bravo.ini", filePath + "Bravo.ini");
                                }

                                if (!File.Exists(mscommOcx))
                                {
                                    File.Copy(Application.StartupPath + @"\Driver\Bravo\MSCOMM32.OCX", filePath + "MSCOMM32.OCX");
                                }
                                this.NewStreamWriter("\\Smetka.txt");
                                break;
                            case 2:
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                string kolicina = Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                cena = VratiDecimalenSoTocka(cena);
                                kolicina = VratiDecimalenSoTocka(kolicina);
                                // The name is converted with the PF500 table, padded or cut to 17
                                // characters, and followed by ';'.
                                string proizvodime = ConvertToLatinicaSynPF500(m_proizvodIme);
                                proizvodime = (proizvodime + "                 ").Substring(0, 17) + ";";
                                string oddelenie = "";
                                if (m_daliDomasniProizvodi == true)
                                {
                                    // The float rate is cast to int, so 18.0 becomes 18. Only 0, 5
                                    // and 18 pick a department. Any other rate leaves the
                                    // department empty, and the line then has ";;" in that field.
                                    switch ((int)m_procent)
                                    {
                                        case 5:
                                            if (domProizvod == true)
                                            { oddelenie = "E"; }
                                            else
                                            {
                                                oddelenie = "B";
                                            }
                                            break;
                                        case 0:
                                            if (domProizvod == true)
                                            { oddelenie = "F"; }
                                            else
                                            {
                                                oddelenie = "C";
                                            }
                                            break;
                                        case 18:
                                            if (domProizvod == true)
                                            { oddelenie = "D"; }
                                            else
                                            {
                                                oddelenie = "A";
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    switch ((int)m_procent)
                                    {
                                        case 5:
                                            oddelenie = "B";
                                            break;
                                        case 0:
                                            oddelenie = "C";
                                            break;
                                        case 18:
                                            oddelenie = "A";
                                            break;
                                    }
                                }
                                // A line looks like "Mleko            ;1.000;E;45.00" for a
                                // domestic 5% item priced 45 when the domestic flag is on.
                                this.bw.Write(proizvodime.ToCharArray());
                                this.bw.Write(kolicina.ToCharArray());
                                this.bw.Write(";".ToCharArray());
                                this.bw.Write(oddelenie.ToCharArray());
                                this.bw.Write(";".ToCharArray());
                                this.bw.Write(cena.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 4:
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            // BravoPrint.exe is started with no arguments, and the call waits
                            // until it exits.
                            case 5:
                                Process proses = new Process();
                                proses.StartInfo.FileName = filePath + "\\BravoPrint.exe";
                                proses.Start();
                                proses.WaitForExit();
                                break;
                        }
                        break;
                    }
                // Type "04" copies david32.exe and FISKAL.INI when missing. Its receipt file is
                // opened with code page 1251.
                case "04":
                    {
                        var david = filePath + "david32.exe";
                        var fiska = filePath + "FISKAL.INI";
                        if (!File.Exists(david))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\david32.exe", filePath + "david32.exe");
                        }

                        if (!File.Exists(fiska))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\FISKAL.INI", fiska);
                        }

                        switch (parametar)
                        {
                            case 1:
                                if (File.Exists(filePath + "\\smetka.txt") == true)
                                {
                                    File.Delete(filePath + "\\smetka.txt");
                                }
                                // The file is deleted first and then reopened. Names in step 2 go
                                // through the 1251 StreamWriter, so they need no Latin conversion.
                                this.NewStreamWriter04("\\smetka.txt");
                                int sifraFiskalen = int.Parse(m_sifraFiskalen);

                                // Always pads the code to four characters. For "7", "100007" has 6
                                // characters, so Substring(2, 4) gives "0007".
                                int duzinaSifra = (("10000" + m_sifraFiskalen).Trim().Length);
                                // Setting 32 makes this header carry a space as its sequence
                                // character; the first item record then advances to 33.
                                this.m_Sequenca = 32;
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('0');
                                this.bw.Write(m_operator.ToCharArray());
                                this.bw.Write(",".ToCharArray());
                                this.bw.Write(("10000" + m_sifraFiskalen).Substring(duzinaSifra - 4, 4).ToCharArray());
                                this.bw.Write(",".ToCharArray());
                                this.bw.Write(m_operatorskoMesto.ToCharArray());

                                this.bw.Write((enterv));
                                this.bw.Write((linefeed));
                                break;
                            // Names longer than 14 characters after trimming are padded and cut to
                            // 28, then split at 14 with '\n'. The second half is trimmed, so a
                            // 20-character name gives 14 characters, '\n', and the last 6
                            // characters.
                            case 2:
                                string sena = "";
                                string konenoIme = m_proizvodIme;
                                if (konenoIme.Trim().Length > 14)
                                {
                                    konenoIme = (konenoIme + "               ").Substring(0, 28);
                                    sena = konenoIme.Substring(0, 14) + '\n' + konenoIme.Substring(14, 14).Trim();
                                }
                                else
                                {
                                    sena = konenoIme.Trim();
                                }
                                // Starts at byte 0, which is written as is when the rate is not 0,
                                // 5 or 18. Domestic items get raw bytes 192, 193 and 194 for rates
                                // 0, 5 and 18; other items get 65, 66 and 67, the codes of 'A',
                                // 'B' and 'C'. The order differs from type "01", where 192 goes
                                // with 18.
                                Byte oddelenie = 0;
                                if (m_daliDomasniProizvodi == true)
                                {
                                    switch ((int)m_procent)
                                    {
                                        case 0:
                                            
                                            if (domProizvod == true)
                                            { oddelenie = ((Byte)192); }
                                            else
                                            {
                                                oddelenie = ((Byte)65);
                                            }
                                           
                                            break;
                                        case 5:
                                            if (domProizvod == true)
                                            { oddelenie = ((Byte)193); }
                                            else
                                            {
                                                oddelenie = ((Byte)66);
                                            }
                                          
                                            break;
                                        case 18:
                                            if (domProizvod == true)
                                            { oddelenie = ((Byte)194); }
                                            else
                                            {
                                                oddelenie = ((Byte)67);
                                            }
                                             
                                            break;
                                    }
                                }
                                else
                                {
                                    switch ((int)m_procent)
                                    {
                                        case 0:
                                            oddelenie = ((Byte)65);
                                            break;
                                        case 5:
                                            oddelenie = ((Byte)66);
                                            break;
                                        case 18:
                                            oddelenie = ((Byte)67);
                                            break;
                                    }
                                }
                                string kolicina = "";
                                if (m_kolicina != 0)
                                {
                                    // As in type "01", a zero quantity leaves the multiplier out,
                                    // and a comma in the formatted numbers becomes a dot.
                                    kolicina = "*" + VratiDecimalenSoTocka(Convert.ToString(String.Format("{0:f3}", m_kolicina)));
                                }
                                string cena = VratiDecimalenSoTocka(Convert.ToString(String.Format("{0:f2}", m_cena)));
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('1');
                                // The name goes through sw in code page 1251 and is flushed right
                                // away. Without the flush it would stay in sw's buffer, and the
                                // tab and department written by bw would land in the file before
                                // it.
                                this.sw.Write(sena);
                                this.sw.Flush();
                                this.bw.Write('\t');
                                this.bw.Write(oddelenie);
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write((enterv));
                                this.bw.Write((linefeed));
                                break;
                            case 3:
                                m_Sequenca = Sequenca(m_Sequenca);
                                bw.Write((char)m_Sequenca);
                                bw.Write('5');
                                bw.Write('\t');
                                bw.Write((enterv));
                                bw.Write((linefeed));
                                break;
                            // For this type, step 4 both closes the file and starts david32.exe,
                            // without waiting. There is no step 5.
                            case 4:
                                m_Sequenca = Sequenca(m_Sequenca);
                                bw.Write((char)m_Sequenca);
                                bw.Write('8');
                                bw.Write((enterv));
                                bw.Write((linefeed));
                                bw.Flush();
                                bw.Close();

                                Process proces2 = new Process();
                                proces2.StartInfo.FileName = filePath + "\\david32.exe";
                                proces2.StartInfo.Arguments = filePath + "\\smetka.txt";
                                proces2.Start();

                                break;
                        }
                        break;
                    }
                // Type "08" follows the same record format as "01" but writes sy50.in for
                // SY50_PC.exe. It copies fiskal.ini under the same name that type "01" uses.
                case "08":
                    {
                        var syPath = filePath + "SY50_PC.exe";
                        var fissy = filePath + "fiskal.ini";
                        if (!File.Exists(syPath))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\SY50_PC.exe", filePath + "SY50_PC.exe");
                        }

                        if (!File.Exists(fissy))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\fiskal.ini", filePath + "fiskal.ini");
                        }

                        switch (parametar)
                        {
                            case 1:
                                // The file is opened with append set to false, so any earlier
                                // sy50.in is truncated instead of deleted.
                                NewStreamWriter("\\sy50.in");
                                int sifraFiskalen = int.Parse(m_sifraFiskalen);
                                if (sifraFiskalen == 0)
                                {
                                    m_Sequenca = Sequenca(m_Sequenca);
                                    int duzinaSifra = (("1000000" + m_sifraFiskalen).Trim().Length);
                                    this.bw.Write((char)m_Sequenca);
                                    this.bw.Write('0');
                                    this.bw.Write(m_operator.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(("1000000" + m_sifraFiskalen).Substring(duzinaSifra - 6, 6).ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_operatorskoMesto.ToCharArray());
                                }
                                else
                                {
                                    m_Sequenca = Sequenca(m_Sequenca);
                                    this.bw.Write((char)m_Sequenca);
                                    this.bw.Write('0');
                                    this.bw.Write(m_operator.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_sifraFiskalen.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_operatorskoMesto.ToCharArray());
                                }
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 2:
                                string sena = "";
                                string konenoIme = ConvertToLatinicaSynPF500(m_proizvodIme);
                                if (konenoIme.Trim().Length > 25)
                                {
                                    konenoIme = (konenoIme + "                          ").Substring(0, 50);
                                    sena = konenoIme.Substring(0, 25) + '\n' + konenoIme.Substring(25, 25);
                                }
                                else
                                {
                                    sena = konenoIme.Trim();
                                }
                                Byte oddelenie = ((Byte)194);
                                if (m_procent == 18)
                                {
                                    oddelenie = ((Byte)192);
                                }
                                else if (m_procent == 5)
                                {
                                    oddelenie = ((Byte)193);
                                }
                                string kolicina = "";
                                if (m_kolicina != 0)
                                {
                                    kolicina = "*" + Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                }
                                else
                                {
                                    kolicina = "";
                                }
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                kolicina = VratiDecimalenSoTocka(kolicina);
                                cena = VratiDecimalenSoTocka(cena);
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('1');
                                this.bw.Write(sena.ToCharArray());
                                this.bw.Write('\t');
                                if (m_daliDomasniProizvodi == true)
                                {
                                    if (domProizvod == true)
                                    {
                                        this.bw.Write(((byte)'@'));
                                    }
                                }
                                this.bw.Write(oddelenie);
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 3:
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('5');
                                this.bw.Write('\t');
                                this.bw.Write(("").ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 4:
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('8');
                                this.bw.Write(("").ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 5:
                                Process proces3 = new Process();
                                proces3.StartInfo.FileName = filePath + "\\SY50_PC.exe";
                                // The driver receives "1" and the input file path as separate
                                // arguments and runs without waiting.
                                proces3.StartInfo.Arguments = "1 " + filePath + "\\sy50.in";
                                proces3.Start();
                                break;
                        }


                        break;
                    }

            }
        }
        /// <summary>
        /// Handles one step of a reversal receipt with the same step numbering as Fiskalizacija.
        /// Each type writes the same item layout with reversal-specific changes: a different
        /// command letter or mode, absolute or sign-prefixed amounts, a different file name, or,
        /// for "03", a confirmation dialog first. Steps must come in the same order on one
        /// instance, and a reversal cannot be interleaved with an open sale receipt because both
        /// use the same writer fields.
        /// </summary>
        public void Storniranje(int parametar, string m_operator, string m_sifraFiskalen, string m_operatorskoMesto, string m_proizvodIme, Single m_procent, Single m_cena, Single m_kolicina, string m_placanje, Single m_vkupno, bool domProizvod)
        {

            Byte enterv = 13;
            Byte linefeed = 10;
            if (Directory.Exists(filePath) == false)
            {
                Directory.CreateDirectory(filePath);
            }
            string smetkaNema = "          " + Convert.ToString(String.Format("{0:f2}", 0.00));
            smetkaNema = smetkaNema.Substring(4, 10);
            switch (m_tipFiskalenPrinter)
            {
                case "01":
                    {
                        var fiscal32 = filePath + "fiscal32.exe";
                        var fiskal = filePath + "fiskal.ini";
                        if (!File.Exists(fiscal32))
                        {
                           
                            File.Copy(Application.StartupPath + @"\Driver\fiscal32.exe", filePath + "fiscal32.exe");
                        }

                        if (!File.Exists(fiskal))
                        {
                            
                            File.Copy(Application.StartupPath + @"\Driver\fiskal.ini", filePath + "fiskal.ini");
                        }

                        switch (parametar)
                        {
                            case 1:
                                // Uses the same pf500.in file name as sales, so a reversal
                                // overwrites any unsent sale file.
                                NewStreamWriter("\\pf500.in");
                                int sifraFiskalen = int.Parse(m_sifraFiskalen);
                                if (sifraFiskalen == 0)
                                {
                                    m_Sequenca = Sequenca(m_Sequenca);
                                    // Same six-character zero padding as in the sale path. Both
                                    // branches write 'U' as the command.
                                    int duzinaSifra = (("1000000" + m_sifraFiskalen).Trim().Length);
                                    this.bw.Write((char)m_Sequenca);
                                    this.bw.Write('U');
                                    this.bw.Write(m_operator.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(("1000000" + m_sifraFiskalen).Substring(duzinaSifra - 6, 6).ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_operatorskoMesto.ToCharArray());
                                }
                                else
                                {
                                    m_Sequenca = Sequenca(m_Sequenca);
                                    this.bw.Write((char)m_Sequenca);
                                    this.bw.Write('U');
                                    this.bw.Write(m_operator.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_sifraFiskalen.ToCharArray());
                                    this.bw.Write(",".ToCharArray());
                                    this.bw.Write(m_operatorskoMesto.ToCharArray());
                                }
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 2:
                                string sena = "";
                                string konenoIme = ConvertToLatinicaSynPF500(m_proizvodIme);
                                if (konenoIme.Trim().Length > 25)
                                {
                                    konenoIme = (konenoIme + "                          ").Substring(0, 50);
                                    sena = konenoIme.Substring(0, 25) + '\n' + konenoIme.Substring(25, 25);
                                }
                                else
                                {
                                    sena = konenoIme.Trim();
                                }
                                Byte oddelenie = ((Byte)194);
                                if (m_procent == 18)
                                {
                                    oddelenie = ((Byte)192);
                                }
                                else if (m_procent == 5)
                                {
                                    oddelenie = ((Byte)193);
                                }
                                string kolicina = "";
                                // The quantity is made positive before formatting, so a caller may
                                // pass -2 and still get "*2.000".
                                m_kolicina = Math.Abs(m_kolicina);
                                if (m_kolicina != 0)
                                {
                                    kolicina = "*" + Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                }
                                else
                                {
                                    kolicina = "";
                                }
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                kolicina = VratiDecimalenSoTocka(kolicina);
                                cena = VratiDecimalenSoTocka(cena);
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('1');
                                this.bw.Write(sena.ToCharArray());
                                this.bw.Write('\t');
                                if (m_daliDomasniProizvodi == true)
                                {
                                    if (domProizvod == true)
                                    {
                                        this.bw.Write(((byte)'@'));
                                    }
                                }
                                this.bw.Write(oddelenie);
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 3:
                                m_Sequenca = Sequenca(m_Sequenca);
                                bw.Write((char)m_Sequenca);
                                bw.Write('5');
                                bw.Write('\t');
                                bw.Write(("").ToCharArray());
                                bw.Write(enterv);
                                bw.Write(linefeed);
                                break;
                            case 4:
                                m_Sequenca = Sequenca(m_Sequenca);
                                bw.Write((char)m_Sequenca);
                                // The reversal ends with a 'V' record where the sale ends with
                                // '8'. Otherwise the flush and close are the same.
                                bw.Write('V');
                                bw.Write(("").ToCharArray());
                                bw.Write(enterv);
                                bw.Write(linefeed);
                                bw.Flush();
                                bw.Close();
                                break;
                            case 5:
                                Process proces3 = new Process();
                                proces3.StartInfo.FileName = filePath + "\\fiscal32.exe";
                                proces3.StartInfo.Arguments = "\"" + filePath + "\\pf500.in" + "\"";
                                proces3.Start();
                                break;
                        }
                        break;
                    }
                case "02":
                    {
                        switch (parametar)
                        {
                            case 1:
                                if (File.Exists(filePath + "\\fiscal.bat") == true)
                                {
                                    File.Delete(filePath + "\\fiscal.bat");
                                }
                                NewStreamWriter("\\fiscal.bat");
                                break;
                            case 2:
                                // The minus sign is added in front of the formatted quantity, so
                                // the caller is expected to pass a positive value. For example, 2
                                // becomes "-2.000".
                                string kolicina = "-" + Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                string DDV = "/0/0";
                                if (m_procent == 18)
                                {
                                    DDV = "/2/18";
                                }
                                else if (m_procent == 5)
                                {
                                    DDV = "/1/5";
                                }
                                this.bw.Write("a ".ToCharArray());
                                this.bw.Write('"');
                                this.bw.Write("3/S/".ToCharArray());
                                // In the quoted batch argument a quote is doubled and a % is
                                // doubled, so cmd passes both on as text.
                                this.bw.Write((m_proizvodIme + "                    ").Substring(0, 20).Replace("\"", "\"\"").Replace("%", "%%").ToCharArray());
                                this.bw.Write("//".ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write("/".ToCharArray());
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(DDV.ToCharArray());
                                this.bw.Write('"');
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 3:
                                this.bw.Write("a ".ToCharArray());
                                this.bw.Write('"');
                                this.bw.Write("5/1/0//////////".ToCharArray());
                                this.bw.Write('"');
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 4:
                                Process proses = new Process();
                                proses.StartInfo.FileName = filePath + "\\fiscal.bat";
                                proses.Start();
                                break;

                        }
                        break;
                    }
                case "03":
                    {
                        var onlineExe = filePath + "online.exe";
                        if (!File.Exists(onlineExe))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\online.exe", filePath + "online.exe");
                        }

                        switch (parametar)
                        {
                            case 1:
                                // Reversal on "03" first asks the user through a modal dialog.
                                // DaNe is set from the dialog's event, and the file is recreated
                                // only when it comes back true. Steps 2, 3 and 4 likewise write,
                                // close and start the driver only when DaNe is true.
                                frmIzlez = new Accounting.frmIzlez("Притиснати", "Сторно копчиња");
                                // A new dialog and a new handler are created on every step-1 call.
                                // DaNe is changed only when the dialog raises its event, so if it
                                // closes without raising it, DaNe keeps its last value (false on a
                                // new instance).
                                frmIzlez.IzlezOdFaktura += new Accounting.IzlezOdFakturaEventHandler(frmIzlez_IzlezOdFaktura);
                                frmIzlez.ShowDialog();
                                if (DaNe)
                                {
                                    if (File.Exists(filePath + "\\items.txt") == true)
                                    {
                                        File.Delete(filePath + "\\items.txt");
                                    }
                                    this.NewStreamWriter("\\items.txt");
                                }
                                // When DaNe is false no file is opened, and the later steps skip
                                // their writes instead of using a missing writer.
                                break;
                            case 2:
                                if (!DaNe) break;
                                string cena = Convert.ToString(m_cena * 100);
                                string kolicina = Convert.ToString(m_kolicina * 1000);
                                string oddelenie = "3";
                                if (m_procent == 18)
                                {
                                    oddelenie = "1";
                                }
                                else if (m_procent == 5)
                                {
                                    oddelenie = "2";
                                }
                                this.bw.Write("1;".ToCharArray());
                                this.bw.Write((m_proizvodIme).ToCharArray());
                                this.bw.Write(";1;1;".ToCharArray());
                                this.bw.Write(oddelenie.ToCharArray());
                                this.bw.Write(";".ToCharArray());
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(";".ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write(";0".ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 3:
                                if (DaNe)
                                {
                                    this.bw.Write("3".ToCharArray());
                                    this.bw.Flush();
                                    this.bw.Close();
                                }
                                break;
                            case 4:
                                if (!DaNe) break;
                                Process proses2 = new Process();
                                proses2.StartInfo.FileName = filePath + "\\online.exe";
                                proses2.StartInfo.Arguments = filePath + "\\items.txt";
                                proses2.Start();
                                break;
                        }


                        break;
                    }
                #region Copy exe Bur
                case "05":
                    {
                        
                        if (!Directory.Exists(filePath + "VIVO\\"))
                        {
                            Directory.CreateDirectory(filePath + "VIVO\\");
                        }
                        var vivoExe = filePath + "VIVO\\vivo.exe";
                        var stunLog = filePath + "VIVO\\st6unst.log";
                        if (!File.Exists(vivoExe))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\Vivo\vivo.exe", vivoExe);
                        }
                        if (!File.Exists(stunLog))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\Vivo\st6unst.log", stunLog);
                        }
                        #endregion

                        switch (parametar)
                        {
                            case 1:
                                this.NewStreamWriter("\\a.fsk");
                                break;
                            case 2:
                                m_zaFsmetka = ZaFSmetka(m_zaFsmetka);
                                m_proizvodIme = (m_proizvodIme + "                                        ").Substring(0, 40);
                                string kolicina = Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                string cena = Convert.ToString(String.Format("{0:f2}", m_cena));
                                string vkupno = Convert.ToString(String.Format("{0:f2}", (m_kolicina * m_cena)));
                                string oddelenie = "V";
                                if (m_procent == 18)
                                {
                                    oddelenie = "A";
                                }
                                else if (m_procent == 5)
                                {
                                    oddelenie = "B";
                                }

                                this.bw.Write("A".ToCharArray());
                                this.bw.Write((Char)m_zaFsmetka);
                                this.bw.Write(m_proizvodIme.ToCharArray());
                                this.bw.Write(cena.ToCharArray());
                                this.bw.Write(oddelenie.ToCharArray());
                                this.bw.Write(kolicina.ToCharArray());
                                this.bw.Write(vkupno.ToCharArray());
                                this.bw.Write(smetkaNema.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 3:
                                // The reversal payment line is "S010", followed by the absolute
                                // total twice and the padded zero amount. A total of -150 gives
                                // "S010150.00150.00      0.00".
                                string m_vkupno1 = Convert.ToString(String.Format("{0:f2}", Math.Abs(m_vkupno)));
                                this.bw.Write("S010".ToCharArray());
                                this.bw.Write(m_vkupno1.ToCharArray());
                                this.bw.Write(m_vkupno1.ToCharArray());
                                this.bw.Write(smetkaNema.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 4:
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 5:
                                if (Directory.Exists(filePath + "\\VIVO") == false)
                                {
                                    Directory.CreateDirectory(filePath + "\\VIVO");
                                }
                                // The source uses "\\a.fsk", the same file that step 1 opened. As
                                // in the sale path, a copy left in VIVO makes this File.Copy
                                // throw.
                                File.Copy(filePath + "\\a.fsk", filePath + "\\VIVO\\a.fsk");
                                Process proces = new Process();
                                proces.StartInfo.FileName = filePath + "\\VIVO\\vivo.exe";
                                proces.StartInfo.Arguments = filePath + "\\VIVO\\a.fsk";
                                proces.Start();
                                proces.WaitForExit();
                                if (File.Exists(filePath + "\\a.fsk") == true)
                                {
                                    File.Delete(filePath + "\\a.fsk");
                                }
                                if (File.Exists(filePath + "\\VIVO\\a.fsk") == true)
                                {
                                    File.Delete(filePath + "\\VIVO\\a.fsk");
                                }
                                break;
                        }
                        break;
                    }
                case "06":
                    {
                        var amcExe = filePath + "amc100f.exe";
                        var headerExm = filePath + "header.exm";
                        var tailExm = filePath + "tail.exm";
                        var configIni = filePath + "CONFIG.INI";
                        if (!File.Exists(amcExe))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\amc100f.exe", amcExe);
                        }

                        if (!File.Exists(headerExm))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\header.exm", headerExm);
                        }

                        if (!File.Exists(tailExm))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\tail.exm", tailExm);
                        }
                        if (!File.Exists(configIni))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\CONFIG.INI", configIni);
                        }

                        switch (parametar)
                        {
                            case 1:
                                if (File.Exists(filePath + "\\body.exm") == true)
                                {
                                    File.Delete(filePath + "\\body.exm");
                                }
                                this.NewStreamWriter("\\body.exm");
                                break;
                            case 2:
                                string cena = "000000" + Convert.ToString(String.Format("{0:f2}", m_cena));
                                string kolicina = "000" + Convert.ToString(String.Format("{0:f3}", m_kolicina));
                                int dolCena = cena.Length;
                                int dolkol = kolicina.Length;
                                cena = VratiDecimalenSoTocka(cena.Substring(dolCena - 10, 10));
                                kolicina = VratiDecimalenSoTocka(kolicina.Substring(dolkol - 7, 7));
                                // As in the sale path, the name is uppercased for the table.
                                string proizvodime = ConvertToLatinicaFiscal06(m_proizvodIme.ToUpper());
                                proizvodime = (proizvodime + "              ").Substring(0, 14);
                                string procent = "";
                                if (m_procent == 18)
                                {
                                    procent = "3 3 ";
                                }
                                else if (m_procent == 5)
                                {
                                    procent = "2 2 ";
                                }
                                else
                                {
                                    procent = "1 1 ";
                                }
                                this.bw.Write(proizvodime.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                this.bw.Write(procent.ToCharArray());
                                this.bw.Write(cena.ToCharArray());
                                this.bw.Write(" ".ToCharArray());
                                this.bw.Write(kolicina.ToCharArray());
                                this.bw.Write(enterv);
                                this.bw.Write(linefeed);
                                break;
                            case 4:
                                this.bw.Flush();
                                this.bw.Close();
                                break;
                            case 5:
                                Process proses = new Process();
                                proses.StartInfo.FileName = filePath + "\\amc100f.exe";
                                // Same driver call as the sale path, but with mode letter "Y".
                                proses.StartInfo.Arguments = "Y " + filePath + "header.exm " + filePath + "body.exm " + filePath + "tail.exm";
                                proses.Start();
                                proses.WaitForExit();
                                break;
                        }
                        break;
                    }
                case "04":
                    {
                        var david = filePath + "david32.exe";
                        var fiska = filePath + "FISKAL.INI";
                        if (!File.Exists(david))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\david32.exe", filePath + "david32.exe");
                        }

                        if (!File.Exists(fiska))
                        {
                            File.Copy(Application.StartupPath + @"\Driver\FISKAL.INI", fiska);
                        }
                        // The price is made positive once for all steps of this type. The quantity
                        // is not, so a negative quantity still reaches the multiplier field as
                        // formatted.
                        m_cena = Math.Abs(m_cena);
                        switch (parametar)
                        {
                            case 1:
                                if (File.Exists(filePath + "\\file.in") == true)
                                {
                                    File.Delete(filePath + "\\file.in");
                                }
                                // Reversals for this type use file.in instead of smetka.txt, so a
                                // reversal does not overwrite a pending sale file.
                                this.NewStreamWriter04("\\file.in");
                                int sifraFiskalen = int.Parse(m_sifraFiskalen);
                                // Unlike the sale path, m_Sequenca is not reset to 32. It advances
                                // from its current value, while the header itself always carries a
                                // literal space, so item sequence characters continue from
                                // wherever the counter stood.
                                this.m_Sequenca = Sequenca(m_Sequenca);
                                int duzinaSifra = (("10000" + m_sifraFiskalen).Trim().Length);
                                this.bw.Write(((char)' '));
                                this.bw.Write('0');
                                this.bw.Write(m_operator.ToCharArray());
                                this.bw.Write(",".ToCharArray());
                                this.bw.Write(("10000" + m_sifraFiskalen).Substring(duzinaSifra - 4, 4).ToCharArray());
                                this.bw.Write(",".ToCharArray());
                                this.bw.Write(m_operatorskoMesto.ToCharArray());
                                // Appends ",R" to the header fields; the sale header has no such
                                // suffix.
                                this.bw.Write(",R".ToCharArray());
                                this.bw.Write((enterv));
                                this.bw.Write((linefeed));
                                break;
                            case 2:
                                string sena = "";
                                string konenoIme = m_proizvodIme;
                                if (konenoIme.Trim().Length > 14)
                                {
                                    konenoIme = (konenoIme + "               ").Substring(0, 28);
                                    // Here the second half of a split name is not trimmed, so it
                                    // always holds 14 characters, trailing spaces included.
                                    sena = konenoIme.Substring(0, 14) + '\n' + konenoIme.Substring(14, 14);
                                }
                                else
                                {
                                    sena = konenoIme.Trim();
                                }
                                Byte oddelenie = 0;
                                if (m_daliDomasniProizvodi == true)
                                {
                                    switch ((int)m_procent)
                                    {
                                        case 0:
                                            if (domProizvod == true)
                                            { oddelenie = ((Byte)192); }
                                            else
                                            {
                                                oddelenie = ((Byte)65);
                                            }
                                           
                                            break;
                                        case 5:
                                            if (domProizvod == true)
                                            { oddelenie = ((Byte)193); }
                                            else
                                            {
                                                oddelenie = ((Byte)66);
                                            }
                                           
                                            break;
                                        case 18:
                                            if (domProizvod == true)
                                            { oddelenie = ((Byte)194); }
                                            else
                                            {
                                                oddelenie = ((Byte)67);
                                            }
                                          
                                            break;
                                    }
                                }
                                else
                                {
                                    switch ((int)m_procent)
                                    {
                                        case 0:
                                            oddelenie = ((Byte)65);
                                            break;
                                        case 5:
                                            oddelenie = ((Byte)66);
                                            break;
                                        case 18:
                                            oddelenie = ((Byte)67);
                                            break;
                                    }
                                }
                                string kolicina = "";
                                if (m_kolicina != 0)
                                {
                                    kolicina = "*" + VratiDecimalenSoTocka(Convert.ToString(String.Format("{0:f3}", m_kolicina)));
                                }
                                string cena = VratiDecimalenSoTocka(Convert.ToString(String.Format("{0:f2}", m_cena)));
                                m_Sequenca = Sequenca(m_Sequenca);
                                this.bw.Write((char)m_Sequenca);
                                this.bw.Write('1');
                                // The same flush order as the sale path keeps the 1251-encoded
                                // name ahead of the tab and department bytes in the shared stream.
                                this.sw.Write(sena);
                                this.sw.Flush();
                                this.bw.Write('\t');
                                this.bw.Write(oddelenie);
                                this.bw.Write(cena.Trim().ToCharArray());
                                this.bw.Write(kolicina.Trim().ToCharArray());
                                this.bw.Write((enterv));
                                this.bw.Write((linefeed));
                                break;
                            case 3:
                                m_Sequenca = Sequenca(m_Sequenca);
                                bw.Write((char)m_Sequenca);
                                bw.Write('5');
                                bw.Write('\t');
                                bw.Write((enterv));
                                bw.Write((linefeed));
                                break;
                            // Closes file.in and starts david32.exe on it in the same call,
                            // without waiting.
                            case 4:
                                m_Sequenca = Sequenca(m_Sequenca);
                                bw.Write((char)m_Sequenca);
                                bw.Write('8');
                                bw.Write((enterv));
                                bw.Write((linefeed));
                                bw.Flush();
                                bw.Close();
                                Process proces2 = new Process();
                                proces2.StartInfo.FileName = filePath + "\\david32.exe";
                                proces2.StartInfo.Arguments = filePath + "\\file.in";
                                proces2.Start();
                                break;

                        }
                        break;
                    }


            }

        }




        /// <summary>
        /// Returns the next sequence code within 33..127. For example, 40 gives 41, and 127 gives
        /// 128, which is above 127 and so becomes 33. Callers store the result back in m_Sequenca.
        /// </summary>
        int Sequenca(int seq)
        {
            seq++;
            if (seq > 127)
            {
                seq = 33;
            }
            return seq;
        }

        /// <summary>
        /// Returns the value plus one with no upper bound. Type "05" writes the result as the line
        /// counter character.
        /// </summary>
        int ZaFSmetka(int zaFsm)
        {
            zaFsm++;
            return zaFsm;
        }

        /// <summary>
        /// The last reversal confirmation dialog created by type "03". It is replaced on every
        /// step-1 call.
        /// </summary>
        Accounting.frmIzlez frmIzlez;
        /// <summary>
        /// Answer from the reversal dialog. It gates steps 2 to 4 of the "03" reversal and keeps
        /// its value until the dialog event sets it again.
        /// </summary>
        bool DaNe;
        /// <summary>
        /// Copies the dialog's yes/no answer into DaNe. This runs while ShowDialog is still
        /// blocking step 1, so the value is ready when the dialog returns.
        /// </summary>
        void frmIzlez_IzlezOdFaktura(object source, Accounting.IzlezOdFakturaEventArgs arg)
        {
            DaNe = arg.IzlezDaNe;
        }

        /// <summary>
        /// Returns the constant true. The m_IsLicenced field plays no part in the result.
        /// </summary>
        public bool IsLicenced
        {
            get
            {
                return true;
            }
        }
    }
}
