/*
 * Backs up a SQL Server database to a disk file through a named backup device. The constructor
 * opens a connection using the inherited connection string. BackupDatabase switches that
 * connection to master, re-creates the dump device so it points at the target file, and then runs
 * BACKUP DATABASE against the device. Failure is reported as a false return value rather than an
 * exception.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace evveVio.Database
{
    public class CArchiveDataBase : evveVio.SQLConnection.CSQLConnection
    {
        /// <summary>
        /// Opened in the constructor and disposed at the end of BackupDatabase, so each instance
        /// serves one backup.
        /// </summary>
        private SqlConnection m_SqlConn;

        public CArchiveDataBase()
        {
            String strProvider = SQLConnection.CSQLConnection.GetConnectinString();

            if (m_SqlConn == null)
            {
                m_SqlConn = new SqlConnection(strProvider);
            }
            if (m_SqlConn.State == ConnectionState.Closed)
            {
                m_SqlConn.Open();
            }

        }

        public Boolean BackupDatabase(String DatabaseName, String FilePath)
        {
            Boolean result = true;
            try
            {
                String tmpDBName = DatabaseName + "_DEVICE";
                // FilePath is joined directly, so it needs a trailing separator: DatabaseName
                // Sales with FilePath D:\bak\ gives device Sales_DEVICE and file
                // D:\bak\Sales_BACKUP.bak.
                String Path = FilePath + DatabaseName + "_BACKUP.bak";

                // Dropping an existing device of the same name first lets repeated backups
                // re-point it at the current path instead of failing on a duplicate.
                String devicestr = "USE master " +
                                    "if  EXISTS (SELECT name FROM master..sysdevices WHERE name=@tempDBName) " +
                                    "EXEC sp_dropdevice @tempDBName " +
                                    "EXEC sp_addumpdevice 'disk', @tempDBName, @Path ";

                m_SqlConn.ChangeDatabase("master");
                SqlCommand devicecommand = new SqlCommand(devicestr, this.m_SqlConn);
                devicecommand.Parameters.Add("@tempDBName", SqlDbType.NVarChar).Value = tmpDBName;
                devicecommand.Parameters.Add("@Path", SqlDbType.NVarChar).Value = Path;
                // Three minutes instead of the default 30 seconds, since creating the device and
                // backing up can take longer.
                devicecommand.CommandTimeout = 3 * 60;
                devicecommand.ExecuteNonQuery();

                //Backup
                String backupstr = "BACKUP DATABASE @DatabaseName TO @tempDBName";

                SqlCommand sqlcommand = new SqlCommand(backupstr, this.m_SqlConn);
                sqlcommand.Parameters.Add("@DatabaseName", SqlDbType.NVarChar).Value = DatabaseName;
                sqlcommand.Parameters.Add("@tempDBName", SqlDbType.NVarChar).Value = tmpDBName;
                sqlcommand.CommandTimeout = 3 * 60;
                sqlcommand.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // An exception from either command is swallowed and surfaces only as false.
                result = false;
            }
            finally
            {
                // Runs on success and failure alike, releasing the connection after every call.
                if (m_SqlConn.State == ConnectionState.Open)
                {
                    m_SqlConn.Close();
                }
                m_SqlConn.Dispose();
            }
            return result;
        }

    }
}
