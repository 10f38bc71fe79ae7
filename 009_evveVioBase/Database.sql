-- Database.sql: the structure of one work-year database (Database + WorkYear) and the rows the
-- program needs to start. CCreateORUpdateDatabase runs it batch by batch, split on the lines
-- holding only GO: CreateDataBase on a new, empty database, UpdateDatabaze on an existing one,
-- where a batch that fails (a table or row that is already there) is skipped.
-- Every statement stands alone in its batch. Seed rows carry their key, so they are added only
-- where they are missing; the last batch marks the structure version in tblDBProperty.
-- Money and rates are float, because the code reads them with Convert.ToSingle and writes them as
-- SqlDbType.Float. Yes/no flags written as '1'/'0' are bit; flags written as 'D'/'N' are text.

-- Company details (pr01p01); the record key is "KO01".
CREATE TABLE [dbo].[tblKorisnik] (
	[Korisnik] nvarchar(10) NOT NULL PRIMARY KEY,
	[Ime] nvarchar(100) NULL,
	[DanocenBroj] nvarchar(50) NULL,
	[Adresa] nvarchar(100) NULL,
	[Mesto] nvarchar(100) NULL,
	[PostenskiBroj] nvarchar(20) NULL,
	[Opstina] nvarchar(100) NULL,
	[Telefon] nvarchar(50) NULL,
	[Telefax] nvarchar(50) NULL,
	[Email] nvarchar(100) NULL,
	[URL] nvarchar(100) NULL,
	[NadlezenSud] nvarchar(100) NULL
)
GO
-- Units of measure (pr01p02).
CREATE TABLE [dbo].[tblEdmerka] (
	[Edmerka] nvarchar(20) NOT NULL PRIMARY KEY,
	[EdmerkaIme] nvarchar(100) NULL,
	[Aktivna] nvarchar(1) NULL
)
GO
-- Payment methods (pr01p03).
CREATE TABLE [dbo].[tblPlacanje] (
	[Placanje] nvarchar(20) NOT NULL PRIMARY KEY,
	[PlacanjeIme] nvarchar(100) NULL,
	[Aktivno] nvarchar(1) NULL
)
GO
-- Document types (pr01p04) and their running numbers (DokumentNumberService).
CREATE TABLE [dbo].[tblTipNaDokument] (
	[Numeracija] nvarchar(10) NOT NULL PRIMARY KEY,
	[Dokument] nvarchar(10) NULL,
	[Ime] nvarchar(100) NULL,
	[NalogEkstenzija] int NULL,
	[DefaultKomentar] nvarchar(100) NULL,
	[RedenBroj] int NOT NULL DEFAULT 0,
	[VidNaCarinskaDeklracija] nvarchar(50) NULL
)
GO
-- Operators of the program (pr01p05).
CREATE TABLE [dbo].[tblLice] (
	[Lice] nvarchar(10) NOT NULL PRIMARY KEY,
	[LiceIme] nvarchar(100) NULL,
	[Operator] int NULL,
	[SifFisk] int NULL,
	[OperMesto] int NULL,
	[Aktivna] nvarchar(1) NULL,
	[Jazik] nvarchar(50) NULL
)
GO
-- Business partners (pr01p06).
CREATE TABLE [dbo].[tblKomintent] (
	[Firma] nvarchar(20) NOT NULL PRIMARY KEY,
	[Oznaka] nvarchar(20) NULL,
	[Ime] nvarchar(100) NULL,
	[Adresa] nvarchar(100) NULL,
	[Mesto] nvarchar(100) NULL,
	[PostenskiBroj] nvarchar(20) NULL,
	[Drzava] nvarchar(100) NULL,
	[ZiroSmetka] nvarchar(50) NULL,
	[DeponentnaBanka] nvarchar(100) NULL,
	[Telefon] nvarchar(50) NULL,
	[Telefax] nvarchar(50) NULL,
	[Kontakt] nvarchar(100) NULL,
	[OdZemjata] bit NULL,
	[Distributer] nvarchar(100) NULL
)
GO
-- Tax rates (pr01p07).
CREATE TABLE [dbo].[tblTarifa] (
	[Tarifa] nvarchar(20) NOT NULL PRIMARY KEY,
	[TarifaIme] nvarchar(100) NULL,
	[Procent] float NULL,
	[Aktivna] nvarchar(1) NULL
)
GO
-- Products (pr01p08).
CREATE TABLE [dbo].[tblProizvod] (
	[ProizvodSifra] nvarchar(20) NOT NULL PRIMARY KEY,
	[ProizvodBarkod] nvarchar(50) NULL,
	[ProizvodIme] nvarchar(100) NULL,
	[Edmerka] nvarchar(20) NULL,
	[Tarifa] nvarchar(20) NULL,
	[ProdaznaCena] float NULL,
	[PlatenDanok] bit NULL,
	[InkrementSoBarkod] bit NULL,
	[DomasenProizvod] bit NULL
)
GO
-- Bank accounts (pr01p09).
CREATE TABLE [dbo].[tblZiroSmetka] (
	[ZiroSmetkaID] nvarchar(10) NOT NULL PRIMARY KEY,
	[ZiroSmetka] nvarchar(50) NULL,
	[DeponentnaBanka] nvarchar(100) NULL,
	[Aktivna] nvarchar(1) NULL,
	[IBAN] nvarchar(50) NULL,
	[SWIFT] nvarchar(50) NULL,
	[TipSmetka] bit NULL
)
GO
-- Currencies (pr01p16).
CREATE TABLE [dbo].[tblValuta] (
	[Valuta] nvarchar(10) NOT NULL PRIMARY KEY,
	[Ime] nvarchar(100) NULL,
	[Drzava] nvarchar(100) NULL,
	[Kurs] float NULL,
	[Aktivna] nvarchar(1) NULL
)
GO
-- Settings: the default row of every key, with its type (a ConfigObjectEnumeration name), its
-- length and its input limit (evveVio.Base.Ogranicuvanje).
CREATE TABLE [dbo].[tblDefaultKonfiguracija] (
	[ImeID] nvarchar(50) NOT NULL PRIMARY KEY,
	[Vrednost] nvarchar(255) NULL,
	[Tip] nvarchar(20) NULL,
	[Dolzina] int NOT NULL DEFAULT 0,
	[Opis] nvarchar(255) NULL,
	[Ogranicuvanje] int NOT NULL DEFAULT 0
)
GO
-- Settings: the values the user changed; GetConfig falls back to tblDefaultKonfiguracija.
CREATE TABLE [dbo].[tblKonfiguracija] (
	[ImeID] nvarchar(50) NOT NULL PRIMARY KEY,
	[Vrednost] nvarchar(255) NULL
)
GO
-- The settings list of the configuration window: every key with its default and its current
-- value.
CREATE VIEW [dbo].[ViewConfiguracija] AS
SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Tip,
	tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Ogranicuvanje,
	tblDefaultKonfiguracija.Vrednost AS DefaultVrednost,
	COALESCE(tblKonfiguracija.Vrednost, tblDefaultKonfiguracija.Vrednost) AS Vrednost
