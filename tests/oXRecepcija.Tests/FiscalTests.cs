using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using evveVio.Fiskalizacija;
using Xunit;

namespace oXRecepcija.Tests
{
    /// <summary>
    /// Fiscal printer commands (menu column 10, parts 010/011/032/033/034 on 019). From the menu
    /// each job stops at LicenseCheker.isLicense(); these tests begin behind it, in the 019
    /// classes that write the command file pf500.in for printer type "01" into the FISCPATH
    /// folder. The folder holds the maker's driver (fiscal32.exe, fiskal.ini), so the code does
    /// not copy it from Driver\; the driver is a Windows program, so starting it after the file
    /// is closed fails here (Win32Exception) and the file is read back as the driver would read it.
    /// Frame rule of every line: one sequence byte (33..127, advanced before use), the command
    /// letter, ASCII data, CR LF; no checksum (the driver frames for the device) and no UTF-8
    /// preamble (everything goes through the BinaryWriter, the StreamWriter is never flushed).
    /// </summary>
    public class FiscalTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "fisc" + Guid.NewGuid().ToString("N")) + "/";

        public FiscalTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(dir + "fiscal32.exe", new byte[0]);
            File.WriteAllBytes(dir + "fiskal.ini", new byte[0]);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private byte[] Run(Action command)
        {
            Assert.Throws<Win32Exception>(command);
            return File.ReadAllBytes(dir + "pf500.in");
        }

        private static byte[] Frame(char seq, string body)
        {
            return Encoding.ASCII.GetBytes(seq + body + "\r\n");
        }

        [Fact]
        public void ReportWithoutReset_pr10p01_WritesE2FromSequence34_AndNextCommandAdvances()
        {
            CIzvestajBEZNuliranje izvestaj = new CIzvestajBEZNuliranje("01", dir);
            Assert.False(izvestaj.IsLicenced);
            Assert.Equal(Frame('"', "E2"), Run(izvestaj.IzvestajBEZNuliranje));
            Assert.Equal(Frame('#', "E2"), Run(izvestaj.IzvestajBEZNuliranje));
        }

        [Fact]
        public void ReportWithReset_pr10p02_WritesBareE()
        {
            Assert.Equal(Frame('!', "E"), Run(new CIzvestajSONuliranje("01", dir).IzvestajSONuliranje));
        }

        [Fact]
        public void DateAndTime_pr10p03_WritesDdMmYyAndLongTime()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                CFiscalPromenaNaDatum promena = new CFiscalPromenaNaDatum("01", dir);
                Assert.Equal(Frame('!', "=07-03-24 09:05:04"), Run(() => promena.PromenaNaDatum(new DateTime(2024, 3, 7), new DateTime(2000, 1, 1, 9, 5, 4))));
                // A 12-hour culture sends the same 24-hour time to the device.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal(Frame('"', "=07-03-24 09:05:04"), Run(() => promena.PromenaNaDatum(new DateTime(2024, 3, 7), new DateTime(2000, 1, 1, 9, 5, 4))));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ShortReport_pr10p04_WritesOFromTo()
        {
            CSkratenFinanskiIzvestaj skraten = new CSkratenFinanskiIzvestaj("01", dir);
            Assert.Equal(Frame('!', "O050124,310324"), Run(() => skraten.SkratenFinansiski(new DateTime(2024, 1, 5), new DateTime(2024, 3, 31))));
        }

        [Fact]
        public void DetailedReport_pr10p05_WritesIFromTo()
        {
            CDetalenFinansiskiIzvestaj detalen = new CDetalenFinansiskiIzvestaj("01", dir);
            Assert.Equal(Frame('!', "I010324,310324"), Run(() => detalen.DetalenFinansiski(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31))));
        }

        private string Receipt(string type, string file, bool reversal, string code, string name, params string[] driver)
        {
            foreach (string d in driver)
                File.WriteAllBytes(dir + d, new byte[0]);
            CFiskalizacija f = new CFiskalizacija(type, dir, false);
            Action<int> step = p =>
            {
                if (reversal) f.Storniranje(p, "1", code, "1", name, 18, 10, 1, "", 10, false);
                else f.Fiskalizacija(p, "1", code, "1", name, 18, 10, 1, "", 10, false);
            };
            step(1);
            if (name != "")
                step(2);
            try { step(type == "02" ? 3 : 4); } catch (Win32Exception) { }
            return File.ReadAllText(dir + file, Encoding.GetEncoding(1252)).Split('\r')[0];
        }

        [Fact]
        public void ReceiptHeaders_CarryTheOperatorCode_AndAReversalOpensAsOne()
        {
            Assert.Equal(" 01,0005,1", Receipt("04", "smetka.txt", false, "5", "", "david32.exe", "FISKAL.INI"));
            Assert.Equal(" 01,0005,1,R", Receipt("04", "file.in", true, "5", "", "david32.exe", "FISKAL.INI"));
            Assert.Equal("\"U1,7,1", Receipt("01", "pf500.in", true, "7", ""));
        }

        [Fact]
        public void ProductNames_ReachTheDriverAsTyped()
        {
            // Padded to 20 first; cmd reads a doubled quote and a doubled % back as one.
            Assert.StartsWith("a \"3/S/Vino \"\"T\"\" 5%%" + new string(' ', 9) + "//", Receipt("02", "fiscal.bat", false, "0", "Vino \"T\" 5%"));
            string[] exm = { "amc100f.exe", "header.exm", "tail.exm", "CONFIG.INI" };
            Assert.Equal(Receipt("06", "body.exm", true, "0", "ВИНО", exm), Receipt("06", "body.exm", true, "0", "вино", exm));
        }

        [Fact]
        public void MissingFolder_Throws_AndWritesNothing()
        {
            string missing = dir + "missing/";
            CDetalenFinansiskiIzvestaj detalen = new CDetalenFinansiskiIzvestaj("01", missing);
            Assert.ThrowsAny<IOException>(() => detalen.DetalenFinansiski(DateTime.Today, DateTime.Today));
            Assert.False(Directory.Exists(missing));
        }
    }
}
