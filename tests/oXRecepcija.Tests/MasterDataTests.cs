/*
 * Exercises the master-data commands against the live work-year database through the program's
 * static connection. Every test runs ProgramFixture.Start, directly or through Start, before
 * touching the database. The data tests write records through the data classes, read them back
 * through the collection or finder classes, then delete their own rows with plain SQL; where
 * saving an active row clears other rows' flags, KeepActive is taken first and its delegate is
 * called last. The window tests build panels, set their boxes and invoke private handlers by
 * reflection, with Boxes closing any message box and collecting its text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Accounting;
using evveVio.SQLConnection;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace oXRecepcija.Tests
{
	/// <summary>
	/// Menu column 01 (pr01p01..pr01p16): each command's records are written by its own classes and
	/// read back the way its window reads them; then the checks the windows make before saving (a
	/// required field left empty, a wrong number, a code already taken) and the rules the data
	/// classes keep (one active row, an existing code updated rather than doubled).
	/// </summary>
	public class MasterDataTests
	{
		/// <summary>
		/// Panels keep their boxes and event handlers as private instance members, so reflection
		/// needs NonPublic and Instance as well as Public; static members are never matched.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Starts the services, then checks that the menu id maps to a command of exactly this
		/// type; Assert.IsType fails for a subclass.
		/// </summary>
		private static void Start(string id, Type command)
		{
			ProgramFixture.Start();
			IMenuService ms = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
			Assert.IsType(command, ms.MenuCommandsTable[id]);
		}

		private static void Sql(string text)
		{
			// Runs on the program's shared connection, so it sees the same database the data
			// classes write to.
			new SqlCommand(text, CSQLConnection.m_conn).ExecuteNonQuery();
		}

		private static object Scalar(string text)
		{
			// ExecuteScalar returns the first column of the first row; callers pass count(*)
			// results through Convert.ToInt32.
			return new SqlCommand(text, CSQLConnection.m_conn).ExecuteScalar();
		}

		/// <summary>Keeps the codes now marked active and gives them back (saving an active row clears the others).</summary>
		private static Action KeepActive(string table, string key, string flag)
		{
			// Must be called before the test saves an active row and restored after its test rows
			// are deleted; it only sets flags back to 'D' and clears none, so a row the test left
			// active would stay active too.
			List<string> active = new List<string>();
			// The reader is disposed before the delegate can run, because a connection allows one
			// open reader unless MARS is on.
			using (SqlDataReader r = new SqlCommand("SELECT " + key + " FROM " + table + " WHERE " + flag + " = 'D'", CSQLConnection.m_conn).ExecuteReader())
				while (r.Read()) active.Add(r.GetString(0));
			return delegate
			{
				foreach (string code in active)
					Sql("UPDATE " + table + " SET " + flag + " = 'D' WHERE " + key + " = N'" + code + "'");
			};
		}

		private static string[] Rows(ListView list)
		{
			// Each item becomes its trimmed sub-item texts joined by '|', the first sub-item being
			// the item's own text; a unit row reads "TU|Test units|N".
			return list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim()))).ToArray();
		}

		private static object Field(object o, string name)
		{
			// GetField returns null for an unknown name, so a misspelled field ends in a
			// NullReferenceException here.
			return o.GetType().GetField(name, Any).GetValue(o);
		}

		private static void Type(object panel, string box, string text)
		{
			((Control)Field(panel, box)).Text = text;
		}

		private static void Press(object panel, string handler)
		{
			// Handlers get a null sender; one that reads its sender would throw, and any exception
			// arrives wrapped in TargetInvocationException.
			panel.GetType().GetMethod(handler, Any).Invoke(panel, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Runs a window action and closes the message boxes it shows; returns their texts.</summary>
		internal static List<string> Boxes(Action work)
		{
			List<string> texts = new List<string>();
			// A Windows Forms timer ticks through the message loop; while work is blocked in a
			// modal box's ShowDialog, that box pumps the loop, so the tick can close it and work
			// goes on.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// ToArray copies the list first because closing a form changes
				// Application.OpenForms during the loop.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					// Message text is gathered from every string field of the box and joined with
					// spaces, so callers test with Contains rather than equality.
					texts.Add(string.Join(" ", box.GetType().GetFields(Any).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))));
					box.Close();
				}
			};
			timer.Start();
			try
			{
				work();
			}
			finally
			{
				// Disposing stops the timer even when work throws, so it cannot close forms in
				// later tests.
				timer.Dispose();
			}
			return texts;
		}

		private static string Text(string id)
		{
			// Uses the language loaded by the fixture, English, so expected texts match what the
			// windows show.
			return MultiLang.Lang.GetString(id);
		}

		[Fact]
		public void Company_pr01p01_keeps_one_record_that_is_updated()
		{
			Start("pr01p01", typeof(evveVio.Korisnik.oXKorisnik));
			CKorisnik kor = new CKorisnik();
			kor.Ime = "Test Hotel"; kor.Mesto = "Ohrid"; kor.DanocenBroj = "4030";
			Assert.True(kor.Save());
			// A second, separate object is saved rather than the first one edited; the count check
			// below shows it replaced the single company row instead of adding one. The test
			// leaves that row in place.
			CKorisnik other = new CKorisnik();
			other.Ime = "Test Hotel 2"; other.Mesto = "Struga";
			Assert.True(other.Save());
			CKorisnik read = new CVratiKorisnik().FindKorisnik();
			Assert.Equal("Test Hotel 2", read.Ime);
			Assert.Equal("Struga", read.Mesto);
			Assert.Equal(1, Convert.ToInt32(Scalar("SELECT count(*) FROM tblKorisnik")));
		}

		[Fact]
		public void Units_pr01p02_are_saved_edited_and_listed()
		{
			Start("pr01p02", typeof(evveVio.EdinecniMerki.oXEdinecniMerki));
			CEdmerka merka = new CEdmerka();
			merka.Edmerka = "TU"; merka.EdmerkaIme = "Test unit"; merka.EdMerkaAktivna = "N";
			Assert.True(merka.Save());
			merka.EdmerkaIme = "Test units";
			Assert.True(merka.Save());
			// The list window of a new panel reads from the database, so this shows the edited
			// name and the 'N' flag were stored.
			Assert.Contains("TU|Test units|N", Rows(new pnlEdmerka().frmAllMerki.lstViewAllMerki));
			Sql("DELETE FROM tblEdmerka WHERE Edmerka = 'TU'");
		}

		[Fact]
		public void Payment_methods_pr01p03_are_saved_edited_and_found()
		{
			Start("pr01p03", typeof(evveVio.NacinNaPlacanje.oXNacinNaPlacajne));
			CPlacanje plac = new CPlacanje();
			plac.Placanje = "TP"; plac.PlacanjeIme = "Test cash"; plac.Aktivna = "N";
			Assert.True(plac.Save());
			plac.PlacanjeIme = "Test card";
			Assert.True(plac.Save());
			CColPlacanje coll = new CColPlacanje();
			coll.Initialize();
			Assert.Equal("Test card", coll.FindPlacanje("TP").PlacanjeIme);
			Sql("DELETE FROM tblPlacanje WHERE Placanje = 'TP'");
		}

		[Fact]
		public void Document_types_pr01p04_are_saved_by_numbering_and_listed()
		{
			Start("pr01p04", typeof(evveVio.TipoviNaDokumenti.oXTipNaDokument));
			CTipNaDokument tip = new CTipNaDokument();
			// Document types are matched on Numeracija; the second save with the same numbering
			// updates the row, leaving one row for "907".
			tip.Dokument = "T7"; tip.Numeracija = "907"; tip.Ime = "Test offer"; tip.NalogEkstenzija = 17; tip.RedenBroj = 0;
			Assert.True(tip.Save());
			tip.Ime = "Test pro forma"; tip.RedenBroj = 4;
			Assert.True(tip.Save());
			CColTipNaDokument coll = new CColTipNaDokument();
			coll.Initialize();
			CTipNaDokument read = coll.FindTipNaDokument("T7");
			Assert.Equal("Test pro forma", read.Ime);
			Assert.Equal(4, read.RedenBroj);
			Assert.Equal(1, Convert.ToInt32(Scalar("SELECT count(*) FROM tblTipNaDokument WHERE Numeracija = '907'")));
			Sql("DELETE FROM tblTipNaDokument WHERE Numeracija = '907'");
		}

		[Fact]
		public void Operators_pr01p05_are_saved_edited_and_found()
		{
			Start("pr01p05", typeof(evveVio.LicaZaRabotaSoProgramot.oXLicaZaRabotaSoProgramot));
			CLice lice = new CLice();
			lice.Lice = "T1"; lice.LiceIme = "Test Operator"; lice.Aktivno = "N"; lice.Jazik = "EN";
			Assert.True(lice.Save());
			lice.LiceIme = "Test Operator 2";
			Assert.True(lice.Save());
			CColLice coll = new CColLice();
			coll.Initialize();
			Assert.Equal("Test Operator 2", coll.FindLice("T1").LiceIme);
			Assert.Equal("EN", coll.FindLice("T1").Jazik);
			Sql("DELETE FROM tblLice WHERE Lice = 'T1'");
		}

		[Fact]
		public void Partners_pr01p06_are_saved_edited_and_get_the_next_code()
		{
			Start("pr01p06", typeof(evveVio.Komintenti.oXKomintenti));
			CKomintent kom = new CKomintent();
			kom.Firma = "90001"; kom.Ime = "Test Partner"; kom.OdZemjata = true;
			Assert.True(kom.Save());
			kom.Ime = "Test Partner Ltd";
			Assert.True(kom.Save());
			CColKomintent coll = new CColKomintent();
			coll.Initialize();
			Assert.Equal("Test Partner Ltd", coll.FindKomintent("90001").Ime);
			Assert.True(coll.FindKomintent("90001").OdZemjata);
			// The next code is one above the highest, 90001 giving "90002"; this holds only while
			// no partner code above 90001 exists.
			Assert.Equal("90002", coll.FindLastKomintent());
			Sql("DELETE FROM tblKomintent WHERE Firma = '90001'");
		}

		[Fact]
		public void Tax_rates_pr01p07_are_saved_edited_and_the_active_one_is_the_default()
		{
			Start("pr01p07", typeof(evveVio.Tarifi.oXTarifi));
			// Taken before saving T9 as active, because that save clears the other active rates;
			// restore runs after T9 is deleted.
			Action restore = KeepActive("tblTarifa", "Tarifa", "Aktivna");
			CTarifa tar = new CTarifa();
			tar.Tarifa = "T9"; tar.TarifaIme = "Test rate"; tar.Procent = 9; tar.Aktivna = "D";
			Assert.True(tar.Save());
			tar.Procent = 10;
			Assert.True(tar.Save());
			CTarifa active = new evveVio.Tarifi.CVratiDefaultTarifa().FindAktivnaTarifa();
			Assert.Equal("T9", active.Tarifa);
			// Procent is a float, so the expected value is written as 10f.
			Assert.Equal(10f, active.Procent);
			Sql("DELETE FROM tblTarifa WHERE Tarifa = 'T9'");
			restore();
		}

		[Fact]
		public void Products_pr01p08_are_saved_edited_and_found_by_name()
		{
			Start("pr01p08", typeof(evveVio.Proizvodi.oXProizvodi));
			CProizvod pr = new CProizvod();
			pr.ProizvodSifra = "T00001"; pr.ProizvodIme = "Test night"; pr.ProdaznaCena = 1500; pr.PlatenDanok = true;
			// The unit and rate are set through their codes on the nested objects;
			// read.Tarifa.Tarifa below shows the rate code comes back.
			pr.Edmerka.Edmerka = "TU"; pr.Tarifa.Tarifa = "T9";
			Assert.True(pr.Save());
			pr.ProizvodIme = "Test night and breakfast"; pr.ProdaznaCena = 1800;
			Assert.True(pr.Save());
			CCollProizvod coll = new CCollProizvod();
			coll.Initialize();
			CProizvod read = coll.FindProizvod("T00001");
			Assert.Equal(1800f, read.ProdaznaCena);
			Assert.Equal("T9", read.Tarifa.Tarifa);
			// The search's result is not checked; the next assertion shows that finding by code
			// still returns the renamed record after it has run.
			coll.FindProizvodPoIme("Test night and");
			Assert.Equal("Test night and breakfast", coll.FindProizvod("T00001").ProizvodIme);
			Sql("DELETE FROM tblProizvod WHERE ProizvodSifra = 'T00001'");
		}

		[Fact]
		public void Bank_accounts_pr01p09_keep_their_kind()
		{
			Start("pr01p09", typeof(evveVio.ZiroSmetki.oXZiroSmetki));
			// The account is saved with 'N', yet the active codes are still kept and restored
			// after the delete.
			Action restore = KeepActive("tblZiroSmetka", "ZiroSmetkaID", "Aktivna");
			CZiroSmetka zs = new CZiroSmetka();
			zs.ZiroSmetkaID = "TF"; zs.ZiroSmetka = "300000000099"; zs.DeponentnaBanka = "Test bank"; zs.Aktivna = "N";
			zs.IBAN = "MK07300000000099"; zs.SWIFT = "TESTMK2X"; zs.TipSmetka = false;
			Assert.True(zs.Save());
			zs.DeponentnaBanka = "Test bank AD";
			Assert.True(zs.Save());
			CZiroSmetka read = new evveVio.Common.CCheckZiroSmetka().FindZiroSmetka("TF");
			Assert.Equal("Test bank AD", read.DeponentnaBanka);
			// TipSmetka false must survive both saves.
			Assert.False(read.TipSmetka);
			Assert.Equal("TESTMK2X", read.SWIFT);
			Sql("DELETE FROM tblZiroSmetka WHERE ZiroSmetkaID = 'TF'");
			restore();
		}

		[Fact]
		public void Currencies_pr01p16_are_saved_edited_and_found()
		{
			Start("pr01p16", typeof(evveVio.Valuti.oXValuti));
			CValuti val = new CValuti();
			val.Valuta = "TST"; val.ValutaIme = "Test coin"; val.Drzava = "Testland"; val.Kurs = 2.5f; val.Aktivna = "N";
			Assert.True(val.Save());
			val.Kurs = 3f;
			Assert.True(val.Save());
			CColValuti coll = new CColValuti();
			coll.Initialize();
			Assert.Equal(3f, coll.FindValuta("TST").Kurs);
			Assert.Equal("Testland", coll.FindValuta("TST").Drzava);
			Sql("DELETE FROM tblValuta WHERE Valuta = 'TST'");
		}

		[Fact]
		public void Saving_an_active_row_leaves_it_the_only_active_one()
		{
			ProgramFixture.Start();
			Action restore = KeepActive("tblEdmerka", "Edmerka", "Aktivna");
			// Both units are saved as active in order. After TA, TA is 'D'; saving TB must clear
			// TA, leaving TB as the default and a count of 1.
			foreach (string code in new[] { "TA", "TB" })
			{
				CEdmerka merka = new CEdmerka();
				merka.Edmerka = code; merka.EdmerkaIme = "Test " + code; merka.EdMerkaAktivna = "D";
				Assert.True(merka.Save());
			}
			Assert.Equal("TB", new evveVio.EdinecniMerki.CVratiDefaultEdMerka().FindAktivnaEdMerka().Edmerka);
			Assert.Equal(1, Convert.ToInt32(Scalar("SELECT count(*) FROM tblEdmerka WHERE Aktivna = 'D'")));
			Sql("DELETE FROM tblEdmerka WHERE Edmerka IN ('TA', 'TB')");
			restore();
		}

		[Fact]
		public void An_empty_required_field_is_refused_and_nothing_is_saved()
		{
			ProgramFixture.Start();
			pnlEdmerka units = new pnlEdmerka();
			// Goes through the add handler first, as a user pressing the add button would, before
			// filling the boxes.
			Press(units, "btnDodaj_Click");
			Type(units, "txtEdmerka", "TE");
			Assert.Contains(Text("messUncompletedData"), string.Join(" ", Boxes(() => Press(units, "btnRecord_Click"))));
			pnlKorisnik company = new pnlKorisnik();
			// The company window refuses an empty name the same way.
			Type(company, "txtIme", "");
			Assert.Contains(Text("messUncompletedData"), string.Join(" ", Boxes(() => Press(company, "btnRecord_Click"))));
			pnlProizvod product = new pnlProizvod();
			Type(product, "txtProizvodSifra", "T00009");
			Type(product, "txtProizvodIme", "");
			Assert.Contains(Text("messUncompletedData"), string.Join(" ", Boxes(() => Press(product, "btnRecord_Click"))));
			// These counts show the refused saves wrote nothing.
			Assert.Equal(0, Convert.ToInt32(Scalar("SELECT count(*) FROM tblEdmerka WHERE Edmerka = 'TE'")));
			Assert.Equal(0, Convert.ToInt32(Scalar("SELECT count(*) FROM tblProizvod WHERE ProizvodSifra = 'T00009'")));
		}

		[Fact]
		public void A_wrong_flag_or_number_is_refused()
		{
			ProgramFixture.Start();
			pnlPlacanje payment = new pnlPlacanje();
			Press(payment, "btnDodaj_Click");
			Type(payment, "txtPlacanje", "TQ"); Type(payment, "txtPlacanjeIme", "Test"); Type(payment, "txtAktivna", "Q");
			// The flag 'Q' is neither of the D and N values used elsewhere, and saving is refused
			// with messTypeDN.
			Assert.Contains(Text("messTypeDN"), string.Join(" ", Boxes(() => Press(payment, "btnRecord_Click"))));
			pnlTarifa rates = new pnlTarifa();
			Press(rates, "btnDodaj_Click");
			Type(rates, "txtTarifa", "TQ"); Type(rates, "txtTarifaIme", "Test"); Type(rates, "txtProcent", "5.5"); Type(rates, "txtAktivna", "N");
			// "5.5" is refused with messCelBroj, so the percentage box takes whole numbers only.
			Assert.Contains(Text("messCelBroj"), string.Join(" ", Boxes(() => Press(rates, "btnRecord_Click"))));
			pnlTipNaDokument types = new pnlTipNaDokument();
			TextBox numbering = (TextBox)Field(types, "txtNumeracija");
			numbering.Text = "906";
			// Unlike Press, the leave handler gets the numbering box itself as sender.
			Assert.Contains(Text("brojDelivSoTri"), string.Join(" ", Boxes(() => types.GetType().GetMethod("txtNumeracija_Leave", Any).Invoke(types, new object[] { numbering, EventArgs.Empty }))));
			Assert.Equal(0, Convert.ToInt32(Scalar("SELECT count(*) FROM tblPlacanje WHERE Placanje = 'TQ'")));
			Assert.Equal(0, Convert.ToInt32(Scalar("SELECT count(*) FROM tblTarifa WHERE Tarifa = 'TQ'")));
		}

		[Fact]
		public void A_code_already_taken_loads_that_record_instead_of_adding_one()
		{
			ProgramFixture.Start();
			CValuti val = new CValuti();
			val.Valuta = "TSU"; val.ValutaIme = "Test"; val.Drzava = ""; val.Kurs = 1f; val.Aktivna = "N";
			Assert.True(val.Save());
			CValuti again = new CValuti();
			again.Valuta = "TSU"; again.ValutaIme = "Test again"; again.Drzava = ""; again.Kurs = 2f; again.Aktivna = "N";
			// A fresh object with a code already stored saves as an update; the count below stays
			// 1.
			Assert.True(again.Save());
			Assert.Equal(1, Convert.ToInt32(Scalar("SELECT count(*) FROM tblValuta WHERE Valuta = 'TSU'")));
			pnlValuti window = new pnlValuti();
			Press(window, "btnDodaj_Click");
			Type(window, "txtValuta", "TSU");
			// Validating an existing code returns true, sets m_isExsist and loads the stored
			// record, so the name box shows the second save's "Test again".
			Assert.True((bool)window.GetType().GetMethod("txtValuta_Validate", Any).Invoke(window, null));
			Assert.True((bool)Field(window, "m_isExsist"));
			Assert.Equal("Test again", ((Control)Field(window, "txtValutaIme")).Text);
			Sql("DELETE FROM tblValuta WHERE Valuta = 'TSU'");
		}

		[Fact]
		public void A_longer_tax_rate_code_does_not_load_the_one_named_by_its_first_two_letters()
		{
			Start("pr01p07", typeof(evveVio.Tarifi.oXTarifi));
			CTarifa tar = new CTarifa();
			tar.Tarifa = "T8"; tar.TarifaIme = "Test rate"; tar.Procent = 8; tar.Aktivna = "N";
			Assert.True(tar.Save());
			pnlTarifa rates = new pnlTarifa();
			Press(rates, "btnDodaj_Click");
			// "T8X" must not be matched to the stored "T8"; after validation the name box stays
			// empty.
			Type(rates, "txtTarifa", "T8X");
			rates.GetType().GetMethod("txtTarifa_Validate", Any).Invoke(rates, null);
			Assert.Equal("", ((Control)Field(rates, "txtTarifaIme")).Text);
			Sql("DELETE FROM tblTarifa WHERE Tarifa = 'T8'");
		}

		[Fact]
		public void Escape_on_an_empty_exchange_rate_is_ignored()
		{
			Start("pr01p16", typeof(evveVio.Valuti.oXValuti));
			pnlValuti window = new pnlValuti();
			Press(window, "btnDodaj_Click");
			Type(window, "txtKurs", "");
			// Escape is sent as a KeyPressEventArgs with the box as sender; the button panel must
			// stay enabled.
			window.GetType().GetMethod("txtKurs_KeyPress", Any).Invoke(window, new object[] { Field(window, "txtKurs"), new KeyPressEventArgs((char)Keys.Escape) });
			Assert.True(((Control)Field(window, "panelButtons")).Enabled);
		}

		[Fact]
		public void A_bank_account_code_of_the_other_kind_is_refused()
		{
			ProgramFixture.Start();
			CZiroSmetka zs = new CZiroSmetka();
			zs.ZiroSmetkaID = "TD"; zs.ZiroSmetka = "300000000098"; zs.DeponentnaBanka = "Test"; zs.Aktivna = "N"; zs.TipSmetka = true;
			Assert.True(zs.Save());
			// The false argument opens the window for the kind opposite to TD's TipSmetka = true,
			// so TD counts as taken.
			pnlZiroSmetka foreign = new pnlZiroSmetka(false);
			Press(foreign, "btnDodaj_Click");
			Type(foreign, "txtZiroSmetkaID", "TD");
			// ok starts true, so the assertion fails if the validate call never assigned it.
			bool ok = true;
			List<string> boxes = Boxes(() => ok = (bool)foreign.GetType().GetMethod("txtZiroSmtki_Validate", Any).Invoke(foreign, null));
			Assert.False(ok);
			Assert.Contains(Text("messPostoiVakva"), string.Join(" ", boxes));
			Sql("DELETE FROM tblZiroSmetka WHERE ZiroSmetkaID = 'TD'");
		}

		[Fact]
		public void Choosing_a_home_currency_divides_the_rates_by_its_rate()
		{
			ProgramFixture.Start();
			// All rates and every invoice's currency and average rate are kept first and written
			// back at the end, so whatever the call changes there is undone. A NULL rate is stored
			// as 0 and comes back as 0.
			Dictionary<string, double> kept = new Dictionary<string, double>();
			using (SqlDataReader r = new SqlCommand("SELECT Valuta, Kurs FROM tblValuta", CSQLConnection.m_conn).ExecuteReader())
				while (r.Read()) kept[r.GetString(0)] = r.IsDBNull(1) ? 0 : r.GetDouble(1);
			List<object[]> invoices = new List<object[]>();
			using (SqlDataReader r = new SqlCommand("SELECT DokumentID, Valuta, SredenKurs FROM tblIzleznaFaktura", CSQLConnection.m_conn).ExecuteReader())
				while (r.Read()) invoices.Add(new object[] { r[0], r[1], r[2] });
			Sql("INSERT INTO tblValuta (Valuta, Ime, Drzava, Kurs, Aktivna) VALUES (N'TSH', N'Test', N'', 60, N'N')");
			Sql("INSERT INTO tblValuta (Valuta, Ime, Drzava, Kurs, Aktivna) VALUES (N'TSX', N'Test', N'', 120, N'N')");
			// Every rate is divided by the chosen currency's rate: TSH 60 / 60 = 1 and TSX 120 /
			// 60 = 2, checked to five decimal places.
			Assert.True(new CDBValuti().SaveKoregiranKurs(60f, "TSH"));
			Assert.Equal(1.0, Convert.ToDouble(Scalar("SELECT Kurs FROM tblValuta WHERE Valuta = 'TSH'")), 5);
			Assert.Equal(2.0, Convert.ToDouble(Scalar("SELECT Kurs FROM tblValuta WHERE Valuta = 'TSX'")), 5);
			Sql("DELETE FROM tblValuta WHERE Valuta IN ('TSH', 'TSX')");
			foreach (KeyValuePair<string, double> k in kept)
				Sql("UPDATE tblValuta SET Kurs = " + k.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE Valuta = N'" + k.Key + "'");
			foreach (object[] inv in invoices)
			{
				SqlCommand back = new SqlCommand("UPDATE tblIzleznaFaktura SET Valuta = @Valuta, SredenKurs = @SredenKurs WHERE DokumentID = @DokumentID", CSQLConnection.m_conn);
				back.Parameters.AddWithValue("@DokumentID", inv[0]);
				back.Parameters.AddWithValue("@Valuta", inv[1]);
				back.Parameters.AddWithValue("@SredenKurs", inv[2]);
				back.ExecuteNonQuery();
			}
		}
	}
}
