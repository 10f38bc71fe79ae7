/*
 * Loads every row of tblSobi, ordered by room number, into an ArrayList of CSobi objects that
 * GetSobi exposes. One overload reads through the inherited m_conn. The other opens, closes and
 * disposes its own connection built from a given connection string. Both replace the list before
 * querying, so after a failure GetSobi returns an empty or partly filled list. Every error is
 * shown in a message box rather than thrown.
 */
#region Using directives

using System;
using System.Collections;
using System.Data;
using evveVio.SQLConnection;
using System.Windows.Forms;
#endregion

namespace evmeTor {

	public class CDBCCollSobi : CSQLConnection , IDisposable {
		private ArrayList m_al;
		/// <summary>
		/// Incremented once for each room added by either refresh.
		/// </summary>
		private int m_NoOfElements;
		
		public CDBCCollSobi(){}

		/// <summary>
		/// Needs the inherited m_conn to be open already. ExecuteReader throws on a closed
		/// connection, and that error only reaches a message box.
		/// </summary>
		public void RefreshDBColl(){
			m_al = new ArrayList();
			try{
				System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand();
				comm.Connection = m_conn;
				comm.CommandText = "SELECT * FROM tblSobi ORDER BY BrojSoba";
				try{
					System.Data.SqlClient.SqlDataReader dtr = comm.ExecuteReader();
					try{
						if(dtr.HasRows){
							while(dtr.Read()){
								CSobi soba = new CSobi();
								// Convert throws on a DBNull column, which ends the loop; rows
								// read before it stay in the list.
								soba.BrojSoba = Convert.ToInt32(dtr["BrojSoba"]);
								soba.Kategory = dtr["Kategorija"].ToString().Trim();
								soba.Pogled = dtr["Pogled"].ToString().Trim();
								soba.Opis = dtr["Opis"].ToString().Trim();
								soba.Sprat = Convert.ToInt32(dtr["Sprat"]);
								soba.SingleBed = Convert.ToInt32(dtr["SingleBed"]);
								soba.DoubleBed= Convert.ToInt32(dtr["DoubleBed"]);
								soba.TV =Convert.ToBoolean(dtr["TV"]);
								soba.MiniBar = Convert.ToBoolean(dtr["MiniBar"]);
								m_al.Add(soba);
								m_NoOfElements++;
							}
						}
						
					}
					catch(Exception err){
						MessageBox.Show(err.ToString());
					}
					// Closing the reader frees the connection for the next command that uses it.
					if(!dtr.IsClosed){
						dtr.Close();
					}
				}
				catch(Exception errx){
					MessageBox.Show(errx.ToString());
				}
			}
			catch(Exception err){
				MessageBox.Show(err.ToString());
			}
		}
		
		public void RefreshDBColl(string connString) {
			m_al = new ArrayList();
			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connString);
			System.Data.SqlClient.SqlCommand comm = conn.CreateCommand();
			comm.Connection = conn;
			comm.CommandText = "SELECT * FROM tblSobi ORDER BY BrojSoba";

			try {
				conn.Open();
				System.Data.SqlClient.SqlDataReader dtr = comm.ExecuteReader();
				try {
					if (dtr.HasRows) {
						while(dtr.Read()){
							CSobi soba = new CSobi();
							soba.BrojSoba = Convert.ToInt32(dtr["BrojSoba"]);
							soba.Kategory = dtr["Kategorija"].ToString().Trim();
							soba.Pogled = dtr["Pogled"].ToString().Trim();
							soba.Opis = dtr["Opis"].ToString().Trim();
							soba.Sprat = Convert.ToInt32(dtr["Sprat"]);
							soba.SingleBed = Convert.ToInt32(dtr["SingleBed"]);
							soba.DoubleBed= Convert.ToInt32(dtr["DoubleBed"]);
							soba.TV =Convert.ToBoolean(dtr["TV"]);
							soba.MiniBar = Convert.ToBoolean(dtr["MiniBar"]);
							m_al.Add(soba);
							m_NoOfElements++;
						}
					}
				}
				catch(Exception err){
					MessageBox.Show(err.Message.ToString());
				}
				if(!dtr.IsClosed){
					dtr.Close();
				}
			}
			catch(Exception err){
				MessageBox.Show(err.ToString());
			}

			// Runs whether or not the query failed. If Open threw, State is not Open and only the
			// two disposes run.
			if (conn.State == ConnectionState.Open){
				conn.Close();
			}
			comm.Dispose();
			conn.Dispose();
		}

		/// <summary>
		/// Null until a refresh has run, since the constructor does not create the list.
		/// </summary>
		public ArrayList GetSobi{
			get{
				return m_al;
			}
		}
		
		#region IDisposable Members

		public void Dispose() {
		}

		#endregion
	}
}
