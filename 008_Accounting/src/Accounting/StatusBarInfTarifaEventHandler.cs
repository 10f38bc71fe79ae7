namespace Accounting
{
	/// <summary>
	/// Summary description for StatusBarInfTarifaEventHandler.
	/// </summary>
	public delegate void StatusBarInfTarifaEventHandler(object sender, StatusBarInfTarifaEventArgs arg);
}
