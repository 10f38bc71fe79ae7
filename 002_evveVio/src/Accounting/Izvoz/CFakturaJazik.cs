/*
 * Holds the texts of one export invoice language as string properties that each start as an empty
 * string, so a getter returns an empty string rather than null until something sets it. The class
 * has no methods, no base type and no checks, so any text is kept as given, an empty one included.
 */
namespace Accounting.Izvoz
{
	/// <summary>
	/// The wording of an export invoice in one language, one row of tblFakturaJazik; a new one is blank.
	/// </summary>
	public class CFakturaJazik
	{
		public string JazikOznaka { get; set; } = string.Empty;
		public string FakturaJazik { get; set; } = string.Empty;
		public string Telefon { get; set; } = string.Empty;
		public string Telefax { get; set; } = string.Empty;
		public string FakturaBroj { get; set; } = string.Empty;
		public string Datum { get; set; } = string.Empty;
		public string RedenBroj { get; set; } = string.Empty;
		public string ProizvodOpis { get; set; } = string.Empty;
		public string EdinecanMerka { get; set; } = string.Empty;
		public string Kolicina { get; set; } = string.Empty;
		public string Cena { get; set; } = string.Empty;
		public string ProizvodRabat { get; set; } = string.Empty;
		public string ProizvodTotal { get; set; } = string.Empty;
		public string Total { get; set; } = string.Empty;
		public string ZiroSmetka { get; set; } = string.Empty;
		public string Banka { get; set; } = string.Empty;
		public string IBAN { get; set; } = string.Empty;
		public string SWIFT { get; set; } = string.Empty;
		public string Fakturant { get; set; } = string.Empty;
		public string Direktor { get; set; } = string.Empty;
		public string RabatDokument { get; set; } = string.Empty;
		public string VkupenBrutoRabat { get; set; } = string.Empty;
		public string Paleti { get; set; } = string.Empty;
		public string Paketi { get; set; } = string.Empty;
		public string BrutoKG { get; set; } = string.Empty;
		public string NetoKG { get; set; } = string.Empty;
		public string FreeVAT { get; set; } = string.Empty;
		/// <summary>
		/// The decimal and group symbols are strings like the rest, not characters, so they can be
		/// empty, as a new object has them, or longer than one character.
		/// </summary>
		public string DecimalSimbol { get; set; } = string.Empty;
		public string GroupSimbol { get; set; } = string.Empty;
	}
}
