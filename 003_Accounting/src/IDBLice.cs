namespace Accounting
{
	/// <summary>
	/// Summary description for IDBLice.
	/// </summary>
	public interface IDBLice
	{
		/// <summary>
		/// Persists one person and reports success as a bool.
		/// </summary>
		bool SaveLice(ILice Lice);
	}
}
