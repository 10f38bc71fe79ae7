/*
 * Writes komintent records to tblKomintent over the shared CSQLConnection.m_conn connection.
 * SaveKomintent handles one record: it reads by Firma to choose UPDATE or INSERT, then runs that
 * single statement in its own transaction. InsertKomintent adds every record of a CColKomintent in
 * one transaction and skips Firma values already in the table. Errors are shown in a MessageBox
 * rather than thrown; SaveKomintent also reports them by returning false.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.SQLConnection;


namespace Accounting
{
	public class CDBKomintent : CSQLConnection,IDBKomintent, IDisposable
	{
		public CDBKomintent()
		{
		}

		/// <summary>
		/// Null values are sent as empty strings, so every parameter has a value and the columns
		/// get '' rather than NULL.
		/// </summary>
		private static void AddParameter(SqlCommand cmd, string name, string value)
		{
			cmd.Parameters.AddWithValue(name, value == null ? string.Empty : value);
		}

		private static void AddKomintentParameters(SqlCommand cmd, IKomintent komintent, string odZemjata)
		{
			AddParameter(cmd, "@Ime", komintent.Ime);
			AddParameter(cmd, "@Adresa", komintent.Adresa);
			AddParameter(cmd, "@Oznaka", komintent.Oznaka);
			AddParameter(cmd, "@Mesto", komintent.Mesto);
			AddParameter(cmd, "@PostenskiBroj", komintent.PostenskiBroj);
			AddParameter(cmd, "@ZiroSmetka", komintent.ZiroSmetka);
			AddParameter(cmd, "@DeponentnaBanka", komintent.DeponentnaBanka);
			AddParameter(cmd, "@Telefon", komintent.Telefon);
			AddParameter(cmd, "@Telefax", komintent.Telefax);
			AddParameter(cmd, "@Kontakt", komintent.Kontakt);
			AddParameter(cmd, "@OdZemjata", odZemjata);
			AddParameter(cmd, "@Distributer", komintent.Distributer);
			AddParameter(cmd, "@Drzava", komintent.Drzava);
		}

		public bool SaveKomintent(IKomintent komintent)
		{
			bool retVal = true;
			try
			{
				 SqlCommand cmd = new SqlCommand();
				 cmd.Connection = CSQLConnection.m_conn;
				 cmd.CommandText = "SELECT * FROM tblKomintent WHERE Firma = @Firma ";
				 // This @Firma stays on cmd and is reused by the later UPDATE WHERE clause or
				 // INSERT values.
				 AddParameter(cmd, "@Firma", komintent.Firma);
				 SqlDataReader dtR= cmd.ExecuteReader();
				if (dtR.HasRows)
				{
					// The reader must be closed before the same connection can run the write
					// statement.
					dtR.Close();
					// The boolean OdZemjata is stored as "1" when true and "0" when false.
					string odZemjata = "1";
					if (komintent.OdZemjata == false)
					{
						odZemjata = "0";
					}
					cmd.CommandText = "UPDATE tblKomintent SET Ime = @Ime, Adresa = @Adresa, Oznaka = @Oznaka, Mesto = @Mesto,  PostenskiBroj = @PostenskiBroj,"
									+ "ZiroSmetka = @ZiroSmetka, DeponentnaBanka = @DeponentnaBanka,Telefon = @Telefon, telefax = @Telefax, Kontakt = @Kontakt,"
									+ "OdZemjata = @OdZemjata, Distributer = @Distributer, Drzava = @Drzava  WHERE Firma = @Firma ";
					AddKomintentParameters(cmd, komintent, odZemjata);
				}
				else
				{

					dtR.Close();
					string odZemjata = "1";
					if (komintent.OdZemjata == false)
					{
						odZemjata = "0";
					}

				cmd.CommandText = "INSERT INTO tblKomintent (Firma, Ime, Adresa, Mesto, PostenskiBroj, Drzava, ZiroSmetka, DeponentnaBanka, Telefon,"
									+ " Telefax, Kontakt, OdZemjata, Distributer, Oznaka) VALUES (@Firma, @Ime, @Adresa,  @Mesto, @PostenskiBroj, @Drzava, @ZiroSmetka , @DeponentnaBanka, @Telefon, @Telefax , @Kontakt, @OdZemjata, @Distributer, @Oznaka ) ";
				AddKomintentParameters(cmd, komintent, odZemjata);
				}
				SqlTransaction myTrans;
                // The transaction starts only after the reader is closed and wraps only the write,
                // not the existence check.
                myTrans = CSQLConnection.m_conn.BeginTransaction();
				cmd.Transaction = myTrans;
				try
				{
					cmd.ExecuteNonQuery();
					myTrans.Commit();
				}
				catch(Exception e)
				{
					// A failed write is rolled back, and the method returns false after showing
					// the message.
					myTrans.Rollback();
					MessageBox.Show(e.Message.ToString());
					retVal = false;
				}
				myTrans = null;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message.ToString());
				retVal = false;
			}
			return retVal;
		}

		public void InsertKomintent( CColKomintent collKomintent )
		{
			SqlTransaction myTrans = null;
			try
			{
				
                // One transaction covers the whole batch, so a failure rolls back every row
                // inserted so far.
                myTrans = CSQLConnection.m_conn.BeginTransaction();
				foreach  (CKomintent col in collKomintent) {
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = CSQLConnection.m_conn;
				cmd.Transaction = myTrans;
				string odZemjata = "1";
					if (col.OdZemjata == false)
					{
						odZemjata = "0";
					}

				// Existing Firma values are skipped without error; a Firma repeated within the
				// collection is also inserted only once, because later rows see earlier inserts in
				// the same transaction.
				cmd.CommandText = "if  (SELECT count (tblKomintent.Firma) FROM tblKomintent WHERE tblKomintent.Firma = @Firma) = 0 INSERT INTO tblKomintent (Firma, Ime, Adresa, Drzava, Mesto, PostenskiBroj, ZiroSmetka, DeponentnaBanka, Telefon,"
					+ " Telefax, Kontakt, OdZemjata, Distributer, Oznaka) VALUES ( @Firma, @Ime, @Adresa, @Drzava, @Mesto, @PostenskiBroj, @ZiroSmetka ,@DeponentnaBanka, @Telefon, @Telefax ,@Kontakt, @OdZemjata, @Distributer, @Oznaka ) ";
				AddParameter(cmd, "@Firma", col.Firma);
				AddParameter(cmd, "@Ime", col.Ime);
				AddParameter(cmd, "@Adresa", col.Adresa);
				AddParameter(cmd, "@Drzava", col.Drzava);
				AddParameter(cmd, "@Mesto", col.Mesto);
				AddParameter(cmd, "@PostenskiBroj", col.PostenskiBroj);
				AddParameter(cmd, "@ZiroSmetka", col.ZiroSmetka);
				AddParameter(cmd, "@DeponentnaBanka", col.DeponentnaBanka);
				AddParameter(cmd, "@Telefon", col.Telefon);
				AddParameter(cmd, "@Telefax", col.Telefax);
				AddParameter(cmd, "@Kontakt", col.Kontakt);
				AddParameter(cmd, "@OdZemjata", odZemjata);
				AddParameter(cmd, "@Distributer", col.Distributer);
				AddParameter(cmd, "@Oznaka", col.Oznaka);
				// An exception here jumps to the outer catch, which rolls back the whole batch.
				cmd.ExecuteNonQuery();
                }
				try
				{
					
					myTrans.Commit();
				}
				catch(Exception e)
				{
					myTrans.Rollback();
					MessageBox.Show(e.Message.ToString());
				}
				myTrans = null;
			}
			catch(Exception ex)
			{
				// myTrans is non-null only when the failure came after BeginTransaction; Rollback
				// is wrapped because it can throw too.
				if (myTrans != null)
				{
					try { myTrans.Rollback(); } catch (Exception) { }
					myTrans.Dispose();
				}
				MessageBox.Show(ex.ToString());
			}
		}

		#region IDBKomintent Members

		public void Dispose()
		{
		}

		#endregion
	}

}
