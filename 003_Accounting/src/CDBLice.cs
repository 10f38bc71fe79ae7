/*
 * Saves person records in tblLice through the connection inherited from CSQLConnection. SaveLice
 * looks a person up by its Lice key, then runs an update or an insert inside one transaction. When
 * the person is marked active, SaveLice first clears the active flag on every row, in that same
 * transaction, through SetAktivnaN. InsertLice adds a whole collection in one transaction,
 * skipping keys already present. Both public methods show errors in a message box rather than
 * throwing them to the caller.
 */
using System;
using evveVio;
using evveVio.SQLConnection;
using System.Data.SqlClient;
using System.Windows.Forms;



namespace Accounting
{

	/// <summary>
	/// Summary description for DBLice.
	/// </summary>
	public class CDBLice : CSQLConnection, IDBLice, IDisposable
	{
		public CDBLice()
		{
		}

		/// <summary>
		/// Null becomes an empty string and anything else becomes its ToString text, so every
		/// parameter carries a string value; a null LiceIme, for example, is stored as "".
		/// </summary>
		private static object ParamValue(object value)
		{
			return value == null ? string.Empty : value.ToString();
		}

		public bool SaveLice (ILice Lice)
		{
			bool bResult = true;
			bool bAktivna = false;

			try
			{
				SqlCommand cmdSQL = new SqlCommand();
				cmdSQL.Connection = m_conn;
				cmdSQL.CommandText = "SELECT * FROM tblLice WHERE Lice = @Lice ";
				// This parameter stays on the command and is reused by the UPDATE or INSERT text
				// that later replaces the SELECT.
				cmdSQL.Parameters.AddWithValue("@Lice", ParamValue(Lice.Lice));
				
				SqlDataReader myReader = cmdSQL.ExecuteReader();
				SqlTransaction trans;
				
				if (myReader.HasRows)
				{
					// The reader must be closed before the same connection can run the next
					// command.
					myReader.Close();
					// Only the exact value "D" counts as active; "d", an empty value or anything
					// else leaves the other rows untouched.
					if(Lice.Aktivno == "D") 
					{
						bAktivna = true;
					}
					cmdSQL.CommandText = "UPDATE tblLice SET LiceIme = @LiceIme, Operator = @Operator" +
						", SifFisk = @SifFisk, OperMesto = @OperMesto" +
						", Aktivna = @Aktivna, Jazik = @Jazik WHERE Lice = @Lice ";
				}
				else
				{
					myReader.Close();
					if(Lice.Aktivno == "D") 
					{
						bAktivna = true;
					}
					cmdSQL.CommandText = "INSERT INTO tblLice (Lice, LiceIme, Operator, SifFisk, OperMesto, Aktivna, Jazik ) VALUES (" +
						"@Lice, @LiceIme, @Operator, @SifFisk, @OperMesto, @Aktivna, @Jazik ) ";
				}
				cmdSQL.Parameters.AddWithValue("@LiceIme", ParamValue(Lice.LiceIme));
				cmdSQL.Parameters.AddWithValue("@Operator", ParamValue(Lice.Operator));
				cmdSQL.Parameters.AddWithValue("@SifFisk", ParamValue(Lice.SifraFiskalen));
				cmdSQL.Parameters.AddWithValue("@OperMesto", ParamValue(Lice.OperatorskoMesto));
				cmdSQL.Parameters.AddWithValue("@Aktivna", ParamValue(Lice.Aktivno));
				cmdSQL.Parameters.AddWithValue("@Jazik", ParamValue(Lice.Jazik));
				
				// The SELECT above runs outside the transaction; only the flag reset and the write
				// are grouped, so they commit or roll back together.
				trans = m_conn.BeginTransaction();
				cmdSQL.Transaction = trans;

				try
				{
					// Every row is reset to 'N' first and this person is then written with "D", so
					// after commit this person is the only active row.
					if (bAktivna) 
					{
						SetAktivnaN(trans);
						bAktivna =false;
					}

					cmdSQL.ExecuteNonQuery();
					trans.Commit();
				}
				catch(Exception oExSQL)
				{
					// A failure in either statement undoes both, and the method reports false
					// instead of throwing.
					trans.Rollback();
					MessageBox.Show(oExSQL.Message.ToString());
					bResult = false;
				}
				trans = null;
			}
			catch(Exception oEx)
			{
				MessageBox.Show(oEx.Message.ToString());
				bResult = false;
			}
			return bResult;
		}
  //Vnesuvanje na novi lica, na pocetok od programot vo slucaj ako tabelata e prazna vo baza.
		public void InsertLice(CColLice collLice)
		{
			SqlTransaction trans = null;
			try
			{
				trans = m_conn.BeginTransaction();
				
				// All rows share one transaction, so a failure on any row sends control to the
				// outer catch, which rolls back every insert made so far.
				foreach(CLice obj in collLice)
				{
					SqlCommand cmdSQL = new SqlCommand();
					cmdSQL.Connection = m_conn;
					cmdSQL.Transaction = trans;
					// The count check inside the statement skips keys already in the table. A key
					// repeated in the collection is inserted once, because the earlier insert is
					// visible within the same transaction.
					cmdSQL.CommandText = "if  (SELECT count (tblLice.Lice) FROM tblLice WHERE tblLice.Lice = @Lice" +
						") = 0 INSERT INTO tblLice (Lice, LiceIme, Operator, SifFisk, OperMesto, Aktivna, Jazik ) VALUES ( " +
						"@Lice, @LiceIme, @Operator, @SifFisk, @OperMesto, @Aktivna, @Jazik ) ";
					cmdSQL.Parameters.AddWithValue("@Lice", ParamValue(obj.Lice));
					cmdSQL.Parameters.AddWithValue("@LiceIme", ParamValue(obj.LiceIme));
					cmdSQL.Parameters.AddWithValue("@Operator", ParamValue(obj.Operator));
					cmdSQL.Parameters.AddWithValue("@SifFisk", ParamValue(obj.SifraFiskalen));
					cmdSQL.Parameters.AddWithValue("@OperMesto", ParamValue(obj.OperatorskoMesto));
					cmdSQL.Parameters.AddWithValue("@Aktivna", ParamValue(obj.Aktivno));
					cmdSQL.Parameters.AddWithValue("@Jazik", ParamValue(obj.Jazik));
					cmdSQL.ExecuteNonQuery();
				}
				
				try
				{
					trans.Commit();
				}
				catch(Exception oExSQL)
				{
					trans.Rollback();
					MessageBox.Show(oExSQL.Message.ToString());
				}
				trans = null;
			}
			catch (Exception ex)
			{
				// Commit and Rollback clear the transaction's Connection, so a non-null Connection
				// means the transaction is still open and can be rolled back.
				if (trans != null && trans.Connection != null)
				{
					trans.Rollback();
				}
				MessageBox.Show(ex.ToString());
			}
		}
		private void SetAktivnaN(SqlTransaction tran)
		{
			try
			{
				SqlCommand cmdSetAktivna =new SqlCommand();
				cmdSetAktivna.Connection = m_conn;
				// There is no WHERE clause, so every row in tblLice is marked inactive, and the
				// caller's transaction lets this be rolled back together with the caller's write.
				cmdSetAktivna.CommandText = "UPDATE tblLice SET Aktivna = 'N'";
				cmdSetAktivna.Transaction = tran;
				try
				{
					cmdSetAktivna.ExecuteNonQuery();
				}
				catch (Exception oExSQL)
				{
					// Rethrown so that SaveLice's catch rolls back the transaction.
					throw oExSQL;
				}
			}
			catch(Exception oEx)
			{
				throw oEx;
			}
		}

		public void Dispose ()
		{
			
		}

	}
}
