namespace Accounting
{
	/// <summary>
	/// Summary description for MoveInAllTarifiEventHandler.
	/// </summary>
	public delegate void MoveInAllTarifiEventHandler(object sender, MoveInAllTarifiEventArgs arg);
}
