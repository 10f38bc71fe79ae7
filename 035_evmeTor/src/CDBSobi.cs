/*
 * Writes room rows to tblSobi through the inherited m_conn. SaveSoba stores one room: a lookup by
 * room number chooses UPDATE or INSERT, and the same command then runs that write inside its own
 * transaction. InsertSoba adds a whole collection in one transaction and skips numbers already
 * present. Both share AddSobaParameters for every column except the room number, and both send TV
 * and MiniBar as the strings "1" or "0".
 */
#region Using directives

using System;
using Accounting;
using evveVio.SQLConnection;
using System.Windows.Forms;
#endregion

namespace evmeTor {
	public class CDBSobi : CSQLConnection, IDBSoba, IDisposable {

		public CDBSobi(){
		}
		
		#region IDisposable Members

		public void Dispose() {
		}

		#endregion

		private void AddSobaParameters(System.Data.SqlClient.SqlCommand comm, ISoba soba, string tv, string mbr){
			comm.Parameters.AddWithValue("@Kategorija", (object)soba.Kategory ?? "");
			comm.Parameters.AddWithValue("@Opis", (object)soba.Opis ?? "");
			comm.Parameters.AddWithValue("@Pogled", (object)soba.Pogled ?? "");
			comm.Parameters.AddWithValue("@SingleBed", soba.SingleBed);
			comm.Parameters.AddWithValue("@DoubleBed", soba.DoubleBed);
			comm.Parameters.AddWithValue("@Sprat", soba.Sprat);
			comm.Parameters.AddWithValue("@TV", tv);
			comm.Parameters.AddWithValue("@MiniBar", mbr);
		}

		/// <summary>
		/// Updates the row when the room number exists, otherwise inserts it. Returns false when
		/// the lookup, the transaction setup or the write throws; a failed write is rolled back.
		/// </summary>
		public bool SaveSoba(ISoba Soba){
			bool transOK = true;
			try{
				System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand();
				comm.Connection = m_conn;
				comm.CommandText = "SELECT * FROM tblSobi WHERE BrojSoba = @BrojSoba";
				// This parameter stays on the command, and the UPDATE or INSERT below reuses it.
				comm.Parameters.AddWithValue("@BrojSoba", Soba.BrojSoba);
				System.Data.SqlClient.SqlDataReader dtr = comm.ExecuteReader();
				if(dtr.HasRows){
					// The reader must be closed before the same connection can run another
					// command.
					dtr.Close();
					// Example: TV true and MiniBar false give "1" and "0".
					string tv="1";
					string mbr="1";
					if(!Soba.TV){
						tv="0";
					}
					if(!Soba.MiniBar){
						mbr="0";
					}
					comm.CommandText = "UPDATE tblSobi SET Kategorija = @Kategorija, Opis = @Opis, Pogled = @Pogled"
						+ ", SingleBed = @SingleBed, DoubleBed = @DoubleBed"
						+ ", Sprat = @Sprat, TV = @TV, MiniBar = @MiniBar"
						+ "  WHERE BrojSoba = @BrojSoba";
					AddSobaParameters(comm, Soba, tv, mbr);
				}
				else{
					dtr.Close();
					string tv="1";
					string mbr="1";
					if(!Soba.TV){
						tv="0";
					}
					if(!Soba.MiniBar){
						mbr="0";
					}
				
					comm.CommandText = "INSERT INTO tblSobi (BrojSoba,Kategorija, Opis, Pogled, SingleBed, DoubleBed, Sprat, TV, MiniBar) VALUES (" 
						+ "@BrojSoba, @Kategorija, @Opis, @Pogled, @SingleBed, @DoubleBed, @Sprat, @TV, @MiniBar  ) ";
					AddSobaParameters(comm, Soba, tv, mbr);
				}
				
				// The transaction starts only after the lookup, so it covers the write alone. If
				// BeginTransaction throws, the outer handler catches it and the method returns
				// false.
				System.Data.SqlClient.SqlTransaction trans = m_conn.BeginTransaction();
				comm.Transaction = trans;

				try{							
					comm.ExecuteNonQuery();
					trans.Commit();
				}
				catch(Exception err){
					trans.Rollback();
					MessageBox.Show(err.Message.ToString());
					transOK= false;
				}
				trans = null;
			}
			catch(Exception err){
				MessageBox.Show(err.Message.ToString());
				transOK= false;
			}
			return transOK;
		}
		
		/// <summary>
		/// Inserts every room in one transaction; rooms whose number already exists are skipped by
		/// the SQL guard. An exception from any insert is caught by the outer handler, which rolls
		/// the transaction back.
		/// </summary>
		public void InsertSoba(CCollSobi collsoba){
			System.Data.SqlClient.SqlTransaction trans = null;
			try{
				trans = m_conn.BeginTransaction();
				foreach (CSobi sobi in collsoba){
					// Each room gets a new command so parameters do not pile up; every command is
					// enlisted in the shared transaction.
					System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand();
					comm.Connection = m_conn;
					comm.Transaction = trans;
					string tv="1";
					string mbr="1";
					if(!sobi.TV){
						tv="0";
					}
					if(!sobi.MiniBar){
						mbr="0";
					}
					// The count guard turns the INSERT into a no-op for a number already in the
					// table, so a repeated number never adds a second row.
					comm.CommandText = "if  (SELECT count (tblSobi.BrojSoba) FROM tblSobi WHERE tblSobi.BrojSoba=@BrojSoba) = 0 INSERT INTO tblSobi ( BrojSoba,Kategorija, Opis, Pogled, SingleBed, DoubleBed, Sprat, TV, MiniBar) VALUES (" 
						+ "@BrojSoba, @Kategorija, @Opis, @Pogled, @SingleBed, @DoubleBed, @Sprat, @TV, @MiniBar  ) ";
					comm.Parameters.AddWithValue("@BrojSoba", sobi.BrojSoba);
					AddSobaParameters(comm, sobi, tv, mbr);
					comm.ExecuteNonQuery();
				}

				try{
					trans.Commit();
				}
				catch(Exception err){
					trans.Rollback();
					MessageBox.Show(err.Message.ToString());
				}
				trans=null;
			}
			catch(Exception err){
				if(trans != null){
					// Rollback is wrapped because it can itself throw, for example when the
					// transaction has already completed. The original error is still shown
					// afterwards.
					try{
						trans.Rollback();
					}
					catch(Exception){
					}
					trans.Dispose();
					trans = null;
				}
				MessageBox.Show(err.ToString());
			}
		}
	}
}
