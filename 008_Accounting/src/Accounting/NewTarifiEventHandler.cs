namespace Accounting
{
	/// <summary>
	/// Summary description for NewTarifiEventHandler.
	/// </summary>
	public delegate void NewTarifiEventHandler(object sender, NewTarifiEventArgs arg);
}
