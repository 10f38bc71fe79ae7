/*
 * Loads every row of tblEdmerka, ordered by its Edmerka column, into a fresh ArrayList of CEdmerka
 * objects and hands that list out through GetEdmerki. One RefreshDBColl overload queries over the
 * inherited m_conn connection, and the other opens and closes its own connection from a connection
 * string. Errors are caught and shown in a message box rather than thrown, so a failed load leaves
 * only the rows read before the failure, possibly none.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;

namespace Accounting
{
	///
	///<summary>
	///Collection DB class
	///</summary>
	public class CDBCColEdmerka :  evveVio.SQLConnection.CSQLConnection, IDisposable
	{
	
		/// <summary>
		/// Replaced by a new list at the start of each refresh; GetEdmerki returns this list object
		/// itself, so a caller holding the previous list keeps the old contents.
		/// </summary>
		private ArrayList m_al= null;
		private int m_NoOfElements = 0;
		
		public CDBCColEdmerka()
		{
		}
		
		///<summary>
		///<para>Refresh the ArayList with the contents of the database</para>
		///</summary>
		public void RefreshDBColl()
		{
			m_al = new ArrayList();
			try
			{
				SqlCommand cmCollEdmerka = new SqlCommand();
				cmCollEdmerka.Connection = m_conn;
				cmCollEdmerka.CommandText = "SELECT * FROM tblEdmerka ORDER BY Edmerka";
			
				try
				{
					SqlDataReader drCollEdmerka = cmCollEdmerka.ExecuteReader();
					try
					{
						if(drCollEdmerka.HasRows)
						{
							while(drCollEdmerka.Read())
							{
								CEdmerka cedmerka = new CEdmerka();
								// Each column value goes through ToString and Trim, so a DBNull
								// becomes an empty string and padding on fixed-width values is
								// removed.
								cedmerka.Edmerka = drCollEdmerka["Edmerka"].ToString().Trim();
								cedmerka.EdmerkaIme = drCollEdmerka["EdmerkaIme"].ToString().Trim();
								cedmerka.EdMerkaAktivna = drCollEdmerka["Aktivna"].ToString().Trim();
								m_al.Add(cedmerka);
								m_NoOfElements++;
							}
						} //if
					}
					catch(Exception exCollEdmerka)
					{
						MessageBox.Show(exCollEdmerka.ToString());
					}

					// Closing the reader frees the connection for another command; read errors
					// were already handled by the inner catch, so this still runs after one.
					if(!drCollEdmerka.IsClosed)
						drCollEdmerka.Close();
				}
				catch(Exception exCmbCollEdmerka)
				{
					MessageBox.Show(exCmbCollEdmerka.ToString());
				}
			}//try
			catch(Exception exCmd)
			{
				MessageBox.Show(exCmd.ToString());
			}
		} //RefreshDBColl

		///<summary>
		///<para>Refresh the ArayList with the contents of the database by using connection string.</para>
		///</summary>
		public void RefreshDBColl(string connString)
		{
			m_al = new ArrayList();
			// This overload does not use m_conn; the close and dispose calls below come after both
			// catches, so they run even when Open or the query fails.
			SqlConnection con = new SqlConnection(connString);
			SqlCommand cmCollEdmerka = con.CreateCommand();
			cmCollEdmerka.Connection = con;
            cmCollEdmerka.CommandText = "SELECT * FROM tblEdmerka ORDER BY Edmerka";
			
			try
			{
				con.Open();
				SqlDataReader drCollEdmerka = cmCollEdmerka.ExecuteReader();
				try
				{
					if(drCollEdmerka.HasRows)
					{
						while(drCollEdmerka.Read())
						{
							CEdmerka cedmerka = new CEdmerka();
							cedmerka.Edmerka = drCollEdmerka["Edmerka"].ToString().Trim();
							cedmerka.EdmerkaIme = drCollEdmerka["EdmerkaIme"].ToString().Trim();
                            cedmerka.EdMerkaAktivna = drCollEdmerka["Aktivna"].ToString().Trim();
							m_al.Add(cedmerka);
							m_NoOfElements++;
						}
					} //if
				}//try
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}

				if(!drCollEdmerka.IsClosed)
					drCollEdmerka.Close();
			}//try
			catch(Exception exCmbCollEdmerka)
			{
				MessageBox.Show(exCmbCollEdmerka.ToString());
			}

			if(con.State == ConnectionState.Open)
				con.Close();
			cmCollEdmerka.Dispose();
			con.Dispose();

		} //RefreshDBColl

		///
		///<summary>
		///<para>Property</para>
		///<returns>Returns Arraylist</returns>
		///</summary>
		///
		public ArrayList GetEdmerki
		{
			get {return m_al;}
		}

		public void Dispose()
		{
		}
	}//End class CDBCColEdmerka
}//End namespace
