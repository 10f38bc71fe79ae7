namespace Accounting
{
	/// <summary>
	/// Summary description for EscapeFromTarifiEventHandler.
	/// </summary>
	public delegate void EscapeFromTarifiEventHandler(object sender, EscapeFromTarifiEventArgs arg);
}
