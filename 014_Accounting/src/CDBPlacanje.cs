/*
 * Writes payment methods to tblPlacanje through the inherited m_conn. SavePlacanje looks the code
 * up, then updates or inserts the row inside a transaction. When the row is saved with Aktivna
 * "D", it first sets every row to 'N' in that same transaction, so after commit the saved row is
 * the only one marked 'D'. InsertPlacanje adds a whole collection in one transaction and skips
 * codes already present. Failures are shown in a message box, not thrown.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.SQLConnection;
namespace Accounting
{
	public class CDBPlacanje : CSQLConnection, IDBPlacanje, IDisposable
	{
		public CDBPlacanje()
		{
		}

		public bool SavePlacanje(IPlacanje Placanje)
		{
			bool retValue = true;
			bool bAktivnaDN = false;



			try
			{
				SqlCommand sqlCmd = new SqlCommand();
				sqlCmd.Connection = m_conn;
				sqlCmd.CommandText = "SELECT * FROM tblPlacanje WHERE Placanje = @Placanje ";
				sqlCmd.Parameters.AddWithValue("@Placanje", Placanje.Placanje ?? string.Empty);
				
				// The reader is closed on both branches before the transaction starts and the same
				// command runs again on this connection.
				SqlDataReader rdr= sqlCmd.ExecuteReader();
				SqlTransaction tran;
				if (rdr.HasRows)
				{
					rdr.Close();

					if (Placanje.Aktivna == "D")
						bAktivnaDN = true;
					
					// This statement reuses the @Placanje parameter added for the lookup; the
					// other two parameters are added below for either branch.
					sqlCmd.CommandText = "UPDATE tblPlacanje SET PlacanjeIme = @PlacanjeIme"
						+ ", Aktivno = @Aktivna"
						+ " WHERE Placanje = @Placanje ";
				}

				else
				{
					rdr.Close();
					
					if (Placanje.Aktivna == "D")
						bAktivnaDN = true;

					sqlCmd.CommandText = "INSERT INTO tblPlacanje (Placanje,PlacanjeIme, Aktivno) VALUES (@Placanje, @PlacanjeIme, @Aktivna) ";
				}
				sqlCmd.Parameters.AddWithValue("@PlacanjeIme", Placanje.PlacanjeIme ?? string.Empty);
				sqlCmd.Parameters.AddWithValue("@Aktivna", Placanje.Aktivna ?? string.Empty);

				tran = m_conn.BeginTransaction();
				sqlCmd.Transaction = tran;

				try
				{
					// Example: saving code K with Aktivna "D" first sets Aktivno to 'N' on all
					// rows, then the UPDATE or INSERT writes 'D' for K. A failure in either step
					// rolls both back.
					if (bAktivnaDN)
					{
						SetAktivnaN(tran);
						bAktivnaDN = false;
					}

					sqlCmd.ExecuteNonQuery();
					tran.Commit();
				}
				catch(Exception exc)
				{
					tran.Rollback();
					MessageBox.Show(exc.Message.ToString());
					retValue = false;
				}
				finally
				{
					tran = null;
				}

			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message.ToString());
				retValue = false;
			}

			return retValue;
		}

		private void SetAktivnaN(SqlTransaction tran)
		{
			try
			{
				SqlCommand sqlCmd = new SqlCommand();
				sqlCmd.Connection =m_conn;
				// There is no WHERE clause, so every row is changed; it runs in the caller's
				// transaction, so a later failure undoes it.
				sqlCmd.CommandText = "UPDATE tblPlacanje SET Aktivno = 'N'";
				sqlCmd.Transaction = tran;
				try
				{
					sqlCmd.ExecuteNonQuery();
				}
				catch(Exception exc)
				{
					throw exc;
				}
			}
			catch(Exception exc)
			{
				throw exc;
			}
		}
		public void InsertPlacanje(CColPlacanje collPlacanje)
		{
			SqlTransaction tran = null;
			try
			{
				tran = m_conn.BeginTransaction();

				// The loop walks the collection's list, so collPlacanje must have been
				// initialized. One failing row throws to the outer catch, which rolls back every
				// insert made so far.
				foreach (CPlacanje Placanje in collPlacanje)
				{
					SqlCommand sqlCmd = new SqlCommand();
					sqlCmd.Connection = m_conn;
					sqlCmd.Transaction = tran;
					sqlCmd.CommandText = "if  (SELECT count (tblPlacanje.Placanje) FROM tblPlacanje WHERE tblPlacanje.Placanje = @Placanje"
						+ ") = 0 INSERT INTO tblPlacanje ( Placanje, PlacanjeIme, Aktivno) VALUES (@Placanje, @PlacanjeIme, @Aktivna) ";
					sqlCmd.Parameters.AddWithValue("@Placanje", Placanje.Placanje ?? string.Empty);
					sqlCmd.Parameters.AddWithValue("@PlacanjeIme", Placanje.PlacanjeIme ?? string.Empty);
					sqlCmd.Parameters.AddWithValue("@Aktivna", Placanje.Aktivna ?? string.Empty);
					
					sqlCmd.ExecuteNonQuery();
				}
				
				try
				{
					tran.Commit();
				}
				catch(Exception exc)
				{
					tran.Rollback();
					MessageBox.Show(exc.Message.ToString());
				}
				finally
				{
					tran = null;
				}
			}
			catch(Exception exc)
			{
				if (tran != null)
					tran.Rollback();
				MessageBox.Show(exc.ToString());
			}
		}

		public void Dispose()
		{
		}
	}
}
