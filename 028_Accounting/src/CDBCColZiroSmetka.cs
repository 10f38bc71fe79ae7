/*
 * Loads every row of tblZiroSmetka, ordered by ZiroSmetkaID, into a new ArrayList of CZiroSmetka
 * objects, which CColZiroSmetka then takes through GetZiroSmetki. One overload reads through the
 * connection held by the base class. The other opens, closes and disposes its own connection built
 * from a given connection string. Errors are shown in a message box and swallowed, so the list
 * keeps whatever rows were read before the failure and may be empty.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;

using evveVio;


namespace Accounting
{
	public class CDBCColZiroSmetka : evveVio.SQLConnection.CSQLConnection,IDisposable
	{

		ArrayList m_al;
		int       m_NoOfElements;
		
		#region Constructor
		public  CDBCColZiroSmetka() 
			: 
			base()
		{
		}
		#endregion

		#region Members
		public void RefreshDBColl() 
		{
			// Each refresh builds a new list, so a list already handed out through GetZiroSmetki
			// is not changed by later refreshes.
			m_al = new ArrayList();
			//create the command object
			try 
			{
				SqlCommand cmd = new SqlCommand();
				// ExecuteReader needs m_conn to be open already, because this overload never opens
				// it.
				cmd.Connection = m_conn;
				cmd.CommandText = "SELECT * FROM tblZiroSmetka ORDER BY ZiroSmetkaID";
                               
				//ejecut reader
				try
				{
					SqlDataReader reader = cmd.ExecuteReader();
				
				//recorro el recordset creando un objecto CZiroSmetka pr cara elemento
				//lo adiciono al Arraylist

					try 
					{
						if (reader.HasRows) 
						{
							while (reader.Read()) 
							{
							
								CZiroSmetka objZiroSmetka = new CZiroSmetka();
								objZiroSmetka.ZiroSmetkaID        = reader["ZiroSmetkaID"].ToString().Trim();
								// ZiroSmetka is kept untrimmed, unlike the other text columns.
								objZiroSmetka.ZiroSmetka          = reader["ZiroSmetka"].ToString();
								objZiroSmetka.DeponentnaBanka     = reader["DeponentnaBanka"].ToString().Trim();
                            	objZiroSmetka.IBAN          = reader["IBAN"].ToString().Trim();
								objZiroSmetka.SWIFT			  = reader["SWIFT"].ToString().Trim();
                                // A NULL TipSmetka reads back as an empty string and defaults to
                                // true. Any other value goes through Convert.ToBoolean, which
                                // throws on values it cannot convert and ends the read in the
                                // catch below.
                                if (reader["TipSmetka"].ToString() != "")
                                {
                                    objZiroSmetka.TipSmetka   = Convert.ToBoolean(reader["TipSmetka"]);
                                }
                                else
                                {
                                    objZiroSmetka.TipSmetka   = true;
                                }
							
							
							
								objZiroSmetka.Aktivna = reader["Aktivna"].ToString().Trim();
							
							
								m_al.Add(objZiroSmetka);
							
								m_NoOfElements++;
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.ToString());
					}
				
				
					// Reached after a read error too, so the reader is closed before the
					// connection is used again.
					if (! reader.IsClosed) 
					{
						reader.Close();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.ToString()); 
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString()); 
			}
		}
		public void RefreshDBColl(string connString)
		{
			m_al = new ArrayList();
			SqlConnection conn = new SqlConnection(connString);
			SqlCommand cmd = conn.CreateCommand();
			cmd.Connection = conn;
			cmd.CommandText = "SELECT * FROM tblZiroSmetka ORDER BY ZiroSmetkaID"; 
			

			//ejecut reader
			try
			{
				conn.Open();
				SqlDataReader reader = cmd.ExecuteReader();


				//recorro el recordset creando un objecto CZiroSmetka pr cara elemento
				//lo adiciono al Arraylist

				try 
				{
					if (reader.HasRows) 
					{
						while (reader.Read()) 
						{

							CZiroSmetka objZiroSmetka = new CZiroSmetka();
							objZiroSmetka.ZiroSmetkaID        = reader["ZiroSmetkaID"].ToString().Trim();
							objZiroSmetka.ZiroSmetka          = reader["ZiroSmetka"].ToString();
							objZiroSmetka.DeponentnaBanka     = reader["DeponentnaBanka"].ToString().Trim();
							objZiroSmetka.IBAN          = reader["IBAN"].ToString().Trim();
							objZiroSmetka.SWIFT			  = reader["SWIFT"].ToString().Trim();
							// Uses the same NULL-to-true rule as the other overload.
							if (reader["TipSmetka"].ToString() != "")
							{
								objZiroSmetka.TipSmetka   = Convert.ToBoolean(reader["TipSmetka"]);
							}
							else
							{
								objZiroSmetka.TipSmetka   = true;
							}



							objZiroSmetka.Aktivna = reader["Aktivna"].ToString().Trim();


							m_al.Add(objZiroSmetka);

							m_NoOfElements++;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}


				if (! reader.IsClosed) 
				{
					reader.Close();
				}


			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			
			// Runs whether or not the read failed, so the connection opened here is always closed
			// and disposed.
			if (conn.State == ConnectionState.Open)
			{
				conn.Close();
			}
			cmd.Dispose();
			conn.Dispose();

		}
		
		//--------------------Properties----------------------------------
		//devuelve el arraylist al objeto CColZiroSmetkas.
		public ArrayList GetZiroSmetki 
		{
			get 
			{
				return m_al;
			}
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
