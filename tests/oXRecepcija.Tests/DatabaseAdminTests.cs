/*
 * Covers the database administration commands by building throwaway year databases and driving the
 * worker classes directly. NewYear creates a year the way the program does and records its name in
 * m_years, so Dispose drops it afterwards. Sql opens its own short connection for setup and
 * checks. OnYear temporarily repoints the program's static shared connection at a test year so
 * workers act on that database. Registered confirms each menu id maps to its command type before
 * the worker is exercised.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Database;
using evveVio.SQLConnection;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace oXRecepcija.Tests
{
	/// <summary>
	/// Menu column 15 (pr15p02..pr15p10), the database administration. Each test works on year
	/// databases of its own (oXRecepcija1990...), made from Database.sql as pr15p01 makes a new year,
	/// so the work year is left alone. The commands ask for a licence first; their tests begin
	/// behind that check, at the worker classes the dialogs call.
	/// </summary>
	public class DatabaseAdminTests : IDisposable
	{
		/// <summary>
		/// Every database name NewYear touches is added here, and Dispose drops them all.
		/// </summary>
		private readonly List<string> m_years = new List<string>();

		/// <summary>The year databases a test made are dropped after it.</summary>
		public void Dispose()
		{
			foreach (string db in m_years)
				Drop(db);
		}

		/// <summary>
		/// The IF EXISTS guard makes dropping an absent database a no-op, so Dispose and NewYear
		/// can call this freely.
		/// </summary>
		private static void Drop(string db)
		{
			// Pooled connections can keep sessions open on the database, which would make DROP
			// DATABASE fail, so the pools are emptied first.
			SqlConnection.ClearAllPools();
			Sql("master", "IF EXISTS (SELECT name FROM sysdatabases WHERE name = '" + db + "') DROP DATABASE [" + db + "]");
		}

		private static CXML Year(string year)
		{
			// The configuration is read fresh and only the in-memory WorkYear is changed, so the
			// stored work year is left as it is.
			CXML xml = new CGetAndSetXML().GetFromXML();
			xml.WorkYear = year;
			return xml;
		}

		private static object Sql(string catalog, string text)
		{
			// The program's connection string is reused with only the catalog replaced. The
			// connection is opened and closed here, so CSQLConnection.m_conn is never touched.
			SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(CSQLConnection.connString);
			b.InitialCatalog = catalog;
			using (SqlConnection conn = new SqlConnection(b.ConnectionString))
			{
				conn.Open();
				// ExecuteScalar returns the first column of the first row, or null when there are
				// no rows; some tests rely on that null.
				return new SqlCommand(text, conn).ExecuteScalar();
			}
		}

		/// <summary>A new year's database as pr15p01 creates it; a copy left by an earlier run is dropped first.</summary>
		private string NewYear(string year)
		{
			ProgramFixture.Start();
			// The name is the configured database prefix followed by the year, for example the
			// prefix plus "1990".
			string db = Year(year).Database + year;
			// The name is recorded before creation so that Dispose still drops it if the creation
			// or the assertion below fails.
			m_years.Add(db);
			Drop(db);
			new CCreateORUpdateDatabase().CreateDataBase(Year(year));
			Assert.True(CCreateORUpdateDatabase.IsCreate);
			return db;
		}

		/// <summary>Runs a worker with the program's shared connection on the given year's database.</summary>
		private static void OnYear(string db, Action work)
		{
			// Workers use the static m_conn, so it is swapped for a connection on db. The finally
			// block closes that connection and restores the original even if work throws.
			SqlConnection keep = CSQLConnection.m_conn;
			SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(CSQLConnection.connString);
			b.InitialCatalog = db;
			CSQLConnection.m_conn = new SqlConnection(b.ConnectionString);
			CSQLConnection.m_conn.Open();
			try
			{
				work();
			}
			finally
			{
				CSQLConnection.m_conn.Close();
				CSQLConnection.m_conn = keep;
			}
		}

		private static void Registered(string id, Type command)
		{
			ProgramFixture.Start();
			IMenuService ms = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
			// IsType requires the exact registered type, not a subclass.
			Assert.IsType(command, ms.MenuCommandsTable[id]);
		}

		/// <summary>The folder a copy-to/from-medium command opens for the user (its ConfigStatus, behind its licence check).</summary>
		private static string MediumFolder(Type worker)
		{
			// No constructor runs. The object holds only what ConfigStatus sets, and the test
			// reads the private m_BackUpPath field it fills.
			object o = FormatterServices.GetUninitializedObject(worker);
			worker.GetMethod("ConfigStatus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);
			return (string)worker.GetField("m_BackUpPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public void Open_year_pr15p01_refuses_a_year_that_is_not_a_number_on_Save()
		{
			ProgramFixture.Start();
			string year = new CGetAndSetXML().GetFromXML().WorkYear;
			frmOpenYear dialog = new frmOpenYear();
			BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
			((TextBox)typeof(frmOpenYear).GetField("txtGodina", field).GetValue(dialog)).Text = "ab";
			typeof(frmOpenYear).GetMethod("btnSave_Click", field).Invoke(dialog, new object[] { null, EventArgs.Empty });
			Assert.Equal("Wrong year format.", ((Label)typeof(frmOpenYear).GetField("lblWait", field).GetValue(dialog)).Text);
			// A rejected year must not change the stored work year or create a database named with
			// "ab".
			Assert.Equal(year, new CGetAndSetXML().GetFromXML().WorkYear);
			Assert.Null(Sql("master", "SELECT name FROM sysdatabases WHERE name = 'oXRecepcijaab'"));
			dialog.Dispose();
		}

		[Fact]
		public void Change_year_pr15p02_lists_the_databases_of_the_years()
		{
			Registered("pr15p02", typeof(oXChangeYear));
			string db = NewYear("1990");
			string[] names = null;
			CFindAllDatabases find = new CFindAllDatabases();
			// Only entries 1 through DatabaseIndex of DatabaseYear are read; slot 0 is skipped.
			find.OnFindDatabases += (s, arg) => names = arg.DatabaseYear.Skip(1).Take(arg.DatabaseIndex).ToArray();
			find.FindDatabases();
			Assert.Contains(db, names);
			CXML work = new CGetAndSetXML().GetFromXML();
			// The current work year's database must be listed alongside the one just made.
			Assert.Contains(work.Database + work.WorkYear, names);
		}

		[Fact]
		public void A_new_year_has_the_tourist_tax_entry_003_that_the_invoice_looks_up_with_its_tariff()
		{
			string db = NewYear("1996");
			OnYear(db, delegate
			{
				evmeTor.CUslugiCenovnik taksa = new evmeTor.CVratiUslugiCenovnik().FindUslugaPoSifra("TAKSA");
				Assert.Equal(evmeTor.UslugiNumeracija.TURISTICKA_TAKSA, taksa.Numeracija);
				// The tariff of the TAKSA service must carry a 0 percent rate.
				Assert.Equal(0f, new evveVio.Common.CVratiTarifa().VratiTarifaPoSifra(taksa.Tarifa.Tarifa).Procent);
			});
		}

		[Fact]
		public void Take_over_pr15p03_copies_the_master_data_of_another_year()
		{
			Registered("pr15p03", typeof(oXPrezemanje));
			string from = NewYear("1991");
			// One row goes into each of four master tables of the source year before the target
			// year exists.
			Sql(from, "INSERT INTO tblValuta (Valuta, Ime, Drzava, Kurs, Aktivna) VALUES (N'TST', N'Test', N'Testland', 61.5, N'N')");
			Sql(from, "INSERT INTO tblEdmerka (Edmerka, EdmerkaIme, Aktivna) VALUES (N'TS', N'Test unit', N'D')");
			Sql(from, "INSERT INTO tblFakturaJazik (FakturaJazikOznaka, FakturaJazik, Total) VALUES (N'TST', N'Invoice', N'Total')");
			Sql(from, "INSERT INTO tblDomasnaFakturaJazik (FakturaJazikOznaka, FakturaJazik, Total) VALUES (N'TST', N'Faktura', N'Vkupno')");
			string to = NewYear("1992");
			// The worker is given the source year while the shared connection points at the
			// target, and Boxes must return an empty collection.
			int boxes = MasterDataTests.Boxes(() => OnYear(to, () => new CPrezemanje("1991").PrezemiOdBaza())).Count;
			Assert.Equal(0, boxes);
			Assert.Equal(61.5, (double)Sql(to, "SELECT Kurs FROM tblValuta WHERE Valuta = N'TST'"));
			Assert.Equal("Test unit", Sql(to, "SELECT EdmerkaIme FROM tblEdmerka WHERE Edmerka = N'TS'"));
			Assert.Equal("Total", Sql(to, "SELECT Total FROM tblFakturaJazik WHERE FakturaJazikOznaka = N'TST'"));
			Assert.Equal("Vkupno", Sql(to, "SELECT Total FROM tblDomasnaFakturaJazik WHERE FakturaJazikOznaka = N'TST'"));
		}

		[Fact]
		public void Take_over_from_a_year_that_has_no_database_fails_and_copies_nothing()
		{
			string to = NewYear("1992");
			int before = (int)Sql(to, "SELECT COUNT(*) FROM tblValuta");
			// Year 1899 has no database. The SQL error 4060 means the source could not be opened,
			// and the row count check shows nothing was copied.
			SqlException e = Assert.Throws<SqlException>(() => MasterDataTests.Boxes(() => OnYear(to, () => new CPrezemanje("1899").PrezemiOdBaza())));
			Assert.Equal(4060, e.Number);
			Assert.Equal(before, (int)Sql(to, "SELECT COUNT(*) FROM tblValuta"));
		}

		[Fact]
		public void Archive_pr15p04_and_dearchive_pr15p05_bring_the_rows_back()
		{
			Registered("pr15p04", typeof(oXArhiviranje));
			Registered("pr15p05", typeof(oXDearhiviranje));
			string db = NewYear("1993");
			Sql(db, "INSERT INTO tblValuta (Valuta, Ime, Drzava, Kurs, Aktivna) VALUES (N'TST', N'Test', N'Testland', 61.5, N'N')");
			string folder = new frmDeArhiviranje().BackUpPath;
			// The folder is concatenated directly, so BackUpPath must end with a separator.
			string file = folder + db + "_BACKUP.bak";
			File.Delete(file);
			Assert.True(new CArchiveDataBase().BackupDatabase(db, folder));
			Assert.True(File.Exists(file));

			// Deleting the rows means the check after the restore can only pass if the backup
			// brought them back.
			Sql(db, "DELETE FROM tblValuta");
			CXML xml = Year("1993");
			// The restore needs the database free of pooled sessions.
			SqlConnection.ClearAllPools();
			oXRestore.Program.Restore(db, folder, xml.Authentisation, xml.UserID, xml.Password, xml.Server);
			Assert.Equal("Testland", Sql(db, "SELECT Drzava FROM tblValuta WHERE Valuta = N'TST'"));
			File.Delete(file);
		}

		[Fact]
		public void Archive_into_a_backup_folder_that_does_not_exist_fails()
		{
			string db = NewYear("1993");
			// A missing folder makes BackupDatabase return false rather than throw.
			Assert.False(new CArchiveDataBase().BackupDatabase(db, "/nonexistent-backup-folder/"));
		}

		[Fact]
		public void Copy_to_pr15p07_and_from_pr15p08_a_medium_goes_through_the_backup_folder()
		{
			Registered("pr15p07", typeof(oXNaMedium));
			Registered("pr15p08", typeof(oXOdMedium));
			string db = NewYear("1994");
			string folder = MediumFolder(typeof(cNaMedium));
			// Both medium commands open the same folder the dearchive dialog uses.
			Assert.Equal(new frmDeArhiviranje().BackUpPath, folder);
			Assert.Equal(folder, MediumFolder(typeof(cOdMedium)));
			Assert.True(new CArchiveDataBase().BackupDatabase(db, folder));

			// What the user does in the folder the commands open: the archive to a medium and back.
			string medium = Path.Combine(Path.GetTempPath(), "medium-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(medium);
			File.Move(folder + db + "_BACKUP.bak", Path.Combine(medium, db + "_BACKUP.bak"));
			File.Move(Path.Combine(medium, db + "_BACKUP.bak"), folder + db + "_BACKUP.bak");
			Directory.Delete(medium);

			// The whole database is dropped, so the restore must recreate it from the file. The
			// DBVERSION row then proves the restored contents.
			Drop(db);
			CXML xml = Year("1994");
			oXRestore.Program.Restore(db, folder, xml.Authentisation, xml.UserID, xml.Password, xml.Server);
			Assert.Equal("1.0", Sql(db, "SELECT Value FROM tblDBProperty WHERE Property = N'DBVERSION'"));
			File.Delete(folder + db + "_BACKUP.bak");
		}

		[Fact]
		public void Emptying_pr15p10_deletes_the_years_data_and_resets_its_counters()
		{
			Registered("pr15p10", typeof(oXPraznenje));
			string db = NewYear("1995");
			Sql(db, "INSERT INTO tblEdmerka (Edmerka, EdmerkaIme, Aktivna) VALUES (N'TS', N'Test unit', N'D')");
			// Every document type counter is set to 7 first, so the checks below tell which
			// counters the emptying resets.
			Sql(db, "UPDATE tblTipNaDokument SET RedenBroj = 7");
			Sql(db, "UPDATE tblArhiva SET ArhivskiBroj = 9");
			int boxes = MasterDataTests.Boxes(() => OnYear(db, () => new CDatabaseDelete().DeleteDatabase())).Count;
			Assert.Equal(0, boxes);
			Assert.Equal(0, (int)Sql(db, "SELECT COUNT(*) FROM tblEdmerka"));
			Assert.Equal(0, (int)Sql(db, "SELECT COUNT(*) FROM tblValuta"));
			Assert.Equal(0, (int)Sql(db, "SELECT RedenBroj FROM tblTipNaDokument WHERE Numeracija = N'009'"));
			// Type 150 keeps the 7, so the reset does not reach every document type.
			Assert.Equal(7, (int)Sql(db, "SELECT RedenBroj FROM tblTipNaDokument WHERE Numeracija = N'150'"));
			Assert.Equal(0, (int)Sql(db, "SELECT ArhivskiBroj FROM tblArhiva"));
			// The emptying marks the database by setting DBVERSION to "Deleted".
			Assert.Equal("Deleted", Sql(db, "SELECT Value FROM tblDBProperty WHERE Property = N'DBVERSION'"));
		}
	}
}
