/*
 * Stores one StornoVreme value in tblTaksa over the inherited m_conn connection. It first checks
 * whether the table has any rows, then either updates the column on every row or inserts a new row
 * holding only that value. Errors are shown to the user in a message box and not rethrown, so a
 * caller gets no sign that the write failed. An empty event-args type and a matching handler
 * delegate are declared beside it.
 */
using System;

using evveVio.SQLConnection;

namespace evmeTor
{
    #region EscapeFromTaksaIStornoVreme

    public class EscapeFromTaksaIStornoVremeEventArgs : EventArgs
    {
        public EscapeFromTaksaIStornoVremeEventArgs()
        {
        }
    }

    public delegate void EscapeFromTaksaIStornoVremeEventHandler(object sender, EscapeFromTaksaIStornoVremeEventArgs arg);

    #endregion

    public class CDBTaksaIStornoVreme : CSQLConnection
    {
        #region Constructors

        public CDBTaksaIStornoVreme()
        {
           
        }

        #endregion

        #region Methods

        public void ChangeTaksaIStornoVreme(int StornoVreme)
        {
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                cmd.Connection = m_conn;

                cmd.CommandText = "SELECT * FROM tblTaksa";
                System.Data.SqlClient.SqlDataReader Reader = cmd.ExecuteReader();

                // HasRows only says whether the SELECT returned anything, and each branch closes
                // the reader before reusing the command, because SqlClient refuses to run another
                // command while a reader is open on the connection.
                if (Reader.HasRows)
                {
                    Reader.Close();
                    // There is no WHERE clause, so every row gets the same value: with three rows
                    // and StornoVreme 30, all three rows end up at 30.
                    cmd.CommandText = "UPDATE tblTaksa SET StornoVreme = @StornoVreme ";

                    // The command starts with no parameters and only one branch runs, so exactly
                    // one @StornoVreme parameter is ever added.
                    cmd.Parameters.Add("@StornoVreme",System.Data.SqlDbType.Int,4).Value = StornoVreme;

                    cmd.ExecuteNonQuery();

                }
                else
                {
                    Reader.Close();
                    cmd.CommandText = "INSERT INTO tblTaksa ( StornoVreme) VALUES (@StornoVreme) ";

                    cmd.Parameters.Add("@StornoVreme",System.Data.SqlDbType.Int,4).Value = StornoVreme;

                  
                    cmd.ExecuteNonQuery();
                }
              System.Data.SqlClient.SqlTransaction trans = m_conn.BeginTransaction();
                cmd.Transaction = trans;

                try
                {
                    trans.Commit();
                }
                catch (Exception ex2)
                {

                    trans.Rollback();
                    System.Windows.Forms.MessageBox.Show(ex2.Message.ToString());
                }
                trans = null;

            }
            catch (Exception ex)
            {

                // Any failure in the select or the write lands here and is only displayed, and the
                // method then returns normally.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }

        }
      
        #endregion
    }
}
