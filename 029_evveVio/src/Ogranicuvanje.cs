namespace evveVio.Base
{
	/// <summary>
	/// What a configuration value may hold (tblDefaultKonfiguracija.Ogranicuvanje), as the settings
	/// editor checks it.
	/// </summary>
	public enum Ogranicuvanje
	{
		Normalen = 0,
		KirilicaKrstosuvan = 1,
		KirilicaKrstosuvanDN = 2,
		CelenBroj = 3,
		Valuta = 4,
		Rod = 5
	}
}