FROM tblDefaultKonfiguracija LEFT JOIN tblKonfiguracija
	ON tblKonfiguracija.ImeID = tblDefaultKonfiguracija.ImeID
GO
-- The menu of the main window: row 0 of a column is the group caption, row n calls pr{Colona}p{Red}.
CREATE TABLE [dbo].[tblMeni] (
	[Colona] int NOT NULL,
	[Red] int NOT NULL,
	[NASLOV] nvarchar(100) NULL,
	PRIMARY KEY ([Colona], [Red])
)
GO
-- The last document ID handed out (one row).
CREATE TABLE [dbo].[tblArhiva] (
	[ArhivaID] int NOT NULL PRIMARY KEY,
	[ArhivskiBroj] int NOT NULL DEFAULT 0
)
GO
-- Properties of the database itself (DBVERSION).
CREATE TABLE [dbo].[tblDBProperty] (
	[Property] nvarchar(50) NOT NULL PRIMARY KEY,
	[Value] nvarchar(50) NULL
)
GO
-- Invoice captions of a foreign-language invoice.
CREATE TABLE [dbo].[tblFakturaJazik] (
	[FakturaJazikOznaka] nvarchar(10) NOT NULL PRIMARY KEY,
	[FakturaJazik] nvarchar(100) NULL,
	[Telefon] nvarchar(100) NULL,
	[Telefax] nvarchar(100) NULL,
	[FakturaBroj] nvarchar(100) NULL,
	[FakturaDatum] nvarchar(100) NULL,
	[RedenBroj] nvarchar(100) NULL,
	[ProizvodOpis] nvarchar(100) NULL,
	[EdinecnaMerka] nvarchar(100) NULL,
	[Kolicina] nvarchar(100) NULL,
	[Cena] nvarchar(100) NULL,
	[ProizvodRabat] nvarchar(100) NULL,
	[ProizvodTotal] nvarchar(100) NULL,
	[Total] nvarchar(100) NULL,
	[ZiroSmetka] nvarchar(100) NULL,
	[Banka] nvarchar(100) NULL,
	[IBAN] nvarchar(100) NULL,
	[SWIFT] nvarchar(100) NULL,
	[Fakturant] nvarchar(100) NULL,
	[Direktor] nvarchar(100) NULL,
	[RabatDokument] nvarchar(100) NULL,
	[VkupenBrutoRabat] nvarchar(100) NULL,
	[Paleti] nvarchar(100) NULL,
	[Paketi] nvarchar(100) NULL,
	[BrutoKG] nvarchar(100) NULL,
	[NetoKG] nvarchar(100) NULL,
	[FreeVAT] nvarchar(255) NULL,
	[DecimalSimbol] nvarchar(5) NULL,
	[GroupSimbol] nvarchar(5) NULL
)
GO
-- Invoice captions of a home-language invoice.
CREATE TABLE [dbo].[tblDomasnaFakturaJazik] (
	[FakturaJazikOznaka] nvarchar(10) NOT NULL PRIMARY KEY,
	[FakturaJazik] nvarchar(100) NULL,
	[FakturaBroj] nvarchar(100) NULL,
	[FakturaDatum] nvarchar(100) NULL,
	[FakturaDatumDDO] nvarchar(100) NULL,
	[Telefon] nvarchar(100) NULL,
	[Telefax] nvarchar(100) NULL,
	[DanocenBroj] nvarchar(100) NULL,
	[ZiroSmetka] nvarchar(100) NULL,
	[RedenBroj] nvarchar(100) NULL,
	[ProizvodOpis] nvarchar(100) NULL,
	[EdinecnaMerka] nvarchar(100) NULL,
	[Kolicina] nvarchar(100) NULL,
	[CenaSoDDV] nvarchar(100) NULL,
	[CenaBezDDV] nvarchar(100) NULL,
	[Tarifa] nvarchar(100) NULL,
	[PresmetanDDV] nvarchar(100) NULL,
	[ProizvodRabat] nvarchar(100) NULL,
	[ProizvodTotal] nvarchar(100) NULL,
	[NetoIznos] nvarchar(100) NULL,
	[Transport] nvarchar(100) NULL,
	[TransportDDV] nvarchar(100) NULL,
	[ManTrosoci] nvarchar(100) NULL,
	[ManTrosociDDV] nvarchar(100) NULL,
	[PresmetanDDVTotal] nvarchar(100) NULL,
	[Total] nvarchar(100) NULL,
	[RabatDokument] nvarchar(100) NULL,
	[VkupenBrutoRabat] nvarchar(100) NULL,
	[Ispratnica] nvarchar(100) NULL,
	[NacinPlacanje] nvarchar(100) NULL,
	[RokPlacanje] nvarchar(100) NULL,
	[Vednas] nvarchar(100) NULL,
	[PoDena] nvarchar(100) NULL,
	[PoDogovor] nvarchar(100) NULL,
	[NenavremenoPl] nvarchar(255) NULL,
	[SporSud] nvarchar(255) NULL,
	[Komentar] nvarchar(255) NULL,
	[Fakturant] nvarchar(100) NULL,
	[Primil] nvarchar(100) NULL,
	[Direktor] nvarchar(100) NULL,
	[SoBukvi] nvarchar(100) NULL,
	[DecimalSimbol] nvarchar(5) NULL,
	[GroupSimbol] nvarchar(5) NULL
)
GO
-- Outgoing invoices of the accounting part (fiscal status, currency).
CREATE TABLE [dbo].[tblIzleznaFaktura] (
	[DokumentID] int NOT NULL PRIMARY KEY,
	[Broj] nvarchar(50) NULL,
	[Valuta] nvarchar(10) NULL,
	[SredenKurs] float NULL,
	[FiskalStatus] nvarchar(20) NULL,
	[DateChangeFiskalStatus] datetime NULL
)
GO
CREATE TABLE [dbo].[tblIzleznaFakturaStavka] (
	[DokumentID] int NOT NULL,
	[RedenBroj] int NULL,
	[ProizvodSifra] nvarchar(20) NULL,
	[DomasenProizvod] bit NULL
)
GO
-- Warehouses.
CREATE TABLE [dbo].[tblMagacin] (
	[MagacinID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Magacin] int NULL,
	[Ime] nvarchar(100) NULL,
	[Adresa] nvarchar(100) NULL,
	[Grad] nvarchar(100) NULL,
	[Telefon] nvarchar(50) NULL,
	[Telefax] nvarchar(50) NULL
)
GO
-- Processing-trade (lon) documents read by LonFunctions; the hotel program does not fill them.
CREATE TABLE [dbo].[tblVleznaFaktura] (
	[DokumentID] int NOT NULL PRIMARY KEY,
	[CarinskaDeklaracijaBroj] nvarchar(50) NULL,
	[CarinskaDeklaracijaDatum] datetime NULL,
	[SredenKurs] float NULL
)
GO
CREATE TABLE [dbo].[tblVleznaFakturaStavka] (
	[DokumentID] int NOT NULL,
	[RedenBroj] int NULL,
	[ProizvodSifra] nvarchar(20) NULL,
	[Kolicina] float NULL,
	[Carina] float NULL,
	[Danok] float NULL
)
GO
CREATE TABLE [dbo].[tblProizvodLonVlezIzlez] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Proizvod] nvarchar(20) NULL,
	[CarinskaDeklaracijaID] nvarchar(50) NULL,
	[VlezIzlez] nvarchar(1) NULL,
	[Kolicina] float NULL,
	[Numeracija] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[tblReproMaterijalLonVlezIzlez] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Proizvod] nvarchar(20) NULL,
	[CarinskaDeklaracijaID] nvarchar(50) NULL,
	[VlezIzlez] nvarchar(1) NULL,
	[Kolicina] float NULL,
	[Numeracija] nvarchar(10) NULL
)
GO
-- LonFunctions reads these under the names of views; here they are plain, empty tables holding
-- the columns it asks for.
CREATE TABLE [dbo].[ViewReproMaterijalNormativ] (
	[CarinskaDeklaracijaBroj] nvarchar(50) NULL,
	[Proizvod] nvarchar(20) NULL,
	[ReproMaterijal] nvarchar(20) NULL,
	[Normativ] float NULL
)
GO
CREATE TABLE [dbo].[ViewReproMaterijalNormativCena] (
	[CarinskaDeklaracijaBroj] nvarchar(50) NULL,
	[Proizvod] nvarchar(20) NULL,
	[ReproMaterijal] nvarchar(20) NULL,
	[Normativ] float NULL,
	[NabavnaCena] float NULL
)
GO
CREATE TABLE [dbo].[ViewVleznaFakturaStavki] (
	[DokumentID] int NULL,
	[ProizvodSifra] nvarchar(20) NULL,
	[ProizvodIme] nvarchar(100) NULL,
	[Kolicina] float NULL
)
GO
CREATE TABLE [dbo].[ViewProizvodNormativ] (
	[DokumentID] int NULL,
	[Proizvod] nvarchar(20) NULL,
	[ReproMaterijal] nvarchar(20) NULL,
	[Normativ] float NULL
)
GO
CREATE TABLE [dbo].[ViewIzvos] (
	[Proizvod] nvarchar(20) NULL,
	[CarinskaDeklaracijaID] nvarchar(50) NULL,
	[Kolicina] float NULL
)
GO
CREATE TABLE [dbo].[ViewUnistuvanje] (
	[ProizvodSifra] nvarchar(20) NULL,
	[UvoznaDeklaracija] nvarchar(50) NULL,
	[Kolicina] float NULL
)
GO
-- Rooms (pr12p01).
CREATE TABLE [dbo].[tblSobi] (
	[BrojSoba] int NOT NULL PRIMARY KEY,
	[Kategorija] nvarchar(20) NULL,
	[Opis] nvarchar(255) NULL,
	[Pogled] nvarchar(20) NULL,
	[SingleBed] int NULL,
	[DoubleBed] int NULL,
	[Sprat] int NULL,
	[TV] bit NULL,
	[MiniBar] bit NULL
)
GO
-- Room views (pr12p02).
CREATE TABLE [dbo].[tblPogledNaSoba] (
	[Pogled] nvarchar(20) NOT NULL PRIMARY KEY,
	[PogledOpis] nvarchar(100) NULL
)
GO
-- Room categories (pr12p03).
CREATE TABLE [dbo].[tblKategorijaNaSobi] (
	[Kategorija] nvarchar(20) NOT NULL PRIMARY KEY,
	[KategorijaOpis] nvarchar(100) NULL
)
GO
-- Price list of services (pr12p04); Numeracija "003" is the tourist tax.
CREATE TABLE [dbo].[tblUslugiCenovnik] (
	[Numeracija] nvarchar(10) NOT NULL PRIMARY KEY,
	[Nacin] nvarchar(20) NULL,
	[NacinIme] nvarchar(100) NULL,
	[NacinOpis] nvarchar(255) NULL,
	[Cena] float NULL,
	[Tarifa] nvarchar(20) NULL,
	[TaksaDaNe] nvarchar(5) NULL,
	[EdMerka] nvarchar(20) NULL
)
GO
-- Guests (pr12p05).
CREATE TABLE [dbo].[tblGostin] (
	[GuestID] nvarchar(20) NOT NULL PRIMARY KEY,
	[Ime] nvarchar(100) NULL,
	[Prezime] nvarchar(100) NULL,
	[Adresa] nvarchar(100) NULL,
	[Mesto] nvarchar(100) NULL,
	[PostenskiBroj] nvarchar(20) NULL,
	[BrojLicnaKarta] nvarchar(50) NULL,
	[Telefon] nvarchar(50) NULL,
	[BrojPasos] nvarchar(50) NULL,
	[Email] nvarchar(100) NULL,
	[CreditCard] nvarchar(50) NULL,
	[AvCreditCard] datetime NULL
)
GO
-- Cancellation time in hours (pr12p06); one row.
CREATE TABLE [dbo].[tblTaksa] (
	[TaksaID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[StornoVreme] int NULL
)
GO
-- Ways a reservation was made.
CREATE TABLE [dbo].[tblNacinNaRezervacija] (
	[Nacin] nvarchar(20) NOT NULL PRIMARY KEY,
	[NacinOpis] nvarchar(100) NULL
)
GO
-- Reservations (pr13p01) and their service lines.
CREATE TABLE [dbo].[tblRezervacija] (
	[RezervacijaID] int NOT NULL PRIMARY KEY,
	[RezervacijaBroj] nvarchar(50) NULL,
	[GuestID] nvarchar(20) NULL,
	[RezervantLice] nvarchar(100) NULL,
	[RezervantFirmaID] nvarchar(20) NULL,
	[BrojSoba] int NULL,
	[BrojNaGosti] int NULL,
	[DateCurrent] datetime NULL,
	[CenaTotal] float NULL,
	[DateArrival] datetime NULL,
	[DateDeparture] datetime NULL,
	[Status] nvarchar(20) NULL,
	[DateChangeStatus] datetime NULL,
	[Komentar] nvarchar(1000) NULL
)
GO
CREATE TABLE [dbo].[tblRezervacijaUslugiStavki] (
	[RezervacijaID] int NOT NULL,
	[RedenBroj] int NULL,
	[UslugaSifra] nvarchar(20) NULL,
	[UslugaIme] nvarchar(100) NULL,
	[UslugaCena] float NULL,
	[BrojLica] float NULL,
	[Taksa] float NULL,
	[IznosBezTaksa] float NULL,
	[IznosSoTaksa] float NULL
)
GO
-- Check-ins (pr13p02) and their guests.
CREATE TABLE [dbo].[tblRecepcijaPrijava] (
	[PrijavaID] int NOT NULL PRIMARY KEY,
	[PrijavaBroj] nvarchar(50) NULL,
	[RezervacijaID] int NULL,
	[BrojSoba] int NULL,
	[DateCurrent] datetime NULL,
	[CenaTotal] float NULL,
	[DateArrival] datetime NULL,
	[DateDeparture] datetime NULL,
	[Status] nvarchar(20) NULL,
	[DateChangeStatus] datetime NULL
)
GO
CREATE TABLE [dbo].[tblRecepcijaPrijavaGosti] (
	[PrijavaID] int NOT NULL,
	[RedenBroj] int NULL,
	[GostinID] nvarchar(20) NULL,
	[UslugaSifra] nvarchar(20) NULL,
	[Taksa] float NULL,
	[IznosBezTaksa] float NULL,
	[IznosSoTaksa] float NULL
)
GO
-- Check-in invoices (pr13p03) and their lines.
CREATE TABLE [dbo].[tblPrijavaFaktura] (
	[FakturaID] int NOT NULL PRIMARY KEY,
	[FakturaBroj] nvarchar(50) NULL,
	[PrijavaBroj] nvarchar(50) NULL,
	[BrojSoba] int NULL,
	[DateCurrent] datetime NULL,
	[CenaTotal] float NULL,
	[DateArrival] datetime NULL,
	[DateDeparture] datetime NULL,
	[Status] nvarchar(20) NULL,
	[DateChangeStatus] datetime NULL,
	[BrojDenovi] int NULL,
	[Datum] datetime NULL,
	[DatumNaDDO] datetime NULL,
	[GostinBroj] nvarchar(20) NULL,
	[FirmaBroj] nvarchar(20) NULL,
	[NacinPlacanje] nvarchar(20) NULL,
	[FiskalStatus] nvarchar(20) NULL,
	[DateChangeFiskalStatus] datetime NULL
)
GO
CREATE TABLE [dbo].[tblPrijavaFakturaGosti] (
	[FakturaID] int NOT NULL,
	[RedenBroj] int NULL,
	[GostinBroj] nvarchar(20) NULL,
	[UslugaSifra] nvarchar(20) NULL,
	[BrojDenovi] int NULL,
	[TarifaProcent] float NULL,
	[IznosBezTaksa] float NULL,
	[CenaDDVodDen] float NULL,
	[IznosBezDDVodDen] float NULL,
	[VkupnoDDV] float NULL,
	[Vkupno] float NULL,
	[Kolicina] float NULL
)
GO

-- Seed rows. The menu: groups 1, 10, 12, 13 and 15 of the main window.
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 0, N'Шифрарници')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 1, N'Податоци за фирмата')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 2, N'Единечни мерки')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 3, N'Начини на плаќање')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 4, N'Типови на документи')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 5, N'Лица за работа со програмот')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 6, N'Комитенти')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 7, N'Тарифи')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 8, N'Производи')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 9, N'Жиро сметки')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (1, 16, N'Валути')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (10, 0, N'Фискален принтер')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (10, 1, N'Извештај без нулирање')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (10, 2, N'Извештај со нулирање')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (10, 3, N'Промена на датум и време')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (10, 4, N'Скратен финансиски извештај')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (10, 5, N'Детален финансиски извештај')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (12, 0, N'Хотел')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (12, 1, N'Соби')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (12, 2, N'Погледи од соба')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (12, 3, N'Категории на соби')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (12, 4, N'Ценовник на услуги')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (12, 5, N'Гости')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (12, 6, N'Туристичка такса и време на сторнирање')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (13, 0, N'Рецепција')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (13, 1, N'Резервации')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (13, 2, N'Пријава на гости')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (13, 3, N'Фактури')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (13, 5, N'Извештаи')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 0, N'База на податоци')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 1, N'Отворање деловна година')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 2, N'Промена на деловна година')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 3, N'Преземање податоци од друга година')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 4, N'Архивирање')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 5, N'Деархивирање')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 7, N'Копирање на медиум')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 8, N'Копирање од медиум')
GO
INSERT INTO [dbo].[tblMeni] ([Colona], [Red], [NASLOV]) VALUES (15, 10, N'Празнење на базата')
GO

