/*
 * Writes view records to tblPogledNaSoba over the shared connection inherited from CSQLConnection.
 * SavePogled upserts one record: a lookup by Pogled chooses between an UPDATE of the description
 * and an INSERT, and the write runs in its own transaction. InsertPogled adds a whole collection
 * in one transaction, inserting only keys not yet present and leaving existing rows unchanged.
 * Null fields are sent as empty strings, and errors are shown in a message box rather than thrown.
 */
using System;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evmeTor
{
	public class CDBPogledi : CSQLConnection, IDisposable
	{
		public CDBPogledi()			
		{			
		}

		public bool SavePogled( CPogledi Pogled )
		{
			bool bRet = true;

			try
			{
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = CSQLConnection.m_conn;
				cmd.Parameters.AddWithValue("@Pogled", Pogled.Pogled ?? "");
				cmd.Parameters.AddWithValue("@PogledOpis", Pogled.PogledOpis ?? "");
				cmd.CommandText = "SELECT * FROM tblPogledNaSoba WHERE Pogled = @Pogled ";
                SqlDataReader reader = cmd.ExecuteReader();
                SqlTransaction sqlTransaction;
				
				if (reader.HasRows == true)
				{
					// The reader must be closed before the same command and connection run the
					// write and begin a transaction, because an open reader keeps the connection
					// busy.
					reader.Close();
					cmd.CommandText = "UPDATE tblPogledNaSoba SET PogledOpis = @PogledOpis WHERE Pogled = @Pogled ";

				}
				else
				{
					reader.Close();
					cmd.CommandText = "INSERT INTO tblPogledNaSoba (Pogled,PogledOpis) VALUES (@Pogled, @PogledOpis) ";
				}

                sqlTransaction = CSQLConnection.m_conn.BeginTransaction();
				// SqlClient rejects a command on a connection with a pending local transaction
				// unless the command is enlisted in that transaction.
				cmd.Transaction = sqlTransaction;

				try
				{
					cmd.ExecuteNonQuery();
					sqlTransaction.Commit();
				}
				catch(Exception err) 
				{
					// On a failed write the error is shown and bRet is set to false, so callers
					// see the failed save.
					sqlTransaction.Rollback();
					System.Windows.Forms.MessageBox.Show( err.Message.ToString() );
					bRet = false;
				}
				sqlTransaction = null;
			}			
			catch( Exception err ) 
			{
				System.Windows.Forms.MessageBox.Show( err.Message.ToString());
				bRet = false;	
			}

			return bRet;
		}

		public void InsertPogled( CCollPogledi collPogled )
		{			
			try
			{
                SqlTransaction sqlTransaction;
				
				sqlTransaction = CSQLConnection.m_conn.BeginTransaction();

				try
				{
                foreach (CPogledi Pogled in collPogled)
				{
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = CSQLConnection.m_conn;
					cmd.Transaction = sqlTransaction;

					// The existence check and the insert run as one batch inside the transaction.
					// A key already in the table, or one that appeared earlier in the same
					// collection, is therefore skipped instead of failing.
					cmd.CommandText = "if  (SELECT count (tblPogledNaSoba.Pogled) FROM tblPogledNaSoba WHERE tblPogledNaSoba.Pogled=@Pogled) = 0 " +
													"INSERT INTO tblPogledNaSoba ( Pogled, PogledOpis) VALUES (@Pogled, @PogledOpis) " ;
					cmd.Parameters.AddWithValue("@Pogled", Pogled.Pogled ?? "");
					cmd.Parameters.AddWithValue("@PogledOpis", Pogled.PogledOpis ?? "");
					cmd.ExecuteNonQuery();                    					
				}

				// Both the inserts in the loop and Commit are guarded by this rollback, so the
				// transaction is not left open when one of them throws.
					sqlTransaction.Commit();
				}
				catch(Exception err) 
				{
					sqlTransaction.Rollback();
					System.Windows.Forms.MessageBox.Show( err.Message.ToString() );
				}
				sqlTransaction = null;
			}
			catch ( Exception err)
			{
				System.Windows.Forms.MessageBox.Show( err.ToString()); 				
			}
		}

		public void Dispose()
		{
		}
	}
}
