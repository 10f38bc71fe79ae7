namespace Accounting
{
	/// <summary>
	/// Summary description for EscapeTarifaEventHandler.
	/// </summary>
	public delegate void EscapeTarifaEventHandler(object sender, EscapeTarifaEventArgs arg);
}