-- Default settings. Paths end with a separator, because the code appends file names directly.
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'DOMASNA_VALUTA', N'ДЕН', N'String', 3, N'Домашна валута', 4)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'DOMASNA_FAKTURA_JAZIK', N'МАК', N'String', 3, N'Јазик на домашната фактура', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'IZVOZNA_FAKTURA_JAZIK', N'ENG', N'String', 3, N'Јазик на извозната фактура', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'BACKUP_PATH', N'/tmp/', N'String', 255, N'Патека за архивирање', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'EXCELPATH', N'/tmp/', N'String', 255, N'Патека на Excel датотеките', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'FISCAL', N'D', N'String', 1, N'Фискализација (D/N)', 2)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'FISCPATH', N'/tmp/', N'String', 255, N'Патека на фискалниот принтер', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'FISCPRINT', N'01', N'String', 2, N'Тип на фискалниот принтер', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'LINE_PRINTER_PATH', N'/tmp/hotelskaSmetka.prn', N'String', 255, N'Патека на линискиот печатач', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'PECATI_FAKTURA_SMETKA', N'02', N'String', 2, N'Печатење: 01 сметка, 02 фактура, 03 по избор', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'PECATI_NADLEZEN_SUD', N'D', N'String', 1, N'Печатење на надлежниот суд (D/N)', 2)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'PECATI_SO_BUKVI', N'D', N'String', 1, N'Печатење на износот со букви (D/N)', 2)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'DALI_DOMASNI_PROIZODI', N'N', N'String', 1, N'Домашни производи (D/N)', 2)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'BLAGODARNOST_DANE', N'Ви благодариме!', N'String', 100, N'Благодарност на сметката', 0)
GO
INSERT INTO [dbo].[tblDefaultKonfiguracija] ([ImeID], [Vrednost], [Tip], [Dolzina], [Opis], [Ogranicuvanje]) VALUES (N'CENA_DECIMALNI_MESTA', N'2', N'Int', 1, N'Децимални места на цената', 3)
GO

