/*
 * Reads every row of tblPlacanje, ordered by Placanje, into a new list of CPlacanje objects that
 * GetPlacanja exposes. One overload runs on the inherited m_conn and does not open or close it.
 * The other builds its own connection from the given string, then closes and disposes it. Errors
 * are shown in a message box and not thrown, so after either call GetPlacanja returns a list,
 * possibly partial or empty.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using evveVio.SQLConnection;
namespace Accounting
{
	public class CDBCColPlacanje : CSQLConnection, IDisposable
	{
		private ArrayList m_al;
		private int m_NoOfElements;

		public CDBCColPlacanje()
		{
		}

		public void RefreshDBColl()
		{
			// The list is replaced before the query, so a failed read leaves only the rows read so
			// far and not the previous load.
			this.m_al = new ArrayList();
						try
						{
							SqlCommand cmdSIF = new SqlCommand();
						
							cmdSIF.Connection = m_conn;
							cmdSIF.CommandText= "SELECT * FROM tblPlacanje ORDER BY Placanje" ;
						
							try
							{
							
								SqlDataReader rdrSIF = cmdSIF.ExecuteReader();
						

								try
								{
									if (rdrSIF.HasRows)
									{
										while(rdrSIF.Read())
										{
											CPlacanje PlacanjecObj = new CPlacanje();
						
											// Each column goes through ToString and Trim, so a
											// database NULL becomes an empty string; the Aktivno
											// column fills the Aktivna property.
											PlacanjecObj.Placanje		= rdrSIF["Placanje"].ToString().Trim();
											PlacanjecObj.PlacanjeIme	= rdrSIF["PlacanjeIme"].ToString().Trim();
											PlacanjecObj.Aktivna		= rdrSIF["Aktivno"].ToString().Trim();

											this.m_al.Add(PlacanjecObj);
											m_NoOfElements += 1;
										}
									}
								}
								catch(Exception exc)
								{
									MessageBox.Show(exc.ToString());
								}

								if (! rdrSIF.IsClosed)
									rdrSIF.Close();

							}
							catch(Exception exc)
							{
								MessageBox.Show(exc.ToString());
							}
			
						}
						catch(Exception exc)
						{
							MessageBox.Show(exc.ToString());
						}
					}

		public void RefreshDBColl(string connString)
		{
			this.m_al = new ArrayList();
			SqlConnection conSIF = new SqlConnection(connString);
			SqlCommand cmdSIF = conSIF.CreateCommand();
			cmdSIF.Connection = conSIF;
			cmdSIF.CommandText= "SELECT * FROM tblPlacanje ORDER BY Placanje" ;
						
			try
			{
				conSIF.Open();
				SqlDataReader rdrSIF = cmdSIF.ExecuteReader();
						

				try
				{
					if (rdrSIF.HasRows)
					{
						while(rdrSIF.Read())
						{
							CPlacanje PlacanjecObj = new CPlacanje();
						
							PlacanjecObj.Placanje		= rdrSIF["Placanje"].ToString().Trim();
							PlacanjecObj.PlacanjeIme	= rdrSIF["PlacanjeIme"].ToString().Trim();
							PlacanjecObj.Aktivna		= rdrSIF["Aktivno"].ToString().Trim();

							this.m_al.Add(PlacanjecObj);
							m_NoOfElements += 1;
						}
					}
				}

				catch(Exception exc)
				{
					MessageBox.Show(exc.Message.ToString());
				}

				if (! rdrSIF.IsClosed)
					rdrSIF.Close();

			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.ToString());
			}
			// The connection is closed only if Open succeeded; the command and connection are
			// disposed on every path, because all exceptions are caught above.
			if(conSIF.State == ConnectionState.Open)
				conSIF.Close();
			cmdSIF.Dispose();
			conSIF.Dispose();
		}
		public ArrayList GetPlacanja { get { return this.m_al;}}

		public void Dispose()
		{
		}
	}
}
