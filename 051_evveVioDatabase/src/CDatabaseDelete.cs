/*
 * Empties a fixed set of tables and resets stored counters, all inside one SQL Server transaction
 * on the connection inherited from CSQLConnection. DeleteDatabase runs twelve DELETE statements
 * and then three parameterised UPDATEs. It commits only after every statement succeeds, and any
 * exception rolls all of them back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;
using System.Windows.Forms;

namespace evveVio.Database
{
    public class CDatabaseDelete:CSQLConnection 
    {
        public CDatabaseDelete()
		{
         
		}
		
        /// <summary>
        /// m_conn must already be open, because BeginTransaction is called on it before the try
        /// block, and a failure there is not caught by the rollback handler below.
        /// </summary>
        public void DeleteDatabase()
        {
            // Three-character code matched against Numeracija, sized to fit the NChar(3) parameter
            // it is bound to.
            string kodZaSredba = "009".Trim();
           
            // One command object is reused for every statement, so its Parameters collection grows
            // across the updates; each parameter name is added only once.
            SqlCommand dbcmd = new SqlCommand();
            dbcmd.Connection = m_conn;
            SqlTransaction transaction = m_conn.BeginTransaction();
            // Every statement must carry this transaction, because SqlClient refuses to run a
            // command on a connection that has a pending local transaction unless the command is
            // enlisted in it.
            dbcmd.Transaction = transaction;

            try
            {
                dbcmd.CommandText = "DELETE FROM tblProizvod";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblEdmerka";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblKomintent";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblIzleznaFakturaStavka";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblIzleznaFaktura";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblZiroSmetka";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblTarifa";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblPlacanje";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblLice";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblValuta";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblFakturaJazik";
                dbcmd.ExecuteNonQuery();

                dbcmd.CommandText = "DELETE FROM tblDomasnaFakturaJazik";
                dbcmd.ExecuteNonQuery();


                // Resets the counter to 0 only on the row whose Numeracija equals the code above.
                dbcmd.CommandText = "UPDATE tblTipNaDokument SET RedenBroj = @RedenBroj " +
                                    "WHERE Numeracija = @Numeracija";
                dbcmd.Parameters.Add("@Numeracija",SqlDbType.NChar,3).Value = kodZaSredba;
                dbcmd.Parameters.Add("@RedenBroj",SqlDbType.Int,4).Value = 0; 
                dbcmd.ExecuteNonQuery();


                // There is no WHERE clause, so ArhivskiBroj is set to 0 on every row of tblArhiva.
                dbcmd.CommandText = "UPDATE tblArhiva SET ArhivskiBroj = @ArhivskiBroj";
                dbcmd.Parameters.Add("@ArhivskiBroj",SqlDbType.Int,4).Value = 0;                
                dbcmd.ExecuteNonQuery();

                // Marks the DBVERSION property as Deleted in the same transaction, so the mark is
                // kept only if the deletes commit.
                dbcmd.CommandText = "UPDATE tblDBProperty SET Value = @Value " +
                        "WHERE Property = @Property";
                dbcmd.Parameters.Add("@Value", SqlDbType.VarChar).Value = "Deleted";
                dbcmd.Parameters.Add("@Property", SqlDbType.VarChar).Value = "DBVERSION";
                dbcmd.ExecuteNonQuery();
               
                transaction.Commit();
                transaction = null;
            }
            catch (Exception ex)
            {
                // Any failed statement rolls back every earlier delete and update, and the error
                // is shown and then rethrown, so callers know the delete did not happen.
                transaction.Rollback();
                MessageBox.Show(ex.ToString());
                throw;
            }
        }
    }
}
