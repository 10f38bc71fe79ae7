namespace evmeTor
{
	/// <summary>
	/// The printing window of a reservation confirmation: the same window as the invoice report's.
	/// </summary>
	public class frmPrintingRezervacija : frmPrintingFakturaReport
	{
	}
}
