using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Pixel.Controls
{
	/// <summary>
	/// Finds the SQL servers that answer on this machine: the default port 1433 and the port of
	/// the SQL Server stand-in (env SQLSTANDIN_PORT, default 14330). Null when none answers.
	/// </summary>
	public class SqlLocator
	{
		public static string[] GetServers()
		{
			int port;
			if (!int.TryParse(Environment.GetEnvironmentVariable("SQLSTANDIN_PORT"), out port))
				port = 14330;
			List<string> servers = new List<string>();
			foreach (int p in port == 1433 ? new int[] { 1433 } : new int[] { 1433, port })
			{
				using (TcpClient client = new TcpClient())
				{
					try
					{
						if (client.ConnectAsync("127.0.0.1", p).Wait(1000) && client.Connected)
							servers.Add(p == 1433 ? "127.0.0.1" : "127.0.0.1," + p);
					}
					catch (Exception)
					{
					}
				}
			}
			return servers.Count == 0 ? null : servers.ToArray();
		}
	}
}