-- The home currency.
INSERT INTO [dbo].[tblValuta] ([Valuta], [Ime], [Drzava], [Kurs], [Aktivna]) VALUES (N'ДЕН', N'Денар', N'Македонија', 1, N'D')
GO
-- Document types whose running numbers the reception hands out: 009 invoice, 150 reservation,
-- 153 check-in.
INSERT INTO [dbo].[tblTipNaDokument] ([Dokument], [Numeracija], [Ime], [NalogEkstenzija], [DefaultKomentar], [RedenBroj]) VALUES (N'09', N'009', N'Фактура', 11, N'', 0)
GO
INSERT INTO [dbo].[tblTipNaDokument] ([Dokument], [Numeracija], [Ime], [NalogEkstenzija], [DefaultKomentar], [RedenBroj]) VALUES (N'50', N'150', N'Резервација', 12, N'', 0)
GO
INSERT INTO [dbo].[tblTipNaDokument] ([Dokument], [Numeracija], [Ime], [NalogEkstenzija], [DefaultKomentar], [RedenBroj]) VALUES (N'53', N'153', N'Пријава', 13, N'', 0)
GO
-- The tourist tax: price-list entry 003 (code TAKSA), which reservations, check-ins and invoices
-- read; its price is set in the price list. Its tariff carries no VAT; it is paid per person and night.
INSERT INTO [dbo].[tblTarifa] ([Tarifa], [TarifaIme], [Procent], [Aktivna]) VALUES (N'ТТ', N'Туристичка такса', 0, N'N')
GO
INSERT INTO [dbo].[tblUslugiCenovnik] ([Numeracija], [Nacin], [NacinIme], [NacinOpis], [Cena], [Tarifa], [TaksaDaNe], [EdMerka]) VALUES (N'003', N'TAKSA', N'Туристичка такса', N'Туристичка такса по лице и ноќ', 0, N'ТТ', N'N', N'ЛН')
GO
-- The document ID counter.
INSERT INTO [dbo].[tblArhiva] ([ArhivaID], [ArhivskiBroj]) VALUES (1, 0)
GO
INSERT INTO [dbo].[tblDBProperty] ([Property], [Value]) VALUES (N'DBVERSION', N'1.0')
GO
-- Emptying the database sets DBVERSION to "Deleted"; running the script again marks it current.
UPDATE [dbo].[tblDBProperty] SET [Value] = N'1.0' WHERE [Property] = N'DBVERSION'
GO

