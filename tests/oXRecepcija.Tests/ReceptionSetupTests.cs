/*
 * Each test checks that a menu id maps to its command class, saves a record through the business
 * class, saves it again after a change, and reads it back through a finder class and through the
 * list view of the panel that shows it. Rows turns a list view into "|"-joined strings, so one
 * assertion checks a whole row. Test data uses its own codes (room 901, TP, TK, TL, TG901,
 * services from 991 up), and each test removes them with direct SQL on CSQLConnection.m_conn.
 * Private panel members are reached through reflection.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evmeTor;
using evveVio.SQLConnection;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace oXRecepcija.Tests
{
	/// <summary>
	/// Menu column 12 (pr12p01..pr12p06): each command's records are written by its own classes and
	/// read back by the list its window shows; then the rules of the price list numbering and of the
	/// tax and cancellation values.
	/// </summary>
	public class ReceptionSetupTests
	{
		/// <summary>
		/// Starts the program and requires that the menu command registered under the id has
		/// exactly the given type.
		/// </summary>
		private static void Start(string id, System.Type command)
		{
			ProgramFixture.Start();
			IMenuService ms = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
			Assert.IsType(command, ms.MenuCommandsTable[id]);
		}

		/// <summary>
		/// Uses the static connection, which ProgramFixture.Start has already opened.
		/// </summary>
		private static void Sql(string text)
		{
			new SqlCommand(text, CSQLConnection.m_conn).ExecuteNonQuery();
		}

		private static string[] Rows(ListView list)
		{
			// Joins every sub-item of a row with "|". A room 901 on floor 9, category TK, with one
			// single bed and two double beds becomes "901|9|TK|1|2".
			return list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
		}

		[Fact]
		public void Rooms_pr12p01_are_saved_edited_and_listed()
		{
			Start("pr12p01", typeof(oXRecepcijaSobi));
			CSobi soba = new CSobi();
			soba.BrojSoba = 901; soba.Kategory = "TK"; soba.Pogled = "TP"; soba.Opis = "Sea room"; soba.Sprat = 9; soba.SingleBed = 1; soba.DoubleBed = 2; soba.TV = true;
			// The first save inserts room 901, and the second one updates the same room.
			Assert.True(soba.Save());
			soba.Opis = "Park room";
			Assert.True(soba.Save());
			CSobi read = new CVratiSoba().FindSoba(901);
			Assert.Equal("Park room", read.Opis);
			Assert.True(read.TV);
			// MiniBar was never set, so it must come back false.
			Assert.False(read.MiniBar);
			// A new panel fills its room list from the database, so the edited room must appear in
			// it.
			Assert.Contains("901|9|TK|1|2", Rows(new pnlSobi().frmAllSobi.lstViewAllSobi));
			Sql("DELETE FROM tblSobi WHERE BrojSoba = 901");
		}

		[Fact]
		public void Room_views_pr12p02_are_saved_edited_and_listed()
		{
			Start("pr12p02", typeof(oXRecepcijaPogledi));
			CPogledi pogled = new CPogledi();
			pogled.Pogled = "TP"; pogled.PogledOpis = "Sea";
			pogled.Save();
			pogled.PogledOpis = "Park";
			pogled.Save();
			Assert.Contains("TP|Park", Rows(new pnlPogledi().frmAllPogledi.lstViewAllPogledi));
			Sql("DELETE FROM tblPogledNaSoba WHERE Pogled = 'TP'");
		}

		[Fact]
		public void Room_categories_pr12p03_are_saved_edited_and_found()
		{
			Start("pr12p03", typeof(evmeTor.KategoriiNaSobi.oXRecepcijaKategoriiNaSobi));
			CKategorija kategorija = new CKategorija();
			kategorija.Kategorija = "TK"; kategorija.KategorijaOpis = "Single";
			Assert.True(kategorija.Save());
			kategorija.KategorijaOpis = "Suite";
			Assert.True(kategorija.Save());
			Assert.Contains("TK|Suite", Rows(new pnlKategory().frmAllKategorii.lstViewAllKategorii));
			CCollKategorija coll = new CCollKategorija();
			coll.Initialize();
			Assert.Equal("Suite", coll.FindKategorija("TK").KategorijaOpis);
			// A code that does not exist returns an object with an empty Kategorija, not null.
			Assert.Equal("", coll.FindKategorija("ZZ").Kategorija);
			Sql("DELETE FROM tblKategorijaNaSobi WHERE Kategorija = 'TK'");
		}

		[Fact]
		public void Price_list_pr12p04_services_are_saved_edited_and_listed()
		{
			Start("pr12p04", typeof(oXRecepcijaCenovnikUslugi));
			CUslugiCenovnik usluga = new CUslugiCenovnik();
			usluga.Numeracija = "991"; usluga.UslugaSifra = "TSV"; usluga.UslugaIme = "Parking"; usluga.Cena = 5; usluga.TaksaDaNe = "N";
			Assert.True(usluga.Save());
			usluga.Cena = 7.5f;
			Assert.True(usluga.Save());
			CUslugiCenovnik read = new CVratiUslugiCenovnik().FindUslugaPoSifra("TSV");
			Assert.Equal("991", read.Numeracija);
			// An exact float comparison works here because 7.5 is exactly representable.
			Assert.Equal(7.5f, read.Cena);
			// Only the start of the price is matched, so "7.5" or "7,5" in any culture passes.
			Assert.Contains(Rows(new pnlCenovnikUslugi().frmAllSobiCena.lstViewAllSobiCena), r => r.StartsWith("TSV|Parking|7"));
			Sql("DELETE FROM tblUslugiCenovnik WHERE Numeracija = '991'");
		}

		[Fact]
		public void A_service_code_typed_again_in_a_new_entry_updates_its_one_row()
		{
			Start("pr12p04", typeof(oXRecepcijaCenovnikUslugi));
			CUslugiCenovnik usluga = new CUslugiCenovnik();
			usluga.Numeracija = "992"; usluga.UslugaSifra = "TRE"; usluga.UslugaIme = "Laundry"; usluga.Cena = 5; usluga.TaksaDaNe = "N";
			Assert.True(usluga.Save());
			pnlCenovnikUslugi panel = new pnlCenovnikUslugi();
			panel.txtSifraUsluga.Text = "TRE";
			// Enter on a service code that already exists loads that row into the panel, so the
			// Save that follows updates it.
			typeof(pnlCenovnikUslugi).GetMethod("txtSifraUsluga_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { panel.txtSifraUsluga, new KeyPressEventArgs('\r') });
			typeof(pnlCenovnikUslugi).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, null);
			// The service code is stored in the Nacin column. A count of 1 shows that Save updated
			// the row and added no second one.
			Assert.Equal(1, (int)new SqlCommand("SELECT COUNT(*) FROM tblUslugiCenovnik WHERE Nacin = 'TRE'", CSQLConnection.m_conn).ExecuteScalar());
			Sql("DELETE FROM tblUslugiCenovnik WHERE Nacin = 'TRE'");
		}

		[Fact]
		public void Guests_pr12p05_are_saved_edited_and_found_by_surname()
		{
			Start("pr12p05", typeof(oXRecepcijaGosti));
			CGostin gostin = new CGostin();
			gostin.GuestID = "TG901"; gostin.Ime = "Ana"; gostin.Prezime = "Testova"; gostin.BrLicnaKarta = "TG901";
			Assert.True(gostin.Save());
			gostin.Mesto = "Ohrid";
			Assert.True(gostin.Save());
			Assert.Equal("Ohrid", new CVratiGostin().FindGostin("TG901").Mesto);
			CCollGostin coll = new CCollGostin();
			coll.FindGostinPoZnaciPrezime("Testo");
			Assert.Equal("Ana", coll.Findgostin("TG901").Ime);
			Sql("DELETE FROM tblGostin WHERE GuestID = 'TG901'");
		}

		[Fact]
		public void A_guest_card_with_its_validity_left_empty_or_partial_is_taken_without_it()
		{
			ProgramFixture.Start();
			pnlGostin panel = new pnlGostin();
			BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
			((Control)typeof(pnlGostin).GetField("txtCreditCard", any).GetValue(panel)).Text = "4111";
			MaskedTextBox validity = (MaskedTextBox)typeof(pnlGostin).GetField("txtAvCredCard", any).GetValue(panel);
			// Runs ControlToObject twice, once with an empty validity and once with a partial "12"
			// in the mask. Both runs must finish.
			foreach (string typed in new string[] { "", "12" })
			{
				validity.Text = typed;
				typeof(pnlGostin).GetMethod("ControlToObject", any).Invoke(panel, null);
			}
			// The card number survives both runs, so an incomplete validity does not stop the
			// guest object from being filled.
			Assert.Equal("4111", ((IGostin)typeof(pnlGostin).GetField("m_Gostin", any).GetValue(panel)).CreditCard);
			panel.Dispose();
		}

		[Fact]
		public void Cancellation_time_pr12p06_is_written_to_the_one_row_and_read_back()
		{
			Start("pr12p06", typeof(oXRecepcijaStornoVreme));
			CDBTaksaIStornoVreme db = new CDBTaksaIStornoVreme();
			// Two changes in a row, and then the count of 1 shows that the change rewrites the
			// single tblTaksa row rather than adding one.
			db.ChangeTaksaIStornoVreme(48);
			db.ChangeTaksaIStornoVreme(24);
			Assert.Equal(24, new CVratiVrednostStornoVreme().FindStornoVremeVrednost());
			Assert.Equal(1, (int)new SqlCommand("SELECT COUNT(*) FROM tblTaksa", CSQLConnection.m_conn).ExecuteScalar());
		}

		[Fact]
		public void An_empty_cancellation_time_reads_back_as_zero()
		{
			Start("pr12p06", typeof(oXRecepcijaStornoVreme));
			new CDBTaksaIStornoVreme().ChangeTaksaIStornoVreme(12);
			// Sets the column to NULL directly, which the panels cannot do, to check that the
			// reader turns NULL into 0.
			Sql("UPDATE tblTaksa SET StornoVreme = NULL");
			Assert.Equal(0, new CVratiVrednostStornoVreme().FindStornoVremeVrednost());
		}

		[Fact]
		public void The_tourist_tax_is_the_price_of_service_003_and_zero_without_it()
		{
			Start("pr12p04", typeof(oXRecepcijaCenovnikUslugi));
			// Removes any tourist tax entry first, so the zero case is tested without it.
			Sql("DELETE FROM tblUslugiCenovnik WHERE Numeracija = '" + UslugiNumeracija.TURISTICKA_TAKSA + "'");
			Assert.Equal(0f, new CVratiVrednostTaksa().FindTaksaVrednost(UslugiNumeracija.TURISTICKA_TAKSA));
			CUslugiCenovnik taksa = new CUslugiCenovnik();
			taksa.Numeracija = UslugiNumeracija.TURISTICKA_TAKSA; taksa.UslugaSifra = "TT"; taksa.UslugaIme = "Tourist tax"; taksa.Cena = 1.5f; taksa.TaksaDaNe = "D";
			taksa.Save();
			Assert.Equal(1.5f, new CVratiVrednostTaksa().FindTaksaVrednost(UslugiNumeracija.TURISTICKA_TAKSA));
			Sql("DELETE FROM tblUslugiCenovnik WHERE Numeracija = '" + UslugiNumeracija.TURISTICKA_TAKSA + "'");
		}

		[Fact]
		public void A_new_service_number_follows_the_highest_and_skips_multiples_of_three()
		{
			Start("pr12p04", typeof(oXRecepcijaCenovnikUslugi));
			CUslugiCenovnik usluga = new CUslugiCenovnik();
			usluga.Numeracija = "995"; usluga.UslugaSifra = "TN1";
			usluga.Save();
			pnlCenovnikUslugi panel = new pnlCenovnikUslugi();
			MethodInfo increment = typeof(pnlCenovnikUslugi).GetMethod("IncrementNumeracija", BindingFlags.NonPublic | BindingFlags.Instance);
			// With 995 as the highest number, the last number reported is "996" and the panel's
			// next number is "997", skipping 996, which is 3 × 332. This holds only when no number
			// above 995 already exists.
			Assert.Equal("996", new CCollUslugiCenovnik().FindLastNumeracija());
			Assert.Equal("997", increment.Invoke(panel, null));
			usluga.Numeracija = "999"; usluga.UslugaSifra = "TN2";
			usluga.Save();
			// After 999 is saved, the three-digit number wraps to "000".
			Assert.Equal("000", new CCollUslugiCenovnik().FindLastNumeracija());
			Sql("DELETE FROM tblUslugiCenovnik WHERE Numeracija IN ('995', '999')");
		}

		[Fact]
		public void A_longer_category_or_view_code_does_not_load_the_one_named_by_its_first_two_letters()
		{
			Start("pr12p03", typeof(evmeTor.KategoriiNaSobi.oXRecepcijaKategoriiNaSobi));
			CKategorija kategorija = new CKategorija();
			kategorija.Kategorija = "TL"; kategorija.KategorijaOpis = "Single";
			Assert.True(kategorija.Save());
			pnlKategory categories = new pnlKategory();
			categories.txtKategorija.Text = "TLX";
			// Validating the longer code "TLX" must not load category TL, so the description box
			// stays empty.
			typeof(pnlKategory).GetMethod("txtKategory_Validate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(categories, null);
			Assert.Equal("", ((Control)typeof(pnlKategory).GetField("txtKategorijaOpis", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(categories)).Text);
			Sql("DELETE FROM tblKategorijaNaSobi WHERE Kategorija = 'TL'");
			// The view is inserted with SQL so that the view panel has a TL to match wrongly
			// against.
			Sql("INSERT INTO tblPogledNaSoba (Pogled, PogledOpis) VALUES ('TL', 'Sea')");
			pnlPogledi views = new pnlPogledi();
			// Public is included because the view panel's fields may be declared public.
			Control code = (Control)typeof(pnlPogledi).GetField("txtPogled", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(views);
			code.Text = "TLX";
			typeof(pnlPogledi).GetMethod("txtPogled_Validate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(views, null);
			Assert.Equal("", ((Control)typeof(pnlPogledi).GetField("txtPogledOpis", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(views)).Text);
			Sql("DELETE FROM tblPogledNaSoba WHERE Pogled = 'TL'");
		}

		[Fact]
		public void Insert_in_the_rooms_view_and_category_pickers_is_ignored_without_a_new_entry_handler()
		{
			Start("pr12p01", typeof(oXRecepcijaSobi));
			ctrlAllPogledi views = new ctrlAllPogledi();
			// Presses Insert in the view picker, where no new-entry handler is subscribed. The
			// control must stay enabled.
			typeof(ctrlAllPogledi).GetMethod("lstViewAllPogledi_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(views, new object[] { views.lstViewAllPogledi, new KeyEventArgs(Keys.Insert) });
			Assert.True(views.Enabled);
			ctrlAllKategorii categories = new ctrlAllKategorii();
			typeof(ctrlAllKategorii).GetMethod("lstViewAllKategorii_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(categories, new object[] { categories.lstViewAllKategorii, new KeyEventArgs(Keys.Insert) });
			Assert.True(categories.Enabled);
		}
	}
}
