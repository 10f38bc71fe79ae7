/*
 * Holds the texts of one domestic invoice language as string properties that each start as an
 * empty string, so no getter returns null until something sets it. Several names match those of
 * CFakturaJazik in Accounting.Izvoz, but the two classes share no base type. One cannot stand in
 * for the other, and a value copied between them goes property by property.
 */
namespace evveVio.ObjectDomasnaJazik
{
	/// <summary>
	/// The wording of a domestic invoice in one language, one row of tblDomasnaFakturaJazik; a new one is blank.
	/// </summary>
	public class CDFakturaJazik
	{
		/// <summary>
		/// JazikOznaka is not checked here for form or for being unique.
		/// </summary>
		public string JazikOznaka { get; set; } = string.Empty;
		public string FakturaJazik { get; set; } = string.Empty;
		public string FakturaBroj { get; set; } = string.Empty;
		public string Datum { get; set; } = string.Empty;
		public string DatumDDO { get; set; } = string.Empty;
		public string Telefon { get; set; } = string.Empty;
		public string Telefax { get; set; } = string.Empty;
		public string DanocenBroj { get; set; } = string.Empty;
		public string ZiroSmetka { get; set; } = string.Empty;
		public string RedenBroj { get; set; } = string.Empty;
		public string ProizvodOpis { get; set; } = string.Empty;
		public string EdinecanMerka { get; set; } = string.Empty;
		public string Kolicina { get; set; } = string.Empty;
		/// <summary>
		/// CenaSoDDV and CenaBezDDV are separate texts; nothing in this class ties one to the
		/// other.
		/// </summary>
		public string CenaSoDDV { get; set; } = string.Empty;
		public string CenaBezDDV { get; set; } = string.Empty;
		public string Tarifa { get; set; } = string.Empty;
		public string PresmetanDDV { get; set; } = string.Empty;
		public string ProizvodRabat { get; set; } = string.Empty;
		public string ProizvodTotal { get; set; } = string.Empty;
		public string NetoIznos { get; set; } = string.Empty;
		public string Transport { get; set; } = string.Empty;
		public string TransportDDV { get; set; } = string.Empty;
		public string ManTrosoci { get; set; } = string.Empty;
		public string ManTrosociDDV { get; set; } = string.Empty;
		public string PresmetanDDVTotal { get; set; } = string.Empty;
		public string Total { get; set; } = string.Empty;
		public string RabatDokument { get; set; } = string.Empty;
		public string VkupenBrutoRabat { get; set; } = string.Empty;
		public string Ispratnica { get; set; } = string.Empty;
		public string NacinPlacanje { get; set; } = string.Empty;
		public string RokPlacanje { get; set; } = string.Empty;
		/// <summary>
		/// Vednas, PoDena and PoDogovor are three separate texts with no link between them in this
		/// class.
		/// </summary>
		public string Vednas { get; set; } = string.Empty;
		public string PoDena { get; set; } = string.Empty;
		public string PoDogovor { get; set; } = string.Empty;
		public string NenavremenoPl { get; set; } = string.Empty;
		public string SporSud { get; set; } = string.Empty;
		public string Komentar { get; set; } = string.Empty;
		public string Fakturant { get; set; } = string.Empty;
		public string Primil { get; set; } = string.Empty;
		public string Direktor { get; set; } = string.Empty;
		public string SoBukvi { get; set; } = string.Empty;
		/// <summary>
		/// As in CFakturaJazik, the symbols are strings, so an empty one, the default, is allowed.
		/// </summary>
		public string DecimalSimbol { get; set; } = string.Empty;
		public string GroupSimbol { get; set; } = string.Empty;
	}
}
