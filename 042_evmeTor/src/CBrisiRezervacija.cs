/*
 * Deletes one reservation and its service line items inside a single transaction on the inherited
 * connection m_conn, after first checking that the reservation row exists. Errors are shown in a
 * message box and not thrown, so callers get no return value or exception to act on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using evveVio.SQLConnection;

namespace evmeTor
{
    public class CBrisiRezervacija : CSQLConnection
    {
        public CBrisiRezervacija()
        {
        }

        public void BrisiRezervacijaPoID(int rezervacijaID)
        {
            SqlTransaction tran = null;
            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;
                // The transaction starts before the deletes, so a failed second delete rolls back
                // the first one too.
                tran = m_conn.BeginTransaction();
                scmd.Transaction = tran;

                scmd.CommandText = "SELECT * FROM tblRezervacija WHERE RezervacijaID = @RezervacijaID";
                scmd.Parameters.Add("@RezervacijaID", SqlDbType.Int, 4).Value = rezervacijaID;

                SqlDataReader reader = scmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // The reader must be closed before the same connection can run the deletes.
                    reader.Close();

                    scmd.CommandText= "DELETE FROM tblRezervacija WHERE RezervacijaID=@RezervacijaID ";
                    scmd.ExecuteNonQuery();

                    scmd.CommandText= "DELETE FROM tblRezervacijaUslugiStavki WHERE RezervacijaID=@RezervacijaID ";
                    scmd.ExecuteNonQuery();
                }
                if (!reader.IsClosed)
                    reader.Close();

                try
                {
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show(ex.Message.ToString());
                }
                finally
                {
                    // Clearing tran keeps the outer catch from rolling back a transaction that was
                    // already committed or rolled back here.
                    tran = null;
                }
            }
            catch (Exception ex)
            {
                // Failures before the commit roll back the pending transaction.
                if (tran != null && tran.Connection != null)
                    tran.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }
       
    }
}
