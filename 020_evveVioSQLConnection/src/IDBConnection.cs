using System.Data;

namespace evveVio.SQLConnection
{
	/// <summary>
	/// Summary description for IDBConnection.
	/// </summary>
	public interface IDBConnection
	{
		/// <summary>
		/// Each member returns the connection state after the call.
		/// </summary>
		ConnectionState Open();
		ConnectionState Close();
		ConnectionState Status { get; }
	}
}
