/*
 * Writes guest records to tblGostin over the connection shared through CSQLConnection.m_conn.
 * SaveKorisnik upserts one guest: a parameterized SELECT decides between UPDATE and INSERT, and
 * only that write runs inside a transaction. InsertGostin adds a whole CCollGostin in one
 * transaction and skips guests whose GuestID already exists. Errors are shown in a message box
 * rather than thrown.
 */
using System;
using System.Windows.Forms;
using evveVio.SQLConnection;
using System.Data.SqlClient;

namespace evmeTor
{
	public interface IDBGostin
	{
		bool SaveKorisnik(IGostin Gostin);
	}

	public class CDBGostin : CSQLConnection, IDisposable
	{

		public CDBGostin()
		{
		}

		/// <summary>
		/// Every value is sent as NVarChar, and a null string becomes an empty string, so no column
		/// receives NULL from these parameters.
		/// </summary>
		private static void AddParameter(SqlCommand cmd, string name, string value)
		{
			cmd.Parameters.Add(name, System.Data.SqlDbType.NVarChar).Value = value == null ? string.Empty : value;
		}

		private static void AddGostinParameters(SqlCommand cmd, IGostin Gostin)
		{
			AddParameter(cmd, "@Ime", Gostin.Ime);
			AddParameter(cmd, "@Prezime", Gostin.Prezime);
			AddParameter(cmd, "@Adresa", Gostin.Adresa);
			AddParameter(cmd, "@Mesto", Gostin.Mesto);
			AddParameter(cmd, "@PostenskiBroj", Gostin.PostenskiBroj);
			AddParameter(cmd, "@BrojLicnaKarta", Gostin.BrLicnaKarta);
			AddParameter(cmd, "@Telefon", Gostin.Telefon);
			AddParameter(cmd, "@BrojPasos", Gostin.BrPasos);
			AddParameter(cmd, "@Email", Gostin.email);
			AddParameter(cmd, "@CreditCard", Gostin.CreditCard);
		}

		#region "Save Korisnik"
		public bool  SaveKorisnik(IGostin Gostin)
		{
			// A failed command is rolled back and returns false, as do failures before or
			// around the transaction.
			bool bRetVal = true;

			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = CSQLConnection.m_conn;
				cmd.CommandText = "SELECT * FROM tblGostin WHERE GuestID = @GuestID ";
				AddParameter(cmd, "@GuestID", Gostin.GuestID);
				SqlDataReader rdr = cmd.ExecuteReader();

				// The reader must be closed before the same command and connection run the write,
				// because a connection serves only one open reader unless multiple active result
				// sets are enabled. The @GuestID parameter added for the SELECT stays on the
				// command and is reused by both statements.
				if(rdr.HasRows)
				{
					rdr.Close();
					cmd.CommandText = "UPDATE tblGostin SET Ime = @Ime"
						+ ", Prezime = @Prezime , Adresa = @Adresa"
						+ ",Mesto = @Mesto,  PostenskiBroj = @PostenskiBroj"
						+ ", BrojLicnaKarta = @BrojLicnaKarta, Telefon = @Telefon"
						+ ", BrojPasos = @BrojPasos, Email = @Email, CreditCard = @CreditCard"
						+ ", AvCreditCard = @AvCreditCard" 
						+ " WHERE GuestID = @GuestID ";
					AddGostinParameters(cmd, Gostin);
					cmd.Parameters.Add("@AvCreditCard", System.Data.SqlDbType.DateTime).Value = Gostin.AvalibleCreditCard;
				}
				else
				{
					rdr.Close();
					cmd.CommandText = "INSERT INTO tblGostin ( GuestID, Ime, Prezime, Adresa, Mesto, PostenskiBroj, BrojLicnaKarta, Telefon, BrojPasos, Email, CreditCard, AvCreditCard) "
						+ " VALUES ("
						+ "@GuestID, "
						+ "@Ime, "
						+ "@Prezime, "
						+ "@Adresa, "
						+ "@Mesto, "
						+ "@PostenskiBroj, "
						+ "@BrojLicnaKarta, "
						+ "@Telefon, "
						+ "@BrojPasos, "
						+ "@Email, "
						+ "@CreditCard, " + "@AvCreditCard )";
					AddGostinParameters(cmd, Gostin);
					cmd.Parameters.Add("@AvCreditCard", System.Data.SqlDbType.DateTime).Value = Gostin.AvalibleCreditCard;
				}
				// The transaction starts after the existence check, so it covers only the UPDATE
				// or INSERT.
				SqlTransaction transaction = CSQLConnection.m_conn.BeginTransaction();
				cmd.Transaction = transaction;

				try
				{
					cmd.ExecuteNonQuery();

					transaction.Commit();
				}
				catch(Exception e)
				{
					transaction.Rollback();
					MessageBox.Show(e.Message.ToString());
					bRetVal = false;
				}

				transaction = null;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message.ToString());
				bRetVal = false;
			}
			return bRetVal;
		}
		#endregion

		#region "InsertGostin"
		public void InsertGostin(CCollGostin collGostin)
		{
			SqlTransaction transaction = null;

			try
			{
				transaction = CSQLConnection.m_conn.BeginTransaction();

				// Iteration goes through the ArrayList enumerator returned by
				// CCollGostin.GetEnumerator, so every guest loaded into the collection is visited.
				foreach(CGostin gostin in collGostin)
				{
					SqlCommand cmdSelect = new SqlCommand();
					cmdSelect.Connection = CSQLConnection.m_conn;
					cmdSelect.Transaction = transaction;
					// The IF on the count makes the INSERT do nothing for a GuestID already in the
					// table; existing rows are left unchanged, not updated.
					cmdSelect.CommandText = "if " 
						+ " (SELECT count (tblGostin.GuestID) FROM tblGostin WHERE tblGostin.GuestID=@GuestID) = 0 INSERT INTO tblGostin (GuestID, Ime, Prezime, Adresa, Mesto, PostenskiBroj, BrojLicnaKarta, Telefon, BrojPasos, Email, CreditCard, AvCreditCard) "
						+ " VALUES ("
						+ "@GuestID, "
						+ "@Ime, "
						+ "@Prezime, "
						+ "@Adresa, "
						+ "@Mesto, "
						+ "@PostenskiBroj, "
						+ "@BrojLicnaKarta, "
						+ "@Telefon, "
						+ "@BrojPasos, "
						+ "@Email, "
						+ "@CreditCard, " + "@AvCreditCard )";
					AddParameter(cmdSelect, "@GuestID", gostin.GuestID);
					AddGostinParameters(cmdSelect, gostin);
					cmdSelect.Parameters.Add("@AvCreditCard", System.Data.SqlDbType.DateTime).Value = gostin.AvalibleCreditCard;

					// An error here jumps to the outer catch, which rolls back the open
					// transaction and shows it.
					cmdSelect.ExecuteNonQuery();
				}
				try
				{
					transaction.Commit();
				}
				catch(Exception e)
				{
					transaction.Rollback();
					MessageBox.Show(e.Message.ToString());
				}

				transaction = null;
			}
			catch(Exception e)
			{
				// After a commit or rollback the transaction's Connection is null, so this rolls
				// back only a transaction that is still pending.
				if(transaction != null && transaction.Connection != null)
					transaction.Rollback();
				MessageBox.Show(e.ToString());
			}
		}
		#endregion

		public void Dispose()
		{
		}
	}
}
