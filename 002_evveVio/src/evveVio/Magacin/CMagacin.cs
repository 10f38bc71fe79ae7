namespace evveVio.Magacin
{
	/// <summary>
	/// One warehouse, one row of tblMagacin, as CVratiMagacin fills it; a new one is blank.
	/// </summary>
	public class CMagacin
	{
		public int MagacinID { get; set; }
		public string MagacinSifra { get; set; } = string.Empty;
		public string MagacinIme { get; set; } = string.Empty;
		public string MagacinAdresa { get; set; } = string.Empty;
		public string MagacinGrad { get; set; } = string.Empty;
		public string MagacinTelefon { get; set; } = string.Empty;
		public string MagacinFax { get; set; } = string.Empty;
	}
}
