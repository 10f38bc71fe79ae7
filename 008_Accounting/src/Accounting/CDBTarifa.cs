/*
 * Writes tariffs to tblTarifa over the shared CSQLConnection connection. SaveTarifa looks up one
 * tariff by its Tarifa key, choosing UPDATE when it exists and INSERT otherwise, and runs the
 * write in a transaction. InsertTarifa adds each tariff of a collection whose key is not yet
 * stored, all in one transaction. Failures are shown in a message box rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using evveVio.SQLConnection;
using evveVio.Base;



namespace Accounting
{
	public class CDBTarifa : CSQLConnection, IDBTarifa, IDisposable
	{
		public CDBTarifa()
		{
		}
		public bool SaveTarifa(ITarifa Tarifa)
		{
			// Starts true and is cleared by either catch, so any failure in lookup or write
			// returns false.
			bool isSaved = true;
			bool aktivnaIsD = false;
			try
			{
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
				cmd.Connection = CSQLConnection.m_conn;
				cmd.CommandText =  "SELECT * FROM tblTarifa WHERE Tarifa = @Tarifa ";
				// One parameter set serves both the lookup and the later write; the SELECT uses
				// only @Tarifa.
				cmd.Parameters.AddWithValue("@Tarifa", Tarifa.Tarifa ?? string.Empty);
				cmd.Parameters.AddWithValue("@TarifaIme", Tarifa.TarifaIme ?? string.Empty);
				cmd.Parameters.AddWithValue("@Procent", Tarifa.Procent);
				cmd.Parameters.AddWithValue("@Aktivna", Tarifa.Aktivna ?? string.Empty);
				SqlDataReader rdr = cmd.ExecuteReader();
				// The reader is closed in both branches before the command text changes, because
				// the same command and connection are reused for the write.
				if(rdr.HasRows)
				{
					rdr.Close(); 
					//---
					if(Tarifa.Aktivna == "D")
					{
						aktivnaIsD = true;
					}
					cmd.CommandText = @"UPDATE tblTarifa SET TarifaIme = @TarifaIme , Procent = @Procent, Aktivna = @Aktivna WHERE Tarifa = @Tarifa ";
				}
				else
				{
					rdr.Close();
					
					//---
					if(Tarifa.Aktivna == "D")
					{
						aktivnaIsD = true;
					}

					cmd.CommandText = @"INSERT INTO tblTarifa (Tarifa,TarifaIme, Procent, Aktivna) VALUES (@Tarifa, @TarifaIme, @Procent, @Aktivna) ";
				}
				
				// Deactivation and write share this transaction, so a failed write also undoes the
				// reset of the other rows. Example: saving a tariff with Aktivna "D" while another
				// row is "D": SetAktivnaN sets every row to 'N', then the write sets this one to
				// 'D', and the commit leaves it the only active tariff.
				SqlTransaction tran = CSQLConnection.m_conn.BeginTransaction();
				cmd.Transaction = tran;	
				
				try
				{
					if(aktivnaIsD)
					{
						SetAktivnaN(tran);
						aktivnaIsD = false;
					}
						
					cmd.ExecuteNonQuery();
					tran.Commit();
				}
				catch(Exception ex)
				{
					// A failed write is rolled back, shown to the user and reported as not saved.
					tran.Rollback();
					MessageBox.Show(ex.Message.ToString());
					isSaved = false;
				}
				
				tran = null;
				cmd = null;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message.ToString());
				isSaved = false;
			}

			return isSaved;
		
		}
		
		/// <summary>
		/// The SQL guard inserts only when no row has the key, so stored tariffs stay unchanged and
		/// a key repeated in the collection is inserted once.
		/// </summary>
		public void InsertTarifa(CColTarifa collTarifa)
		{
			SqlTransaction tran = null;
			try
			{
				tran = CSQLConnection.m_conn.BeginTransaction();
				System.Data.SqlClient.SqlCommand cmd;

				foreach(CTarifa Tarifa in collTarifa)
				{
					cmd = new System.Data.SqlClient.SqlCommand();
					cmd.Connection = CSQLConnection.m_conn;
					cmd.Transaction = tran;
					cmd.CommandText = "if  (SELECT count (tblTarifa.Tarifa) FROM tblTarifa WHERE tblTarifa.Tarifa = @Tarifa) = 0 INSERT INTO tblTarifa (Tarifa,TarifaIme,  Procent, Aktivna) VALUES ( @Tarifa, @TarifaIme, @Procent, @Aktivna) "; 
					cmd.Parameters.AddWithValue("@Tarifa", Tarifa.Tarifa ?? string.Empty);
					cmd.Parameters.AddWithValue("@TarifaIme", Tarifa.TarifaIme ?? string.Empty);
					cmd.Parameters.AddWithValue("@Procent", Tarifa.Procent);
					cmd.Parameters.AddWithValue("@Aktivna", Tarifa.Aktivna ?? string.Empty);
					cmd.ExecuteNonQuery();
					
				}
				try
				{
					tran.Commit();
				}
				catch(Exception ex)
				{
					tran.Rollback();
					MessageBox.Show(ex.Message.ToString());
				}
					
				tran = null;
					
			}
			catch(Exception e)
			{
				// A failure inside the loop rolls back all rows inserted so far; the Connection
				// check skips a transaction that has already been committed or rolled back.
				if(tran != null && tran.Connection != null)
				{
					tran.Rollback();
				}
				MessageBox.Show(e.ToString());
			}
		}
		
		/// <summary>
		/// Sets every tariff inactive inside the caller's transaction; exceptions go back to
		/// SaveTarifa so it can roll back.
		/// </summary>
		private void SetAktivnaN(SqlTransaction tran)
		{
			try
			{
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
				cmd.Connection = CSQLConnection.m_conn;
				cmd.CommandText =  "UPDATE tblTarifa SET Aktivna = 'N'";
				cmd.Transaction = tran;
				try    
				{
					cmd.ExecuteNonQuery();
					
				}
				catch(Exception e)
				{
					throw e;
				}
				
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