-- Invoice languages: the wording of export and home invoices.
INSERT INTO [dbo].[tblFakturaJazik] ([FakturaJazikOznaka], [FakturaJazik], [FakturaBroj], [FakturaDatum], [Kolicina], [Cena], [Total]) VALUES (N'ENG', N'English', N'Invoice No.', N'Date', N'Quantity', N'Price', N'Total')
GO
INSERT INTO [dbo].[tblFakturaJazik] ([FakturaJazikOznaka], [FakturaJazik], [FakturaBroj], [FakturaDatum], [Kolicina], [Cena], [Total]) VALUES (N'DEU', N'Deutsch', N'Rechnung Nr.', N'Datum', N'Menge', N'Preis', N'Summe')
GO
INSERT INTO [dbo].[tblDomasnaFakturaJazik] ([FakturaJazikOznaka], [FakturaJazik], [FakturaBroj], [FakturaDatum], [Kolicina]) VALUES (N'МАК', N'Македонски', N'Фактура бр.', N'Датум', N'Количина')
GO
INSERT INTO [dbo].[tblDomasnaFakturaJazik] ([FakturaJazikOznaka], [FakturaJazik], [FakturaBroj], [FakturaDatum], [Kolicina]) VALUES (N'СРЋ', N'Српски', N'Рачун бр.', N'Датум', N'Количина')
GO
