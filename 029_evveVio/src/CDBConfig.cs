using System.Data.SqlClient;
using System.Windows.Forms;

using evveVio.Base;
using evveVio.SQLConnection;

namespace evveVio
{
	/// <summary>
	/// Summary description for CDBConfig.
	/// </summary>

    public class CDBConfig : CSQLConnection
    {
        public CDBConfig() : base()
        {
        }//end of constructor

		public void InsertConfig(CCollConfig collConfig)
		{
			SqlTransaction sqlTran = null;
			try
			{

				// Needs the inherited connection to be open already, otherwise beginning the
				// transaction throws and nothing is saved.
				sqlTran = m_conn.BeginTransaction();

                SqlCommand sqlComm;

                SqlDataReader sqlReaderr;

				foreach (CConfigObject configObject in collConfig)
				{
					sqlComm = new SqlCommand();
					sqlComm.Connection				= m_conn;
					sqlComm.Transaction				= sqlTran;

					// A null name or value is saved as an empty string instead of database null.
					sqlComm.Parameters.AddWithValue("@ImeID", configObject.ImeID ?? string.Empty);
					sqlComm.Parameters.AddWithValue("@Vrednost", configObject.Vrednost ?? string.Empty);

					sqlComm.CommandText				= "SELECT ImeID FROM tblKonfiguracija WHERE ImeID= @ImeID ";

					sqlReaderr						= sqlComm.ExecuteReader();

					// The reader must be closed before running another command on the same
					// connection, so it is closed in both branches before the write.
					if(sqlReaderr.HasRows)
					{
						sqlReaderr.Close();

                        sqlComm.CommandText			= "UPDATE tblKonfiguracija SET Vrednost = @Vrednost " +
                                                        "WHERE ImeID = @ImeID ";

						sqlComm.ExecuteNonQuery();
					}
					else
					{
						sqlReaderr.Close();

						sqlComm.CommandText			= "INSERT INTO tblKonfiguracija (ImeID,Vrednost) VALUES (@ImeID, @Vrednost) ";

						sqlComm.ExecuteNonQuery();
					}
					
					
				}

				try
				{
					// All settings are committed together; if the commit fails it is rolled back
					// and none of them are kept.
					sqlTran.Commit();
				}
				catch(System.Exception excep)
				{
					sqlTran.Rollback();
                    MessageBox.Show(excep.Message.ToString());
                }
				
				sqlTran = null;

			}
			catch(System.Exception excep)
			{
				if (sqlTran != null)
				{
					try { sqlTran.Rollback(); } catch (System.Exception) { }
					sqlTran.Dispose();
				}
                MessageBox.Show(excep.ToString());
            }
		}//end of method InsertConfig

		///////////////////////////////////////////////////////////////////////////////////////
		
		public void InsertDefaultConfig(CCollConfig collConfig)
		{
			SqlTransaction sqlTran = null;
			try
			{

				sqlTran = m_conn.BeginTransaction();

				SqlCommand sqlComm;

				foreach (CConfigObject configObject in collConfig)
				{
					sqlComm = new SqlCommand();
					sqlComm.Connection				= m_conn;
					sqlComm.Transaction				= sqlTran;

					sqlComm.Parameters.AddWithValue("@ImeID", configObject.ImeID ?? string.Empty);
					sqlComm.Parameters.AddWithValue("@Vrednost", configObject.Vrednost ?? string.Empty);
					sqlComm.Parameters.AddWithValue("@Tip", configObject.Type.ToString());
					sqlComm.Parameters.AddWithValue("@Dolzina", configObject.Dolzina);
					sqlComm.Parameters.AddWithValue("@Opis", configObject.Opis ?? string.Empty);

					// Inserts a default only when its name is not present yet; existing defaults
					// are never overwritten.
					sqlComm.CommandText				= "if  (SELECT count (tblDefaultKonfiguracija.ImeID) FROM tblDefaultKonfiguracija WHERE tblDefaultKonfiguracija.ImeID=@ImeID" +
                        ") = 0 " +
                        "INSERT INTO tblDefaultKonfiguracija ( ImeID, Vrednost, Tip, Dolzina, Opis) VALUES ( @ImeID, @Vrednost, @Tip, " +
                        "@Dolzina, @Opis) ";

					sqlComm.ExecuteNonQuery();
				}

				try
				{
					sqlTran.Commit();
				}
				catch(System.Exception excep)
				{
					sqlTran.Rollback();
                    MessageBox.Show(excep.Message.ToString());
                }
				
				sqlTran = null;

			}
			catch(System.Exception excep)
			{
				if (sqlTran != null)
				{
					try { sqlTran.Rollback(); } catch (System.Exception) { }
					sqlTran.Dispose();
				}
                MessageBox.Show(excep.ToString());
            }
		}//end of method InsertDefaultConfig

	}//end of class CDBConfig
}
