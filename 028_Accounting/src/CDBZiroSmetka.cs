/*
 * Writes account rows to tblZiroSmetka through the connection held by the base class.
 * SaveZiroSmetka first looks up the ID to choose between UPDATE and INSERT, then runs the write in
 * a transaction. When the record is marked "D", SetAktivnaN first clears Aktivna on every row
 * inside that same transaction. InsertZiroSmetka adds a whole collection in one transaction and
 * leaves rows whose ID already exists untouched.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Accounting
{
	public class CDBZiroSmetka:evveVio.SQLConnection.CSQLConnection,IDBZiroSmetka,IDisposable
	{
		public CDBZiroSmetka()
		{
			
		}

		private static void AddParam(SqlCommand cmd, string name, string value)
		{
			// Every value is sent as NVarChar, and null becomes an empty string, so a null field
			// is stored as "" rather than NULL.
			cmd.Parameters.Add(name, SqlDbType.NVarChar).Value = value ?? "";
		}

		#region IDBZiroSmetka Members

		public bool SaveZiroSmetka(IZiroSmetka ZiroSmetka)
		{
			bool bOK = true;
			bool bAktivna = false;
			try 
			{
				SqlCommand lcmd = new SqlCommand();

				lcmd.Connection = m_conn;
				lcmd.CommandText  = "SELECT * FROM tblZiroSmetka WHERE ZiroSmetkaID = @ZiroSmetkaID ";
				// This parameter stays on the command and is reused by the UPDATE or INSERT text
				// set below.
				AddParam(lcmd, "@ZiroSmetkaID", ZiroSmetka.ZiroSmetkaID);
				SqlDataReader lcmdr = lcmd.ExecuteReader();
				string sTipSmetka;
				if (lcmdr.HasRows)
				{
					// The reader is closed before the command is reused on the same connection.
					lcmdr.Close();

					if (ZiroSmetka.Aktivna == "D")
					{
						bAktivna = true;
					}

					// TipSmetka is stored as text: true gives "1" and false gives "0".
					sTipSmetka = "1";
					if (!ZiroSmetka.TipSmetka) {sTipSmetka = "0";}
					lcmd.CommandText =  "UPDATE tblZiroSmetka SET ZiroSmetka = @ZiroSmetka"
						+", DeponentnaBanka = @DeponentnaBanka"
						+ ",Aktivna = @Aktivna"
						+ ", IBAN = @IBAN"
						+ ", SWIFT = @SWIFT"
						+ ", TipSmetka = @TipSmetka WHERE ZiroSmetkaID = @ZiroSmetkaID ";
				}
				else
				{
					lcmdr.Close();

					if (ZiroSmetka.Aktivna == "D")
					{
						bAktivna = true;
					}

					sTipSmetka = "1";
					if (!ZiroSmetka.TipSmetka) {sTipSmetka = "0";}

					lcmd.CommandText =  "INSERT INTO tblZiroSmetka (ZiroSmetkaID,ZiroSmetka, DeponentnaBanka, Aktivna, IBAN, SWIFT, TipSmetka) VALUES ("
						+ "@ZiroSmetkaID, @ZiroSmetka"
						+ ", @DeponentnaBanka"
						+ ", @Aktivna"
						+ ", @IBAN"
						+ ", @SWIFT"
						+ ", @TipSmetka ) ";
				}
				AddParam(lcmd, "@ZiroSmetka", ZiroSmetka.ZiroSmetka);
				AddParam(lcmd, "@DeponentnaBanka", ZiroSmetka.DeponentnaBanka);
				AddParam(lcmd, "@Aktivna", ZiroSmetka.Aktivna);
				AddParam(lcmd, "@IBAN", ZiroSmetka.IBAN);
				AddParam(lcmd, "@SWIFT", ZiroSmetka.SWIFT);
				AddParam(lcmd, "@TipSmetka", sTipSmetka);

				// The existence check above ran outside this transaction. Only the clearing of
				// Aktivna and the write itself are covered by it.
				SqlTransaction tran = m_conn.BeginTransaction();
				lcmd.Transaction = tran;

				// Clearing every row first and then writing "D" leaves the saved row as the only
				// one this call marks active.
				if (bAktivna)
				{
					// If this throws, the transaction is rolled back and the outer catch
					// returns false.
					try
					{
						SetAktivnaN(tran);
					}
					catch
					{
						tran.Rollback();
						throw;
					}
					bAktivna = false;
				}
				try
				{
					lcmd.ExecuteNonQuery();
					tran.Commit();
				}
				catch (Exception ex)
				{
					// A failed write also undoes the Aktivna clearing, so no row loses its flag.
					tran.Rollback();
					System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
					bOK = false;
				}
				tran = null;
			}
			catch(Exception ex) {System.Windows.Forms.MessageBox.Show(ex.Message.ToString()); bOK = false;}
			
			return bOK;
		}
		public void InsertZiroSmetka(CColZiroSmetka collZiroSmetka)
		{
			try
			{
				
				SqlTransaction tran = m_conn.BeginTransaction();
				
				// Any failing insert rolls back and jumps to the outer catch, so no row in the
				// batch is committed.
				try
				{
				foreach (CZiroSmetka zs in collZiroSmetka)
				{
					
					SqlCommand lcmd = new SqlCommand();
					lcmd.Connection = m_conn;
					// Each command must carry the transaction, because one is pending on the
					// connection.
					lcmd.Transaction = tran;
					string sTipSmetka;
					sTipSmetka = "1";
					if (!zs.TipSmetka) {sTipSmetka = "0";}

					// The count check turns the insert into a no-op for an existing ID, so
					// existing rows are neither changed nor reported.
					lcmd.CommandText =  "if  (SELECT count (tblZiroSmetka.ZiroSmetkaID) FROM tblZiroSmetka WHERE tblZiroSmetka.ZiroSmetkaID = @ZiroSmetkaID"
						+ ") = 0 INSERT INTO tblZiroSmetka ( ZiroSmetkaID,ZiroSmetka, DeponentnaBanka, Aktivna, IBAN, SWIFT, TipSmetka) VALUES ( @ZiroSmetkaID, @ZiroSmetka"
						+ ", @DeponentnaBanka"
						+ ", @Aktivna"
						+ ", @IBAN"
						+ ", @SWIFT"
						+ ", @TipSmetka ) ";
					AddParam(lcmd, "@ZiroSmetkaID", zs.ZiroSmetkaID);
					AddParam(lcmd, "@ZiroSmetka", zs.ZiroSmetka);
					AddParam(lcmd, "@DeponentnaBanka", zs.DeponentnaBanka);
					AddParam(lcmd, "@Aktivna", zs.Aktivna);
					AddParam(lcmd, "@IBAN", zs.IBAN);
					AddParam(lcmd, "@SWIFT", zs.SWIFT);
					AddParam(lcmd, "@TipSmetka", sTipSmetka);
					lcmd.ExecuteNonQuery();
					
				}
				}
				catch
				{
					tran.Rollback();
					throw;
				}
				try
				{
					tran.Commit();
				}
				catch (Exception ex)
				{
					// A failed commit is shown but not rethrown, so the caller gets no sign of it.
					tran.Rollback();
					System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
				}
				tran = null;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		private void SetAktivnaN(SqlTransaction tran)
		{
			try 
			{
				SqlCommand lcmd = new SqlCommand();

				lcmd.Connection = m_conn;
				// There is no WHERE clause, so every row, including the one about to be saved, is
				// set to 'N'.
				lcmd.CommandText = "UPDATE tblZiroSmetka SET Aktivna = 'N'";
				lcmd.Transaction = tran;
				try
				{
					lcmd.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					throw exc;
				}
			}
			catch (Exception exc)
			{
				throw exc;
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
