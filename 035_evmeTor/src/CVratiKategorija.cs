/*
 * Looks up a room category in tblKategorijaNaSobi and returns a CSuccesfullNajde. On a match it
 * sets Najde and fills Opis from the first matching row. Query or read errors are shown in a
 * message box and set Successful to false.
 */
#region Using directives

using System;
using System.Data;
using Accounting;
using evveVio.SQLConnection;
using System.Windows.Forms;
#endregion

namespace evmeTor {
	public class CVratiKategorija :  CSQLConnection{

		public CVratiKategorija(){}

		public CSuccesfullNajde FindKategorija(string sKategory){
			CSuccesfullNajde success = new CSuccesfullNajde();
			// Blank input skips the query and returns the result object as constructed. A null
			// argument throws here, outside every handler.
			if(sKategory.Trim().Length!=0){
				try{
					System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand();
					comm.Connection = m_conn;
					comm.CommandText = "SELECT * FROM tblKategorijaNaSobi WHERE Kategorija =  @Kategorija";
					// The parameter is declared NChar of size 5, so longer input is cut to five
					// characters before matching.
					comm.Parameters.Add("@Kategorija",System.Data.SqlDbType.NChar,5).Value = sKategory;
					try{
						System.Data.SqlClient.SqlDataReader dtr = comm.ExecuteReader();
						try{
							if(dtr.HasRows){
								dtr.Read();
								success.Najde = true;
								success.Opis = dtr["KategorijaOpis"].ToString().Trim();
							}
						}
						catch(Exception err){
							MessageBox.Show(err.Message.ToString());
							success.Successful = false;
						}
						if(!dtr.IsClosed){
							dtr.Close();
						}
					}
					catch(Exception err){
						MessageBox.Show(err.Message.ToString());
						success.Successful = false;
					}
				
				}
				catch(Exception err){
					MessageBox.Show(err.Message.ToString());
					success.Successful=false;
				}
			}
		
			return success;
		}
	}
}
