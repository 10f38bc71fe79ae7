using System;
using System.Data.SqlClient;
using System.Diagnostics;

namespace oXRestore
{
	/// <summary>
	/// Started by de-archiving as the program exits, with "$database$backup folder$authentisation$user$password$server$program":
	/// restores the database from "backup folder + database + _BACKUP.bak" (the file archiving wrote), then starts the program again.
	/// </summary>
	public static class Program
	{
		static void Main(string[] args)
		{
			string[] a = String.Join(" ", args).Split('$');
			try
			{
				Restore(a[1], a[2], a[3], a[4], a[5], a[6]);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
			}
			Process.Start(a[7]);
		}

		public static void Restore(string database, string backUpPath, string authentisation, string userID, string password, string server)
		{
			string connString = authentisation == "WIN"
				? String.Format("data source={0};integrated security=SSPI;initial catalog=master", server)
				: String.Format("data source={0};initial catalog=master;Persist Security Info=True;User ID={1};Password={2}", server, userID, password);
			using (SqlConnection conn = new SqlConnection(connString))
			{
				conn.Open();
				SqlCommand cmd = new SqlCommand("RESTORE DATABASE [" + database.Replace("]", "]]") + "] FROM DISK = @Path WITH REPLACE", conn);
				cmd.Parameters.AddWithValue("@Path", backUpPath + database + "_BACKUP.bak");
				cmd.CommandTimeout = 3 * 60;
				cmd.ExecuteNonQuery();
			}
		}
	}
}
