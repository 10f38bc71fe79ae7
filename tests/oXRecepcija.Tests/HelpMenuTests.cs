/*
 * These tests build the program's forms directly and reach their private handlers and fields
 * through the Call and Field helpers, so a renamed handler or field fails here at run time rather
 * than at compile time. Most tests call ProgramFixture.Start first, which makes
 * oXServices.Services and the database connection available; the two mail tests call the static
 * EMail class without it. Settings are put back in a finally block through SaveConfig, and files
 * in the program folder are put back by KeepingFile, so a failing test does not leave a changed
 * value for the next one.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evveVio;
using evveVio.Base;
using evveVio.Base.Help;
using evveVio.Common;
using MenuCommandApp;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace oXRecepcija.Tests
{
	/// <summary>
	/// The help menu and the toolbar of the main window (021 FrmMainStrip) with 002 (e-mail,
	/// invoice wording) and 029 (settings), against the SQL Server stand-in and the SMTP stand-in.
	/// </summary>
	public class HelpMenuTests
	{
		/// <summary>
		/// Climbs from the runtime type toward its bases until one declares a non-public instance
		/// method of that name, because GetMethod does not return private methods declared on a
		/// base class. The name must not be overloaded on the type where it is found, or GetMethod
		/// throws AmbiguousMatchException. Public methods are not found. For an event handler, pass
		/// the sender and the event arguments, as in Call(change, "btnPotvrdi_Click", null,
		/// EventArgs.Empty).
		/// </summary>
		internal static object Call(object target, string method, params object[] args)
		{
			Type t = target.GetType();
			while (t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance) == null)
				t = t.BaseType;
			return t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		/// <summary>
		/// Searches public and non-public instance fields from the most derived type down to object
		/// and returns the first match. The cast to T unboxes value types, so T must be the field's
		/// exact type, for example bool for m_SnimenaFaktura. MissingFieldException means that no
		/// type in the chain has the field.
		/// </summary>
		internal static T Field<T>(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (f != null)
					return (T)f.GetValue(target);
			}
			throw new MissingFieldException(name);
		}

		/// <summary>
		/// Single throws when the configuration view has no row for the key or has more than one
		/// row for it.
		/// </summary>
		static DSConfig.ViewConfiguracijaRow Row(DSConfig ds, string imeID)
		{
			return ds.ViewConfiguracija.Rows.Cast<DSConfig.ViewConfiguracijaRow>().Single(r => r.ImeID == imeID);
		}

		/// <summary>
		/// The cast works only after ProgramFixture.Start has registered the configuration service.
		/// </summary>
		static IConfigFunction Config()
		{
			return (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
		}

		/// <summary>
		/// Runs a test on a copy of a file of bin/ that it changes, then puts the file back.
		/// </summary>
		static void KeepingFile(string name, Action test)
		{
			// The path is the program folder, which is where the forms under test read and write
			// the file.
			string path = Path.Combine(Application.StartupPath, name);
			// A null snapshot means that the file did not exist before the test, so the finally
			// block deletes whatever the test created.
			byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
			try { test(); }
			finally
			{
				// This runs even when an assertion fails, so Database.xml or MenuItems.xml is back
				// to its earlier bytes before the next test.
				if (kept != null) File.WriteAllBytes(path, kept); else File.Delete(path);
			}
		}

		[Fact]
		public void Settings_change_a_value_that_the_grid_and_GetConfig_read_back()
		{
			ProgramFixture.Start();
			// Reads the value in force first, so the finally block can write it back after the
			// test changes it.
			string before = Config().GetConfig("BLAGODARNOST_DANE").Vrednost;
			try
			{
				DSConfig ds = new DSConfig();
				ds.FillConfiguracija();
				DSConfig.ViewConfiguracijaRow row = Row(ds, "BLAGODARNOST_DANE");
				ChangeConfig change = new ChangeConfig();
				change.LoadConfigPoConfigRow(row);
				// The confirm handler must raise EscapeFromChangeConfig to close the editor, and
				// this flag records that it did.
				bool escaped = false;
				change.EscapeFromChangeConfig += (s, a) => escaped = true;
				// Captured before the confirm, to prove that confirming changes only Vrednost and
				// leaves the default alone.
				string defaultVrednost = row.DefaultVrednost;
				Field<TextBox>(change, "txtConfigValue").Text = "Благодариме за престојот";
				Call(change, "btnPotvrdi_Click", null, EventArgs.Empty);

				Assert.True(escaped);
				// The dataset was filled before the change, so it is filled again to read what the
				// database holds now.
				ds.FillConfiguracija();
				Assert.Equal("Благодариме за престојот", Row(ds, "BLAGODARNOST_DANE").Vrednost);
				Assert.Equal(defaultVrednost, Row(ds, "BLAGODARNOST_DANE").DefaultVrednost);
				Assert.Equal("Благодариме за престојот", Config().GetConfig("BLAGODARNOST_DANE").Vrednost);
			}
			finally
			{
				// Only ImeID and Vrednost are set. That is enough for SaveConfig to put the old
				// value back.
				CConfigObject back = new CConfigObject();
				back.ImeID = "BLAGODARNOST_DANE";
				back.Vrednost = before;
				Config().SaveConfig(back);
			}
		}

		/// <summary>
		/// A new year's price decimals setting takes whole numbers only: leaving the box with
		/// another value warns and keeps the box, a number passes.
		/// </summary>
		[Fact]
		public void Settings_refuse_a_price_decimals_value_that_is_not_a_whole_number()
		{
			ProgramFixture.Start();
			DSConfig ds = new DSConfig();
			ds.FillConfiguracija();
			ChangeConfig change = new ChangeConfig();
			change.LoadConfigPoConfigRow(Row(ds, "CENA_DECIMALNI_MESTA"));
			TextBox box = Field<TextBox>(change, "txtConfigValue");
			box.Text = "x";
			// Exactly one message box must appear when leaving the box with "x", and its text must
			// contain the localized messCelBroj message.
			Assert.Contains(Lang("messCelBroj"), Assert.Single(MasterDataTests.Boxes(() => Call(change, "txtConfigValue_Leave", null, EventArgs.Empty))));
			box.Text = "3";
			// With "3" in the box, leaving it shows no message box.
			Assert.Empty(MasterDataTests.Boxes(() => Call(change, "txtConfigValue_Leave", null, EventArgs.Empty)));
			change.Dispose();
		}

		[Fact]
		public void The_settings_window_lists_every_default_with_the_value_in_force()
		{
			ProgramFixture.Start();
			frmConfig frm = new frmConfig();
			// Single also checks that the form holds exactly one ReLoadConfig control at its top
			// level.
			ReLoadConfig reload = frm.Controls.OfType<ReLoadConfig>().Single();
			// Reads the dataset that fills the grid, so the test compares what the window shows
			// with what the service returns.
			DSConfig ds = Field<DSConfig>(reload, "dSConfig");
			Assert.Equal(Config().GetConfig("DOMASNA_VALUTA").Vrednost, Row(ds, "DOMASNA_VALUTA").Vrednost);
			Assert.Equal(Config().GetDefaultConfig("DOMASNA_VALUTA").Vrednost, Row(ds, "DOMASNA_VALUTA").DefaultVrednost);
			frm.Dispose();
		}

		[Fact]
		public void The_settings_window_holds_its_Exit_button()
		{
			ProgramFixture.Start();
			frmConfig frm = new frmConfig();
			ReLoadConfig reload = frm.Controls.OfType<ReLoadConfig>().Single();
			// The button's Bottom is relative to the ReLoadConfig panel. Adding the panel's Top
			// turns it into form client coordinates before comparing with the client height.
			Assert.True(reload.Top + Field<Button>(reload, "btnIzlez").Bottom <= frm.ClientSize.Height);
			frm.Dispose();
		}

		[Fact]
		public void Server_settings_keep_the_server_and_database_in_Database_xml()
		{
			ProgramFixture.Start();
			KeepingFile("Database.xml", () =>
			{
				// The server and database are read before the form is opened, to check that the
				// form shows the saved server.
				CXML before = new CGetAndSetXML().GetFromXML();
				frmFindSqlServer frm = new frmFindSqlServer();
				Assert.Equal(before.Server, frm.txtServer.Text);
				frm.txtServer.Text = "db.example,1433";
				frm.txtDatabase.Text = "Hotel";
				// Confirming writes the new server and database to Database.xml. The later reads
				// show that the work year and the password pass through unchanged.
				Call(frm, "btnPotvrdi_Click", null, EventArgs.Empty);

				CXML after = new CGetAndSetXML().GetFromXML();
				Assert.Equal("db.example,1433", after.Server);
				Assert.Equal("Hotel", after.Database);
				Assert.Equal(before.WorkYear, after.WorkYear);
				Assert.Equal(before.Password, after.Password);
				// The catalog is the database name with the work year appended. With a work year
				// of 2024, for example, "Hotel" becomes "initial catalog=Hotel2024".
				Assert.StartsWith("data source=db.example,1433;initial catalog=Hotel" + before.WorkYear + ";", evveVio.SQLConnection.CSQLConnection.GetConnectinString());
			});
		}

		[Theory]
		[InlineData(typeof(Accounting.Izvoz.frmIzborFakturaJazik), "IZVOZNA_FAKTURA_JAZIK")]
		[InlineData(typeof(evveVio.IzlezniFakturi.frmIzborDomasnaFakturaJazik), "DOMASNA_FAKTURA_JAZIK")]
		public void An_invoice_language_chosen_is_kept_and_gives_the_invoice_wording(Type form, string setting)
		{
			ProgramFixture.Start();
			string before = Config().GetConfig(setting).Vrednost;
			try
			{
				// The cast to frmIzborFakturaJazik succeeds for both data rows only because the
				// domestic form is, or derives from, the export form, so one test body covers
				// both.
				Accounting.Izvoz.frmIzborFakturaJazik frm = (Accounting.Izvoz.frmIzborFakturaJazik)Activator.CreateInstance(form);
				// Showing the form runs its load, which fills the language list and selects the
				// current setting.
				frm.Show();
				Assert.True(frm.lstViewJazici.Items.Count > 1, "the database ships at least two languages");
				Assert.Equal(before, frm.lstViewJazici.SelectedItems[0].Text);
				// Picks any language other than the current one, so the saved value is sure to
				// change.
				ListViewItem other = frm.lstViewJazici.Items.Cast<ListViewItem>().First(i => i.Text != before);
				other.Selected = true;
				Call(frm, "btnSelectLVI_Click", null, EventArgs.Empty);

				Assert.Equal(other.Text, Config().GetConfig(setting).Vrednost);
				CVratiFakturaJazik wording = new CVratiFakturaJazik();
				// The lookup class differs by setting: FindIzvoznaFakturaJazik for export invoices
				// and FindDomasnaFakturaJazik for domestic ones.
				string name = setting == "IZVOZNA_FAKTURA_JAZIK" ? wording.FindIzvoznaFakturaJazik(other.Text).FakturaJazik : wording.FindDomasnaFakturaJazik(other.Text).FakturaJazik;
				// The list's second column shows the wording that the lookup returns for the
				// chosen language.
				Assert.Equal(other.SubItems[1].Text, name);
			}
			finally
			{
				CConfigObject back = new CConfigObject();
				back.ImeID = setting;
				back.Vrednost = before;
				Config().SaveConfig(back);
			}
		}

		[Fact]
		public void An_unknown_invoice_language_gives_blank_wording()
		{
			ProgramFixture.Start();
			// An unknown language code returns an object with empty strings, not null and not an
			// exception.
			Assert.Equal("", new CVratiFakturaJazik().FindIzvoznaFakturaJazik("QQQ").FakturaJazik);
			Assert.Equal("", new CVratiFakturaJazik().FindDomasnaFakturaJazik(" ").JazikOznaka);
		}

		[Fact]
		public void A_comment_by_e_mail_reaches_the_mail_server_with_its_text()
		{
			// The SMTP server the program sends to is expected to write each received message as a
			// file in this folder.
			string dir = Environment.GetEnvironmentVariable("SMTPSTANDIN_DIR");
			Assert.False(string.IsNullOrEmpty(dir), "SMTPSTANDIN_DIR names the SMTP stand-in's folder");
			// The Guid makes the body unique, so Single can find this message among files left by
			// earlier runs.
			string text = "Собата 12 е топла " + Guid.NewGuid();
			// The returned string is used only as the failure message when IsSendOK is false.
			string result = ZalmeDor.SendMail.EMail.SendMail("komentari_zabeleski@feedback.example", "gostin@example.org", "Забелешка", text);

			Assert.True(ZalmeDor.SendMail.EMail.IsSendOK, result);
			string mail = Directory.GetFiles(dir).Select(File.ReadAllText).Single(m => m.Contains(text));
			Assert.Contains("Subject: Забелешка", mail);
			// The sender is expected as a line headed "Испраќач:", not only in the From header.
			Assert.Contains("Испраќач: gostin@example.org", mail);
			Assert.Contains("To: komentari_zabeleski@feedback.example", mail);
		}

		[Fact]
		public void A_mail_to_a_malformed_address_is_not_sent()
		{
			// Setting the flag to true first means the false after the call proves that the failed
			// send reset it.
			ZalmeDor.SendMail.EMail.IsSendOK = true;
			// The malformed recipient makes SendMail throw FormatException out of the call.
			Assert.Throws<FormatException>(() => ZalmeDor.SendMail.EMail.SendMail("no address", "gostin@example.org", "s", "m"));
			Assert.False(ZalmeDor.SendMail.EMail.IsSendOK);
		}

		[Fact]
		public void About_and_update_show_the_version_kept_in_Database_xml()
		{
			// Database.xml is read before Start, and the test relies only on its
			// ApplicationVersion.
			CXML xml = new CGetAndSetXML().GetFromXML();
			ProgramFixture.Start();
			foreach (Form frm in new Form[] { new frmZalmeDorAbout(), new frmUpdate() })
			{
				// Both the About form and the Update form must show the version text in a label
				// placed directly on the form.
				Assert.Contains(frm.Controls.OfType<Label>(), l => l.Text.Contains(xml.ApplicationVersion));
				frm.Dispose();
			}
		}

		[Fact]
		public void The_manual_of_the_shipped_language_is_a_PDF_beside_the_program()
		{
			ProgramFixture.Start();
			ILanguageManager lm = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			foreach (Language language in lm.Languages)
			{
				// The file name is built as Manual/oXRecepcija_ followed by the language's
				// DisplayName and ".pdf", in the program folder.
				string manual = Path.Combine(Application.StartupPath, "Manual", "oXRecepcija_" + language.DisplayName + ".pdf");
				// Checks the "%PDF-" signature at the start of the file, not only that the file
				// exists.
				Assert.StartsWith("%PDF-", File.ReadAllText(manual));
			}
		}

		/// <summary>
		/// Add/Remove on the main window: two commands added and one removed stay on the toolbar
		/// of the next start through MenuItems.xml; without a licence the title says demo.
		/// </summary>
		[Fact]
		public void Toolbar_choice_is_kept_in_MenuItems_xml_for_the_next_start()
		{
			ProgramFixture.Start();
			KeepingFile("MenuItems.xml", () =>
			{
				// Deleting the file makes the first window start with an empty toolbar.
				File.Delete(Path.Combine(Application.StartupPath, "MenuItems.xml"));
				FrmMainStrip main = new FrmMainStrip(true, "EN");
				main.Show();
				// No licence is present in the test run, so the title carries the localized demo
				// marker.
				Assert.Contains(Lang("DEMO_version"), main.Text);
				Assert.Empty(Field<ToolStrip>(main, "m_ToolStrip").Items);
				// The help menu is the last item of the main menu, and it must hold ten commands.
				ToolStripMenuItem help = main.MainMenu.Items.Cast<ToolStripMenuItem>().Last();
				Assert.Equal(Lang("STR_POMOS"), help.Text);
				Assert.Equal(10, help.DropDownItems.OfType<ToolStripMenuItem>().Count());
				ToolStripMenuItem addRemove = Field<ToolStripMenuItem>(main, "menuAddRemove");
				ToolStripMenuItem[] items = addRemove.DropDownItems.Cast<ToolStripMenuItem>().ToArray();
				Assert.True(items.Length >= 3);
				// Clicks the first, second and third Add/Remove items and then the second again.
				// The repeated click removes it, which leaves the first and third.
				foreach (ToolStripMenuItem item in new[] { items[0], items[1], items[2], items[1] })
					Call(main, "mi_Click", item, EventArgs.Empty);
				main.Close();

				FrmMainStrip next = new FrmMainStrip(true, "EN");
				next.Show();
				ToolStrip toolbar = Field<ToolStrip>(next, "m_ToolStrip");
				// The toolbar buttons must appear in the order the commands were added, and only
				// the two that remain.
				string[] ids = toolbar.Items.Cast<MenuCommandButton>().Select(b => b.iMenuCommand.ID).ToArray();
				Assert.Equal(new[] { ((IMenuCommand)items[0].Tag).ID, ((IMenuCommand)items[2].Tag).ID }, ids);
				// On the next start, exactly the two kept commands are checked in Add/Remove.
				Assert.True(Field<ToolStripMenuItem>(next, "menuAddRemove").DropDownItems.Cast<ToolStripMenuItem>().Count(i => i.Checked) == 2);
				next.Close();
			});
		}

		static string Lang(string id)
		{
			// Returns the text for the key in the current program language.
			return ZalmeDor.IServices.MultiLang.Lang.GetString(id);
		}
	}
}
