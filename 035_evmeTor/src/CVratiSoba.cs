/*
 * Fetches one room by number from tblSobi through the inherited m_conn and returns it as a CSobi.
 * It returns null when no row matches or when any step throws, and errors go to a message box.
 */
#region Using directives

using System;
using System.Data;
using Accounting;
using evveVio.SQLConnection;
using System.Windows.Forms;
#endregion

namespace evmeTor {
	public class CVratiSoba :  CSQLConnection{		
		
		public CVratiSoba(){
		}
		
		public CSobi FindSoba(int sobaBroj){
			CSobi soba = null;
			try{
				System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand();
				comm.Connection = m_conn;
				comm.CommandText = "SELECT * FROM tblSobi WHERE BrojSoba =  @BrojSoba";
				comm.Parameters.Add("@BrojSoba",System.Data.SqlDbType.Int,3).Value = sobaBroj;
				try{
					System.Data.SqlClient.SqlDataReader dtr = comm.ExecuteReader();
					try{
						if(dtr.HasRows){
							CSobi soba1 = new CSobi();
							// Every matching row is copied into the same object, so with duplicate
							// numbers the last row read wins.
							while(dtr.Read()){
								soba1.BrojSoba = Convert.ToInt32(dtr["BrojSoba"]);
								soba1.Kategory = dtr["Kategorija"].ToString().Trim();
								soba1.Pogled = dtr["Pogled"].ToString().Trim();				
								soba1.Opis = dtr["Opis"].ToString().Trim();
								soba1.Sprat = Convert.ToInt32(dtr["Sprat"]);
								soba1.SingleBed = Convert.ToInt32(dtr["SingleBed"]);
								soba1.DoubleBed= Convert.ToInt32(dtr["DoubleBed"]);
								soba1.TV =Convert.ToBoolean(dtr["TV"]);
								soba1.MiniBar = Convert.ToBoolean(dtr["MiniBar"]);
							}
							// Assigned only after the loop finishes, so an exception while reading
							// leaves the result null rather than half filled.
							soba = soba1;
						}
					}
					catch(Exception err){
						MessageBox.Show(err.ToString());
					}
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
			return soba;
		}
	}
}
