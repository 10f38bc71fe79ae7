/*
 * Reads every row of tblPogledNaSoba, ordered by Pogled, into a fresh ArrayList of CPogledi with
 * trimmed key and description, which GetPogledi then exposes. One overload runs on the shared
 * connection inherited from CSQLConnection and does not open it. The other opens, closes and
 * disposes its own connection built from the given string. Errors are shown in a message box and
 * swallowed, so after a failure the list holds only the rows read before it, possibly none.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;


namespace evmeTor
{
	/// <summary>
	/// Kolekcija od baza cachirana i otvorena
	/// </summary>
	#region class CDBColllPogledi
	internal class CDBColllPogledi : CSQLConnection, IDisposable
	{
		#region  variable
		ArrayList m_al;
		/// <summary>
		/// Counts the rows added. Neither refresh resets it, so it keeps growing across refreshes.
		/// </summary>
		int m_NoOfElements;
		#endregion

		#region constructor
		public CDBColllPogledi():base()
		{			
		}
		#endregion

		#region metodi
		public void RefreshDBColl()
		{		
			// A new list per refresh, so a list handed out by an earlier GetPogledi is not changed
			// by later refreshes.
			m_al = new ArrayList();

			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = CSQLConnection.m_conn;
				cmd.CommandText = "SELECT * FROM tblPogledNaSoba ORDER BY Pogled";

				// Read data from DB
				try
				{
					SqlDataReader reader = cmd.ExecuteReader();
					try
					{
						if (reader.HasRows == true)
						{
							while (reader.Read())
							{
								CPogledi pogled = new CPogledi();
								pogled.Pogled = reader["Pogled"].ToString().Trim();
								pogled.PogledOpis = reader["PogledOpis"].ToString().Trim();
								m_al.Add(pogled);
								// Brojac 
								m_NoOfElements = m_NoOfElements + 1;
							}
						}
					}
					catch( Exception e ) 
					{
						System.Windows.Forms.MessageBox.Show( e.ToString() ); 
					}
					// Reached even when reading fails, because the inner catch swallows the error,
					// so the reader is closed whenever it was opened.
					if ( reader.IsClosed == false)
					{
						reader.Close();
					}
				}
				catch( Exception e ) 
				{
					System.Windows.Forms.MessageBox.Show( e.ToString() ); 
				}
			}
			catch( Exception e ) 
			{
				System.Windows.Forms.MessageBox.Show( e.ToString() ); 
			}
		}

		#region Property

		public ArrayList GetPogledi
		{
			get
			{
				return m_al;
			}
		}

		#endregion
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}
		#endregion

		public void RefreshDBColl(string connString)
		{		
			m_al = new ArrayList();
			SqlConnection conn = new SqlConnection(connString);
			SqlCommand cmd = conn.CreateCommand();
			cmd.Connection = conn;
			cmd.CommandText = "SELECT * FROM tblPogledNaSoba ORDER BY Pogled";

			// Read data from DB
			try
			{
				conn.Open();
				SqlDataReader reader = cmd.ExecuteReader();

				try
				{
					if (reader.HasRows == true)
					{
						while (reader.Read())
						{
							CPogledi Pogled = new CPogledi();
							Pogled.Pogled = reader["Pogled"].ToString().Trim();
							Pogled.PogledOpis = reader["PogledOpis"].ToString().Trim();
							m_al.Add(Pogled);
							// Brojac 
							m_NoOfElements = m_NoOfElements + 1;
						}
					}
				}
				catch( Exception e ) 
				{
					System.Windows.Forms.MessageBox.Show( e.Message.ToString() ); 
				}
				if ( reader.IsClosed == false)
				{
					reader.Close();
				}
			}
			catch( Exception e ) 
			{
				System.Windows.Forms.MessageBox.Show( e.ToString() ); 
			}
			
			// Runs whether or not opening or reading failed, since every exception above is
			// caught, so the connection made here is released.
			if( conn.State == ConnectionState.Open)
			{
				conn.Close();
			}
			cmd.Dispose();
			conn.Dispose();
		}	
	}
	#endregion
}
