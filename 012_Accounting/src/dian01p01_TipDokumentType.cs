/*
 * Writes document types to tblTipNaDokument through the inherited m_conn, using Numeracija as the
 * key that identifies a row. SaveTipNaDokument stores a single type, updating the row when the key
 * already exists and inserting one when it does not. InsertTipDokument walks a loaded
 * CColTipNaDokument and, inside one transaction, inserts only the types whose key is not yet in
 * the table, so it never changes rows that already exist. Neither method opens m_conn, and both
 * report errors in message boxes rather than throwing. ITipNaDokument lists the six values that
 * both methods write.
 */
using System;
using ZalmeDor.Services;
using evveVio.SQLConnection;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZalmeDor.IServices;

namespace Accounting
{
	/// <summary>
	/// Summary description for IDBTipNaDokument.
	/// </summary>
    public interface IDBTipNaDokument
    {
        /// <summary>
        /// Implementations return whether the type was stored.
        /// </summary>
        bool SaveTipNaDokument(ITipNaDokument TipNaDokument);
    }

    public class CDBTipNaDokument : CSQLConnection, IDBTipNaDokument, IDisposable
    {
        public CDBTipNaDokument()
        {
        }

        /// <summary>
        /// Numeracija is the match key: a type whose Numeracija already exists is updated in place,
        /// otherwise a new row is inserted. Returns false when the lookup or the write fails.
        /// </summary>
        public bool SaveTipNaDokument(ITipNaDokument TipNaDokument)
        {
            bool bSave= true;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblTipNaDokument WHERE Numeracija = @Numeracija ";
                // A null Numeracija is sent as an empty string, so it matches the row stored with
                // an empty key.
                cmd.Parameters.AddWithValue("@Numeracija", TipNaDokument.Numeracija ?? "");
                SqlDataReader readerTipNaDokument = cmd.ExecuteReader();
                // Each branch closes the reader before the command is reused, because the
                // connection cannot run another command while this reader is still open.
                if(readerTipNaDokument.HasRows)
                {
                    readerTipNaDokument.Close();
                    // Reuses the @Numeracija parameter from the lookup, so the key is written back
                    // unchanged and every row sharing that key is updated.
                    cmd.CommandText = "UPDATE tblTipNaDokument SET Dokument = @Dokument, Numeracija = @Numeracija, " +
                        "Ime = @Ime, NalogEkstenzija = @NalogEkstenzija, DefaultKomentar = @DefaultKomentar, " +
                        "RedenBroj = @RedenBroj " +
                        "WHERE Numeracija = @Numeracija ";
                }
                else
                {
                    readerTipNaDokument.Close();
                    cmd.CommandText = "INSERT INTO tblTipNaDokument (Dokument, Numeracija, Ime, NalogEkstenzija, DefaultKomentar, RedenBroj)" +
                        "VALUES (@Dokument, @Numeracija, @Ime, @NalogEkstenzija, @DefaultKomentar, @RedenBroj)";
                }
                // Added after the branch because both statements take the same values; @Numeracija
                // is already on the command from the lookup, so it is not added again.
                cmd.Parameters.AddWithValue("@Dokument", TipNaDokument.Dokument ?? "");
                cmd.Parameters.AddWithValue("@Ime", TipNaDokument.Ime ?? "");
                cmd.Parameters.AddWithValue("@NalogEkstenzija", TipNaDokument.NalogEkstenzija);
                cmd.Parameters.AddWithValue("@DefaultKomentar", TipNaDokument.DefaultKomentar ?? "");
                cmd.Parameters.AddWithValue("@RedenBroj", TipNaDokument.RedenBroj);

                SqlTransaction myTrx;
                // The transaction wraps only the write; the lookup above ran before it started.
                myTrx = m_conn.BeginTransaction();
                cmd.Transaction = myTrx;
                try
                {
                    cmd.ExecuteNonQuery();
                    myTrx.Commit();
                }
                catch(Exception ex)
                {
                    // A failed write is rolled back, reported and returned as false.
                    myTrx.Rollback();
                    MessageBox.Show(ex.Message.ToString());
                    bSave = false;
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message.ToString());
                // Catches failures in the lookup or in BeginTransaction, which happen before the
                // inner try.
                bSave = false;
            }
            return bSave;
        }

        public void InsertTipDokument(CColTipNaDokument collTipDocument)
        {
            SqlTransaction myTrx = null;
            try
            {
                myTrx = m_conn.BeginTransaction();

                // Enumerates the collection's ArrayList; if the collection was never initialised,
                // this throws and the outer catch rolls back.
                foreach(CTipNaDokument tipDocument in collTipDocument)
                {
                    // A fresh command for each item, so parameters from the previous item do not
                    // accumulate.
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.Transaction = myTrx;
                    // The server runs the INSERT only when the count is zero: for items with keys
                    // A and B where A already exists, only B is inserted and A's row is left
                    // untouched.
                    cmd.CommandText = "if  (SELECT count (tblTipNaDokument.Numeracija) FROM tblTipNaDokument WHERE " + 
                        "tblTipNaDokument.Numeracija = @Numeracija) = 0 INSERT INTO tblTipNaDokument ( " +
                        "Dokument, Numeracija, Ime, NalogEkstenzija, DefaultKomentar, RedenBroj) VALUES (" +
                        "@Dokument, @Numeracija, @Ime, @NalogEkstenzija, @DefaultKomentar, @RedenBroj)";
                    cmd.Parameters.AddWithValue("@Numeracija", tipDocument.Numeracija ?? "");
                    cmd.Parameters.AddWithValue("@Dokument", tipDocument.Dokument ?? "");
                    cmd.Parameters.AddWithValue("@Ime", tipDocument.Ime ?? "");
                    cmd.Parameters.AddWithValue("@NalogEkstenzija", tipDocument.NalogEkstenzija);
                    cmd.Parameters.AddWithValue("@DefaultKomentar", tipDocument.DefaultKomentar ?? "");
                    cmd.Parameters.AddWithValue("@RedenBroj", tipDocument.RedenBroj);
                    // An exception here jumps to the outer catch, which rolls the transaction
                    // back on m_conn.
                    cmd.ExecuteNonQuery();
                }
                
                // A failed commit is rolled back and reported here, and the method then returns
                // normally.
                try
                {
                    myTrx.Commit();
                }
                catch(Exception e)
                {
                    myTrx.Rollback();
                    MessageBox.Show(e.Message.ToString());
                }
                // Cleared so the outer catch never tries to roll back a transaction that has
                // already been committed or rolled back.
                myTrx = null;
            }
            catch(Exception e)
            {
                // myTrx is still null when BeginTransaction itself failed, so there is nothing to
                // roll back.
                if (myTrx != null)
                    myTrx.Rollback();
                MessageBox.Show(e.ToString());
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The six properties are the columns that SaveTipNaDokument and InsertTipDokument write and
    /// that RefreshDBColl reads back.
    /// </summary>
    public interface ITipNaDokument
    {
        string Dokument{get; set;}
        string Numeracija{get; set;}
        string Ime{get; set;}
        int NalogEkstenzija{get; set;}
        string DefaultKomentar{get; set;}
        int RedenBroj{get; set;}
        bool New();
        bool Save();
        bool Edit();
        bool Cancel();
    }

}
