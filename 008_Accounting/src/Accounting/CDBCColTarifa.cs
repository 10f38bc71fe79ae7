/*
 * Loads every row of tblTarifa, ordered by the Tarifa column, into an ArrayList of CTarifa objects
 * that GetTarifi returns. RefreshDBColl reads over the connection shared through CSQLConnection,
 * which must already be open, while RefresDBColl opens, closes and disposes its own connection
 * built from the given string. Both start a new list before reading, and errors are shown in a
 * message box instead of being thrown, so after a failure the list holds only the rows read before
 * it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;

using evveVio.SQLConnection;
using evveVio.Base;



namespace Accounting
{
	public class CDBCColTarifa : CSQLConnection, IDisposable
	{
		private ArrayList m_al;
		private int m_NoOfElements;

		public CDBCColTarifa()
		{
		}

		public void RefreshDBColl() 
		{
			// A new list for each call, so a refresh never appends to older results; an empty
			// table leaves an empty list, not null.
			m_al = new ArrayList();

			try
			{
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
				cmd.Connection = CSQLConnection.m_conn;
				cmd.CommandText = "SELECT * FROM tblTarifa ORDER BY Tarifa";		
				try
				{ 
					SqlDataReader rdr = cmd.ExecuteReader();
					try
					{
						if(rdr.HasRows)
						{
							while(rdr.Read())
							{
                                CTarifa xy = new CTarifa();
								xy.Tarifa = rdr["Tarifa"].ToString().Trim();
								xy.TarifaIme = rdr["TarifaIme"].ToString().Trim();
								// Convert.ToSingle throws on a NULL Procent; the catch below then
								// stops the read, keeping the rows already added.
								xy.Procent = (float) Convert.ToSingle(rdr["Procent"]);
								xy.Aktivna = rdr["Aktivna"].ToString().Trim();
								m_al.Add(xy);	
								m_NoOfElements++;
							}
						}
					}
					catch(Exception e)
					{
						MessageBox.Show(e.Message.ToString());
					}
					// Closing the reader lets later commands run on the shared connection.
					if(rdr.IsClosed == false)
					{
						rdr.Close();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}
		/// <summary>
		/// Same query and mapping as RefreshDBColl, but over a private connection opened from
		/// connString.
		/// </summary>
		public void RefresDBColl(string connString)
		{
			m_al = new ArrayList();

			SqlConnection conn = new SqlConnection(connString);
			SqlCommand comm = conn.CreateCommand();
			comm.Connection = conn;
			comm.CommandText = "SELECT * FROM tblTarifa ORDER BY Tarifa";		
			try
			{ 
				conn.Open();
				SqlDataReader rdr = comm.ExecuteReader();
				try
				{
					if(rdr.HasRows)
					{
						while(rdr.Read())
						{
							CTarifa xy = new CTarifa();
							xy.Tarifa = rdr["Tarifa"].ToString().Trim();
							xy.TarifaIme = rdr["TarifaIme"].ToString().Trim();
							xy.Procent = (float) Convert.ToSingle(rdr["Procent"]);
							xy.Aktivna = rdr["Aktivna"].ToString().Trim();
							m_al.Add(xy);
							
							m_NoOfElements ++;
						}
					}
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message.ToString());
				}
				if(rdr.IsClosed == false)
				{
					rdr.Close();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			// The connection is closed only if Open succeeded, then the command and connection are
			// disposed whatever happened.
			if(conn.State == System.Data.ConnectionState.Open)
			{
                conn.Close();
			}
			comm.Dispose();
			conn.Dispose();
		}

		/// <summary>
		/// Null until one of the refresh methods has run.
		/// </summary>
		public System.Collections.ArrayList GetTarifi
		{
			get{return m_al; }
		}
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
