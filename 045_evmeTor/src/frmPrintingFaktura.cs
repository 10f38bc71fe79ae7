namespace evmeTor
{
	/// <summary>
	/// The printing window of an invoice: the same window as the report's.
	/// </summary>
	public class frmPrintingFaktura : frmPrintingFakturaReport
	{
	}
}
