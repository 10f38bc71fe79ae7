/*
 * Saves a reservation, a check-in and an invoice through their business classes, reads them back
 * through the collection classes, and changes their statuses before removing the test rows with
 * SQL, deleting child rows before headers. The rule tests call panel methods through
 * HelpMenuTests.Call and HelpMenuTests.Field, and they check line and invoice amounts, day counts,
 * numbering, amounts in words and printing without a printer. Tests that change shared data, such
 * as document numbering or the last registered number, write the old values back.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evmeTor;
using evmeTor.Report;
using evveVio.Common;
using evveVio.SQLConnection;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace oXRecepcija.Tests
{
	/// <summary>
	/// Menu column 13 (pr13p01, pr13p02, pr13p03, pr13p05): a reservation, a check-in, its invoice
	/// and the report, each through its own classes; then the rules they rest on: the amounts of a
	/// line, the invoice totals, the amount in words, the numbering and the printing.
	/// </summary>
	public class ReceptionTests
	{
		private static void Start(string id, Type command)
		{
			ProgramFixture.Start();
			IMenuService ms = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
			Assert.IsType(command, ms.MenuCommandsTable[id]);
		}

		private static void Sql(string text)
		{
			new SqlCommand(text, CSQLConnection.m_conn).ExecuteNonQuery();
		}

		private static CUslugiStavka Stavka(string sifra, float lica, float cena, float taksa)
		{
			// Starting here lets the line-amount test, which calls only this helper, run with the
			// program started.
			ProgramFixture.Start();
			CUslugiStavka stavka = new CUslugiStavka();
			stavka.Uslugi.UslugaSifra = sifra;
			stavka.Uslugi.UslugaIme = "Usluga " + sifra;
			stavka.BrojLica = lica; stavka.Cena = cena; stavka.Taksa = taksa;
			return stavka;
		}

		/// <summary>
		/// The cena argument is the gross price per day, including VAT, and tarifa is the VAT
		/// percentage.
		/// </summary>
		private static CPrijavaGostiFaktura Linija(string gostin, float kolicina, float cena, float tarifa)
		{
			CPrijavaGostiFaktura linija = new CPrijavaGostiFaktura();
			linija.GostinBroj = gostin; linija.UslugaSifra = "TS1"; linija.Kolicina = kolicina;
			linija.IznosBezTaksaOdDen = cena; linija.TarifaProcent = tarifa;
			return linija;
		}

		[Fact]
		public void Reservation_pr13p01_with_two_lines_is_made_changed_cancelled_and_deleted()
		{
			Start("pr13p01", typeof(oXRecepcijaRezervacija));
			CRezervacija rez = new CRezervacija();
			rez.RezervacijaID = 990001; rez.RezervacijaBroj = "T1/TG1"; rez.GostinBroj = "TG1"; rez.SobaBroj = 901; rez.BrojNaGosti = 2; rez.Status = "Aktivna";
			// Line one is 2 people × 10 plus 2 × 1 tax, which is 22. After the second line changes
			// to 2 people, it is 2 × 20 = 40, so the stored total is 62.
			rez.UslugiStavka.Add(Stavka("TS1", 2, 10, 1));
			rez.UslugiStavka.Add(Stavka("TS2", 1, 20, 0));
			Assert.True(rez.Save());
			rez.Komentar = "Late arrival";
			((CUslugiStavka)rez.UslugiStavka[1]).BrojLica = 2;
			Assert.True(rez.Save());

			CCollRezervacija coll = new CCollRezervacija();
			coll.Initialize();
			Assert.Equal("Late arrival", coll.FindRezervacija("T1/TG1").Komentar);
			ArrayList lines = coll.FindUslugiStavki(990001);
			Assert.Equal(2, lines.Count);
			float total = 0;
			foreach (CUslugiStavka s in lines)
				total += s.IznosSoTaksa;
			Assert.Equal(62f, total);
			Assert.Equal("Aktivna", new CVratiStatusNaRezervacija().VratiStatusNaRezervacija(990001));

			new CStatusNaRezervacija().ChangeStatusRezervacija(DateTime.Now, 990001, "Otkazana");
			Assert.Equal("Otkazana", new CVratiStatusNaRezervacija().VratiStatusNaRezervacija(990001));
			new CBrisiRezervacija().BrisiRezervacijaPoID(990001);
			Assert.False(new CVratiRezervacija().FindRezervacija(990001).Najde);
			// Deleting the reservation also removes its service lines.
			Assert.Empty(coll.FindUslugiStavki(990001));
		}

		[Fact]
		public void Checkin_pr13p02_of_two_guests_is_saved_and_realised()
		{
			Start("pr13p02", typeof(oXRecepcijaPrijava));
			CPrijava prijava = new CPrijava();
			prijava.PrijavaID = 990002; prijava.PrijavaBroj = "T2/2024"; prijava.SobaBroj = 901; prijava.Status = "Aktivna";
			foreach (string gostin in new string[] { "TG1", "TG2" })
			{
				CPrijavaGosti pg = new CPrijavaGosti();
				pg.Gostin.GuestID = gostin; pg.UslugaSifra = "TS1"; pg.IznosBezTaksa = 30; pg.Taksa = 2;
				prijava.PrijavaGosti.Add(pg);
			}
			Assert.True(prijava.Save());

			CCollPrijava coll = new CCollPrijava();
			coll.Initialize();
			Assert.Equal(901, coll.FindPrijava("T2/2024").SobaBroj);
			Assert.Equal(2, coll.FindPrijavaGosti(990002).Count);
			new CStatusNaPrijava().ChangeStatusPrijava(DateTime.Now, 990002, "Realizirana");
			Assert.Equal("Realizirana", new CVratiStatusNaPrijava().VratiStatusNaPrijava(990002));
			// Guest rows are deleted before the check-in header that they refer to.
			Sql("DELETE FROM tblRecepcijaPrijavaGosti WHERE PrijavaID = 990002");
			Sql("DELETE FROM tblRecepcijaPrijava WHERE PrijavaID = 990002");
		}

		[Fact]
		public void Invoice_pr13p03_of_a_stay_is_saved_fiscalised_and_listed_by_the_report_pr13p05()
		{
			Start("pr13p03", typeof(oXRecepcijaPrijavaFaktura));
			Start("pr13p05", typeof(oXRecepcijaReport));
			CPrijavaFaktura faktura = new CPrijavaFaktura();
			faktura.FakturaID = 990003; faktura.FakturaBroj = "T3/2024"; faktura.GostinBroj = "TG1"; faktura.PrijavaBroj = "T2/2024";
			faktura.ArrivalDate = new DateTime(2024, 5, 1); faktura.DepartureDate = new DateTime(2024, 5, 3); faktura.BrojDenovi = 2;
			// Each line is 2 days at a gross 118, which is 236. Two lines make the CenaTotal of
			// 472 that the read-back must match.
			faktura.PrijavaGosti.Add(Linija("TG1", 2, 118, 18));
			faktura.PrijavaGosti.Add(Linija("TG2", 2, 118, 18));
			faktura.CenaTotal = 472;
			Assert.True(faktura.Save());
			new CFiskalenStatusNAFaktura().ChangeFiscalStatusFaktura(DateTime.Now, 990003, "Fiskalizirana");
			Assert.Equal("Fiskalizirana", new CVratiFiscalStatusFaktura().VratiFiskalenStatusFaktura(990003));

			CCollPrijavaFaktura coll = new CCollPrijavaFaktura();
			coll.Initialize();
			Assert.Equal("TG1", coll.FindFaktura("T3/2024").GostinBroj);
			Assert.Contains(coll.FindAllFakturi().ToArray(), f => ((CPrijavaFaktura)f).FakturaID == 990003);
			float vkupno = 0;
			foreach (CPrijavaGostiFaktura linija in coll.FindUslugiGostiVoFaktura(990003))
				vkupno += linija.Vkupno;
			Assert.Equal(472f, vkupno);
			// The report form must hold exactly one report panel at its top level.
			Assert.Single(new frmReport().Controls.OfType<pnlReport>());
			// Invoice lines are deleted before the invoice header.
			Sql("DELETE FROM tblPrijavaFakturaGosti WHERE FakturaID = 990003");
			Sql("DELETE FROM tblPrijavaFaktura WHERE FakturaID = 990003");
		}

		[Fact]
		public void A_stay_across_the_end_of_a_leap_year_counts_every_night()
		{
			ProgramFixture.Start();
			// From 30 December 2024 to 2 January 2025 is three nights (30th, 31st and 1st), across
			// the year end.
			DateTime arrival = new DateTime(2024, 12, 30), departure = new DateTime(2025, 1, 2);
			pnlRezervacija rezervacija = new pnlRezervacija();
			CRezervacija rez = HelpMenuTests.Field<CRezervacija>(rezervacija, "m_Rezervacija");
			rez.ArrivalDate = arrival; rez.DepartureDate = departure;
			Assert.Equal(3, HelpMenuTests.Call(rezervacija, "BrojDenovi", arrival, departure));
			// The reservation, check-in and invoice panels each count days with their own method,
			// and all three must agree.
			Assert.Equal(3, HelpMenuTests.Call(new pnlPrijava(new CRezervacija()), "BrojNaDenovi", arrival, departure));
			Assert.Equal(3, HelpMenuTests.Call(new pnlPrijavaFaktura(), "BrojNaDenovi", arrival, departure));
		}

		[Fact]
		public void An_invoice_number_that_is_not_stored_leaves_a_new_invoice_and_the_first_is_1()
		{
			ProgramFixture.Start();
			pnlPrijavaFaktura pnl = new pnlPrijavaFaktura();
			HelpMenuTests.Call(pnl, "LoadirajVekePostoeckaFaktura", "77/2026");
			// Loading an invoice number that is not stored must leave the panel in the state of a
			// new, unsaved invoice.
			Assert.False(HelpMenuTests.Field<bool>(pnl, "m_SnimenaFaktura"));
			// Renaming type 009 means that no stored numbering is found, so the generated number
			// starts at "1". The finally block renames it back.
			Sql("UPDATE tblTipNaDokument SET Numeracija = 'T09' WHERE Numeracija = '009'");
			try
			{
				Assert.Equal("1", HelpMenuTests.Call(pnl, "GeneriranBrojNaFaktura"));
			}
			finally
			{
				Sql("UPDATE tblTipNaDokument SET Numeracija = '009' WHERE Numeracija = 'T09'");
			}
			pnl.Dispose();
		}

		[Fact]
		public void Correcting_an_invoice_line_to_the_tax_service_keeps_each_row_on_its_line()
		{
			ProgramFixture.Start();
			// The new year's tax entry (003) and a service.
			Sql("DELETE FROM tblUslugiCenovnik WHERE Numeracija IN ('003', '901')");
			// Service 003 is the tax entry. Service 901 uses code TS1, which matches the code that
			// Linija puts on each line.
			Sql("INSERT INTO tblUslugiCenovnik (Numeracija, Nacin, NacinIme, NacinOpis, Cena, Tarifa, TaksaDaNe, EdMerka) VALUES ('003', 'TAKSA', 'Taksa', 'Taksa', 0, N'ТТ', 'N', N'ЛН')");
			Sql("INSERT INTO tblUslugiCenovnik (Numeracija, Nacin, NacinIme, NacinOpis, Cena, Tarifa, TaksaDaNe, EdMerka) VALUES ('901', 'TS1', 'Test', 'Test', 118, N'ТТ', 'N', N'ЛН')");
			pnlPrijavaFaktura pnl = new pnlPrijavaFaktura();
			HelpMenuTests.Call(pnl, "NovaPrijavaFaktura");
			HelpMenuTests.Call(pnl, "DodajUslugaPoGostin", Linija("TG1", 2, 118, 18));
			HelpMenuTests.Call(pnl, "DodajUslugaPoGostin", Linija("TG2", 2, 118, 18));
			pnlPrijavaGostinFaktura editor = HelpMenuTests.Field<pnlPrijavaGostinFaktura>(pnl, "m_pnlGostiFaktura");
			editor.Korekcija = true;
			// A correction that sends a tax line with code TAKSA for the row at index 0.
			CPrijavaGostiFaktura taksa = Linija("", 1, 0, 0);
			taksa.UslugaSifra = "TAKSA";
			// The correction must show no message box.
			Assert.Empty(MasterDataTests.Boxes(() => HelpMenuTests.Call(pnl, "m_pnlGostiFaktura_SendGostinFaktura", editor, new SendGostinFakturaEventArgs(taksa, 0))));
			ListView rows = HelpMenuTests.Field<ListView>(pnl, "m_lstGosti");
			// Both rows still show the service name "Test" in the third column, and the list still
			// holds two lines.
			Assert.Equal(new string[] { "Test", "Test" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text.Trim()));
			Assert.Equal(2, HelpMenuTests.Field<ArrayList>(pnl, "m_PrijavaGostiFaktura").Count);
			pnl.Dispose();
			// Only the TS1 service is removed here, and the 003 tax entry stays.
			Sql("DELETE FROM tblUslugiCenovnik WHERE Nacin = 'TS1'");
		}

		[Fact]
		public void The_invoice_button_row_lies_clear_of_the_services_box()
		{
			ProgramFixture.Start();
			pnlPrijavaFaktura pnl = new pnlPrijavaFaktura();
			Assert.False(pnl.Controls["grpButtonsFaktura"].Bounds.IntersectsWith(pnl.Controls["m_grpRezGeneral"].Bounds));
			pnl.Dispose();
		}

		[Fact]
		public void Enter_in_the_report_end_date_switches_its_buttons_on()
		{
			ProgramFixture.Start();
			pnlReport pnl = new pnlReport();
			Control box = pnl.Controls.Find("txtDoDatum", true).Single();
			// OnKeyDown is protected, so reflection raises Enter the way a key press would.
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
			Assert.True(pnl.Controls.Find("pnlButtons", true).Single().Enabled);
			pnl.Dispose();
		}

		[Fact]
		public void A_service_line_adds_the_tax_per_person_to_its_price()
		{
			CUslugiStavka stavka = Stavka("TS1", 3, 20, 1.5f);
			// The tax is charged per person, so 3 people × 20 = 60 and 60 + 3 × 1.5 = 64.5.
			Assert.Equal(60f, stavka.IznosBezTaksa);
			Assert.Equal(64.5f, stavka.IznosSoTaksa);
		}

		[Fact]
		public void An_invoice_line_splits_its_gross_day_price_into_net_and_vat()
		{
			CPrijavaGostiFaktura linija = Linija("TG1", 2, 118, 18);
			// A gross 118 at 18% splits into a net 100 and 18 VAT per day. Over 2 days that gives
			// VAT of 36 and a total of 236. Values are compared to 3 decimal places because of
			// float rounding.
			Assert.Equal(100f, linija.IznosBezDDVodDen, 3);
			Assert.Equal(18f, linija.CenaDDVodDen, 3);
			Assert.Equal(36f, linija.VkupnoDDV, 3);
			Assert.Equal(236f, linija.Vkupno, 3);
		}

		[Fact]
		public void The_amount_is_written_in_words_with_its_hundredths()
		{
			CSoBukvi soBukvi = new CSoBukvi();
			// Hundredths always come as two digits over 100, "00/100" when there are none, and
			// negative amounts start with "минус".
			Assert.Equal("илјада двесте педесет денари и 50/100", soBukvi.VratiSoBukvi(1250.5f));
			Assert.Equal("дваесет и еден денари и 00/100", soBukvi.VratiSoBukvi(21));
			Assert.Equal("минус пет денари и 00/100", soBukvi.VratiSoBukvi(-5));
		}

		[Fact]
		public void A_registered_number_is_the_last_one_the_next_document_builds_on()
		{
			ProgramFixture.Start();
			// Keeps the last number of document type 150, to write it back at the end. That value
			// must parse as an integer.
			string before = new CVratiRedenBroj().FindLastNumber("150").Opis;
			int arhiva = new CVratiArhivskiBroj().FindLastDokumentID();
			new CDodeliBroj().DodeliBroj("150", 41, arhiva + 1);
			Assert.Equal("41", new CVratiRedenBroj().FindLastNumber("150").Opis);
			Assert.Equal(arhiva + 1, new CVratiArhivskiBroj().FindLastDokumentID());
			// An unknown document type reports Najde as false.
			Assert.False(new CVratiRedenBroj().FindLastNumber("999").Najde);
			// Writes back the earlier number. The archive id stays at its increased value.
			new CDodeliBroj().DodeliBroj("150", int.Parse(before), arhiva + 1);
		}

		[Fact]
		public void Without_a_printer_the_invoice_prints_to_a_picture_file()
		{
			ProgramFixture.Start();
			dsFaktura ds = new dsFaktura();
			// Values are passed as strings that are already formatted, as the invoice will show
			// them.
			ds.AddUslugiStavki("Nokevanje", "2.000", "118.00", "100.00", "18", "18.00", "236.00", "den");
			Assert.Equal("Nokevanje", ((dsFaktura.dtblUslugiStavkiRow)ds.Tables["dtblUslugiStavki"].Rows[0]).UslugaOpis);
			string file = Path.Combine(Application.StartupPath, "dsFaktura_1.png");
			// Removes any earlier picture, so the length check proves that this print wrote it.
			File.Delete(file);
			frmPrintingFaktura print = new frmPrintingFaktura();
			print.AddDataSource(ds);
			print.PrintDocument();
			Assert.True(new FileInfo(file).Length > 0);
			print.Close();
			File.Delete(file);
		}
	}
}
