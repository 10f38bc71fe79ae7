/*
 * Checks start-up: that the services load the English texts and menu commands, that the menu strip
 * gets a top item per group from tblMeni, that a missing work-year database offers the year dialog
 * and restores the configured catalog, and that the licence check refuses this assembly.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using evveVio.Database;
using evveVio.SQLConnection;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;
using static ZalmeDor.LicenseManager;

[assembly: ZalmeDor.License.LicenseRequstAtribute("oXRecepcija.Tests", "1.0.0", 1, true)]

namespace oXRecepcija.Tests
{
	public class StartTests
	{
		[Fact]
		public void Services_load_the_shipped_language_and_the_menu_commands()
		{
			ProgramFixture.Start();
			ILanguageManager lm = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			Assert.Contains(lm.Languages.Cast<evveVio.Base.Language>(), l => l.Name == "English" && l.DisplayName == "EN");
			ILanguageService ls = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));
			Assert.Equal("Exit", ls.GetString("STR_IZLEZ"));
			// An unknown key comes back unchanged instead of failing.
			Assert.Equal("NoSuchString", ls.GetString("NoSuchString"));
			IMenuService ms = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
			Assert.True(ms.MenuCommandsTable.ContainsKey("pr15p01"));
		}

		[Fact]
		public void The_menu_is_built_from_tblMeni_with_a_group_per_column()
		{
			ProgramFixture.Start();
			MenuStrip strip = new MenuStrip();
			((IMenuService)oXServices.Services.GetService(typeof(IMenuService))).BuildMenu(strip, "EN");
			// Each top item's Tag holds its group id, and its drop-down items carry the command
			// ids of that group.
			string[] groups = strip.Items.Cast<ToolStripMenuItem>().Select(i => (string)i.Tag).ToArray();
			Assert.Contains("pr01p00", groups);
			Assert.Contains("pr15p00", groups);
			ToolStripMenuItem years = strip.Items.Cast<ToolStripMenuItem>().First(i => (string)i.Tag == "pr15p00");
			Assert.Contains(years.DropDownItems.Cast<ToolStripItem>(), i => (string)i.Tag == "pr15p01");
		}

		[Fact]
		public void A_missing_work_year_database_offers_the_year_dialog_and_closing_it_ends_the_start()
		{
			ProgramFixture.Start();
			SqlConnection keep = CSQLConnection.m_conn;
			SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(CSQLConnection.connString);
			// Points the connection at a catalog the test expects not to exist; m_conn is cleared
			// so the constructor has to open a new connection.
			b.InitialCatalog = "oXRecepcija1899";
			CSQLConnection.m_conn = null;
			CSQLConnection.connString = b.ConnectionString;
			Form offered = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				offered = Application.OpenForms.OfType<frmOpenYear>().FirstOrDefault();
				if (offered != null)
					offered.Close();
			};
			timer.Start();
			try
			{
				new CSQLConnection();
			}
			finally
			{
				timer.Dispose();
				// Only m_conn is put back; the last assertion shows the start itself returned
				// connString to the configured catalog.
				CSQLConnection.m_conn = keep;
				// Closing the dialog calls Application.Exit, which leaves a quit message for the next message loop.
				Application.DoEvents();
			}
			Assert.NotNull(offered);
			Assert.Equal(new SqlConnectionStringBuilder(CSQLConnection.GetConnectinString()).InitialCatalog, new SqlConnectionStringBuilder(CSQLConnection.connString).InitialCatalog);
		}

		[Fact]
		public void The_licence_check_refuses_an_assembly_that_requests_a_licence()
		{
			// This assembly carries a licence-request attribute, so the check returns false.
			Assert.False(LicenseCheker.isLicenseEx());
		}
	}
}
