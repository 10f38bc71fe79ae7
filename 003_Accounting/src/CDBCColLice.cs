/*
 * Loads rows of tblLice into an ArrayList of CLice objects and exposes the list through GetLica.
 * The rows are either all sorted by the Lice column, or filtered by a name prefix. Each load
 * method first replaces the list with a new empty one, then builds a command and reads every row.
 * For each row it copies seven columns into a fresh CLice and appends it. The parameterless
 * RefreshDBColl and FindPoIme use the m_conn connection inherited from CSQLConnection, while the
 * overload taking a connection string opens, closes and disposes its own connection. No error
 * reaches the caller: each is shown in a message box, and the list keeps whatever rows were read
 * before it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// Summary description for CDBCColLica.
	/// </summary>
	public class CDBCColLice : CSQLConnection, IDisposable
	{
		/// <summary>
		/// Holds the CLice objects from the latest load; it is null until a load method runs and is
		/// a list from then on.
		/// </summary>
		private ArrayList m_al;
		/// <summary>
		/// Goes up by one for each row that any load method adds.
		/// </summary>
		private int m_NoOfElements;

		public CDBCColLice()
		{
		}
		/// <summary>
		/// RefreshDBColl
		/// </summary>

		public void RefreshDBColl()
		{	
			//reset ArrayList
			m_al = new ArrayList();									
			// The list is replaced before the try, so after a failed query GetLica returns an
			// empty list rather than the earlier results.
			try
			{
				//inicijaliziranje SqlCommand i SqlConnection-------------------------
				SqlCommand sqlComm = new SqlCommand();					
				// Uses the inherited m_conn as it is and does not open it, so it must already be
				// open or ExecuteReader throws.
				sqlComm.Connection = m_conn;							
				sqlComm.CommandText = "SELECT * FROM tblLice ORDER BY Lice";						

				//glavniot del na metodot - kreiranjeto na listata---------------------
				//-------------------------------------------------------------------
				try
				{
					SqlDataReader SqlDR = sqlComm.ExecuteReader();
                    try
                    {
                        if (SqlDR.HasRows)
                        {	
                            while (SqlDR.Read())
                            {	
                                //pravenje na instanca na CLica
                                CLice clic = new CLice();
                                //property mapping

                                clic.Lice = SqlDR["Lice"].ToString().Trim();
                                clic.LiceIme = SqlDR["LiceIme"].ToString().Trim();
                                // Convert.ToInt32 throws on a NULL column (DBNull), which ends the
                                // loop; the catch below reports it and the rows already added stay
                                // in the list.
                                clic.Operator = Convert.ToInt32(SqlDR["Operator"]);
                                clic.SifraFiskalen = Convert.ToInt32(SqlDR["SifFisk"]);
                                clic.OperatorskoMesto = Convert.ToInt32(SqlDR["OperMesto"]);
                                clic.Aktivno = SqlDR["Aktivna"].ToString().Trim();
                                clic.Jazik = SqlDR["Jazik"].ToString().Trim();
                                m_al.Add(clic);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reading errors show only the message text; because the catch lets
                        // control continue, the reader is still closed below.
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!SqlDR.IsClosed)
                    {
                        SqlDR.Close();
                    }
				}
				catch (Exception ee)
				{
					// Failures of ExecuteReader itself, such as a closed connection or bad SQL,
					// are shown with the full exception text.
					MessageBox.Show(ee.ToString());
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Same load as RefreshDBColl(), but over a connection built from connString, opened here
		/// and closed and disposed before returning even when the query fails.
		/// </summary>
		public void RefreshDBColl(string connString)
		{	
			//reset ArrayList
			m_al = new ArrayList();									
			//inicijaliziranje SqlCommand i SqlConnection-------------------------
			SqlConnection conn = new SqlConnection(connString);
			SqlCommand cmd = conn.CreateCommand();
			cmd.Connection = conn;

			cmd.CommandText = "SELECT * FROM tblLice ORDER BY Lice";						
			try
			{
				// If Open throws, the catch shows the error and the state check below skips Close,
				// but the command and connection are still disposed.
				conn.Open();
				SqlDataReader SqlDR = cmd.ExecuteReader();
				try
				{
					if (SqlDR.HasRows)
					{	
						while (SqlDR.Read())
						{	
							//pravenje na instanca na CLica
							CLice clic = new CLice();
							clic.Lice = SqlDR["Lice"].ToString().Trim();
							clic.LiceIme = SqlDR["LiceIme"].ToString().Trim();
							clic.Operator = Convert.ToInt32(SqlDR["Operator"]);
							clic.SifraFiskalen = Convert.ToInt32(SqlDR["SifFisk"]);
							clic.OperatorskoMesto = Convert.ToInt32(SqlDR["OperMesto"]);
							clic.Aktivno = SqlDR["Aktivna"].ToString().Trim();
							clic.Jazik = SqlDR["Jazik"].ToString().Trim();
							m_al.Add(clic);
							m_NoOfElements++;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}
				if (!SqlDR.IsClosed)
				{
					SqlDR.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			if (conn.State == ConnectionState.Open)
			{
				conn.Close();
			}
			cmd.Dispose();
			conn.Dispose();
		}

		/// <summary>
		/// Loads only the people whose LiceIme starts with ime; there is no ORDER BY, so the rows
		/// come in whatever order the server returns.
		/// </summary>
		public void FindPoIme(string ime)
		{	
			//reset ArrayList
			m_al = new ArrayList();									
			try
			{
				//inicijaliziranje SqlCommand i SqlConnection-------------------------
				SqlCommand sqlComm = new SqlCommand();					
				sqlComm.Connection = m_conn;							
				sqlComm.CommandText = "SELECT * FROM tblLice WHERE LiceIme LIKE @ime";
				// The prefix is passed as a parameter with % appended, so ime "Ab" becomes "Ab%"
				// and matches "Abc". An empty ime matches every row whose LiceIme is not NULL, and
				// any % or _ inside ime still acts as a LIKE wildcard.
				sqlComm.Parameters.AddWithValue("@ime", ime + "%");

				//glavniot del na metodot - kreiranjeto na listata---------------------
				//-------------------------------------------------------------------
				try
				{
					SqlDataReader SqlDR = sqlComm.ExecuteReader();
                    try
                    {
                        if (SqlDR.HasRows)
                        {	
                            while (SqlDR.Read())
                            {	

                                //pravenje na instanca na CLica
                                CLice clic = new CLice();
                                //property mapping
                                clic.Lice = SqlDR["Lice"].ToString().Trim();
                                clic.LiceIme = SqlDR["LiceIme"].ToString().Trim();
                                clic.Operator = Convert.ToInt32(SqlDR["Operator"]);
                                clic.SifraFiskalen = Convert.ToInt32(SqlDR["SifFisk"]);
                                clic.OperatorskoMesto = Convert.ToInt32(SqlDR["OperMesto"]);
                                clic.Aktivno = SqlDR["Aktivna"].ToString().Trim();
                                clic.Jazik = SqlDR["Jazik"].ToString().Trim();
                                m_al.Add(clic);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!SqlDR.IsClosed)
                    {
                        SqlDR.Close();
                    }
				}
				catch (Exception ee)
				{
					//messagebox za da se informirame dali nema greska
					MessageBox.Show(ee.ToString());
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

		}
		/// <summary>
		/// Returns the list itself rather than a copy, so a caller's changes to it are seen here;
		/// its items are CLice objects.
		/// </summary>
		public ArrayList GetLica
		{
			get { return m_al; }
		}
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
