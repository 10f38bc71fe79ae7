namespace Accounting
{
	/// <summary>
	/// Summary description for SelectFromAllTarifiEventHandler.
	/// </summary>
	public delegate void SelectFromAllTarifiEventHandler(object sender, SelectFromAllTarifiEventArgs arg);
}
