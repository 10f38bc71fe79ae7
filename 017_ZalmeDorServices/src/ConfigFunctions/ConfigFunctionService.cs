/*
 * Reads and writes configuration entries keyed by ImeID in two tables: tblKonfiguracija holds
 * values set per entry, and tblDefaultKonfiguracija holds the full definition of each entry. Every
 * method looks up ISqlConnectionService from the service manager, throws if it is missing, and
 * runs its commands on the connection that service hands out. GetConfig prefers a tblKonfiguracija
 * value and takes Tip, Dolzina, Opis and Ogranicuvanje from the default row. GetDefaultConfig
 * reads the default row alone. The two save methods first query the key to choose between UPDATE
 * and INSERT.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using evveVio.Base;

namespace ZalmeDor.Services.ConfigFunctions {
    /// <summary>
    /// Summary description for ConfigFunctionService.
    /// </summary>
    public class ConfigFunctionService : AbstractService, IConfigFunction {
        public ConfigFunctionService() {
        }

        /// <summary>
        /// Only the base initialization and the flag happen here. No connection is resolved up
        /// front, so every method fetches ISqlConnectionService at call time.
        /// </summary>
        public override void InitializeService() {
            base.InitializeService();

            m_isInitialize = true;
        }

        #region IConfigFunction Members

        /// <summary>
        /// Methos for select fom database by ImeID
        /// </summary>
        public IConfigObject GetConfig(string ImeID) {
            ISqlConnectionService sqlService = (ISqlConnectionService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ISqlConnectionService));
            if (sqlService == null)
                throw new Exception("ISqlConnectionService could not be found!");

            IConfigObject configObject = null;
            // The IF picks the SELECT on the server. With no tblKonfiguracija row for the key, the
            // default row comes back as it is. Otherwise the stored ImeID and Vrednost come joined
            // to the default row's other four columns, so a key found only in tblKonfiguracija
            // returns no rows at all. Both branches yield the same six column names, so the
            // reading code below serves either.
            string query = "if  (SELECT count (tblKonfiguracija.ImeID) FROM tblKonfiguracija WHERE tblKonfiguracija.ImeID=@ImeID) = 0 " +
                "SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Vrednost, tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Dolzina, " +
                "tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje " +
                "FROM tblDefaultKonfiguracija " +
                "WHERE ImeID=@ImeID " +
                "else " +
                "SELECT tblKonfiguracija.ImeID, tblKonfiguracija.Vrednost " +
                ",tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje " +
                "FROM tblDefaultKonfiguracija INNER JOIN tblKonfiguracija " +
                "ON tblDefaultKonfiguracija.ImeID = tblKonfiguracija.ImeID WHERE tblKonfiguracija.ImeID=@ImeID " ; 

            SqlDataReader reader = null;
            try {
                SqlCommand cmd = new SqlCommand(query, sqlService.SQLConnection);

                cmd.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = ImeID;

                reader = cmd.ExecuteReader();
                // Only the first row is read. Any further rows for the same key are ignored.
                if (reader.HasRows) {

                    reader.Read();
                    configObject = new CConfigObject();
                    configObject.ImeID = reader["ImeID"].ToString().Trim();
                    configObject.Vrednost = reader["Vrednost"].ToString().Trim();

                    string type = reader["Tip"].ToString().Trim();
                    // Tip must hold the exact name of a ConfigObjectEnumeration member. Enum.Parse
                    // throws on any other text, including an empty string.
                    configObject.Type = (ConfigObjectEnumeration)Enum.Parse(typeof(ConfigObjectEnumeration), type);
                    // Convert.ToInt32 throws on a DBNull column, so Dolzina and Ogranicuvanje must
                    // not be NULL in the default row.
                    configObject.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                    configObject.Opis = reader["Opis"].ToString().Trim();
                    configObject.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);
                }

                // Closing the reader frees the shared connection, which can carry only one open
                // reader at a time unless multiple active result sets are enabled.
                if (!reader.IsClosed)
                    reader.Close();
            }
            catch (Exception) {
                // Every failure, from the query or from converting a column, ends here and is not
                // passed on. The method then returns configObject as it stands, which is null
                // unless the failure came after the object was created.
                if (reader != null && !reader.IsClosed)
                    reader.Close();
            }

            return configObject;
        }

        public IConfigObject GetDefaultConfig(string ImeID) {
            ISqlConnectionService sqlService = (ISqlConnectionService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ISqlConnectionService));
            if (sqlService == null)
                throw new Exception("ISqlConnectionService could not be found!");

            string SqlText = ImeID;
            // The SERIALIZABLE table hint keeps range locks on the rows read until the surrounding
            // transaction ends. With no explicit transaction open on the connection, they last
            // only for this statement.
            string query = "SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Vrednost, tblDefaultKonfiguracija.Tip, " +
                "tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje " +
                " FROM tblDefaultKonfiguracija  WITH ( SERIALIZABLE ) WHERE ImeID= @ImeID ";

            SqlCommand objCommand = new SqlCommand(query, sqlService.SQLConnection);
            objCommand.Parameters.Add("@ImeID", System.Data.SqlDbType.NVarChar).Value = SqlText;

            IConfigObject configObject = null;
            // The reader is opened outside the try, so a failing query goes straight to the caller
            // and there is no reader to close.
            SqlDataReader objReader = objCommand.ExecuteReader();

            try {
                if (objReader.HasRows) {

                    objReader.Read();
                    configObject = new CConfigObject();
                    configObject.ImeID = objReader["ImeID"].ToString().Trim();
                    configObject.Vrednost = objReader["Vrednost"].ToString().Trim();

                    string type = objReader["Tip"].ToString().Trim();
                    configObject.Type = (ConfigObjectEnumeration)Enum.Parse(typeof(ConfigObjectEnumeration), type);
                    configObject.Dolzina = Convert.ToInt32(objReader["Dolzina"]);
                    configObject.Opis = objReader["Opis"].ToString().Trim();
                    configObject.Ogranicuvanje = Convert.ToInt32(objReader["Ogranicuvanje"]);

                }

                if (!objReader.IsClosed)
                    objReader.Close();
            }
            catch (Exception ae) {
                throw ae;
            }
            finally {
                // This runs on both paths and closes the reader when conversion of a column threw.
                // On success the earlier Close has already run, and this check skips it. Unlike
                // GetConfig, errors here reach the caller.
                if (!objReader.IsClosed)
                    objReader.Close();
            }

            return configObject;
        }

        /// <summary>
        /// Only ImeID and Vrednost are stored, both trimmed. GetConfig takes the remaining fields
        /// from the default row. A null ImeID throws before any query runs, and a null Vrednost
        /// throws before any write. The method returns true or throws, never false.
        /// </summary>
        public bool SaveConfig(IConfigObject configObject) {
            ISqlConnectionService sqlService = (ISqlConnectionService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ISqlConnectionService));
            if (sqlService == null)
                throw new Exception("ISqlConnectionService could not be found!");

            string SqlText = "SELECT * FROM tblKonfiguracija WHERE ImeID = @ImeID";

            SqlCommand objCommand = new SqlCommand(SqlText, sqlService.SQLConnection);

            objCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
            SqlDataReader objReader = objCommand.ExecuteReader();

            SqlCommand objSql = new SqlCommand();

            // Existence is decided by whether the SELECT returned any row. Each branch closes the
            // reader before running its own command on the same connection.
            if (objReader.HasRows) { // znaci vekje veke mora da go napravime update po toj broj

                objReader.Close();
                string queryUpdate = "UPDATE tblKonfiguracija SET Vrednost=@Vrednost " +
                                        "WHERE ImeID = @ImeID ";

                SqlCommand objSqlUpdate = new SqlCommand(queryUpdate, sqlService.SQLConnection);
                objSqlUpdate.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                objSqlUpdate.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();


                objSqlUpdate.ExecuteNonQuery();
                objSql = objSqlUpdate;
            }
            else {
                objReader.Close();
                string queryInsert = "INSERT INTO tblKonfiguracija ( ImeID, Vrednost " +
                     ") VALUES ( @ImeID, @Vrednost ) ";

                SqlCommand objSqlInsert = new SqlCommand(queryInsert, sqlService.SQLConnection);
                objSqlInsert.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                objSqlInsert.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();

                objSqlInsert.ExecuteNonQuery();
                objSql = objSqlInsert;
            }


            SqlTransaction objTransaction = null;

            //Create transaction
            objTransaction = sqlService.SQLConnection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            try {
                // assign the transaction to the the instance of SqlCommand
                objSql.Transaction = objTransaction;

                objTransaction.Commit();
            }
            catch (Exception ae) {
                //Rollback the transaction
                if (objTransaction != null)
                    objTransaction.Rollback();
                throw ae;
            }
            finally {
                if (objTransaction != null)
                    objTransaction.Dispose();
                objTransaction = null;
            }
            return true;
        }

        #endregion

        #region IConfigFunctionService Members

        /// <summary>
        /// Upserts the complete definition row, all six fields. Type is stored as its enum member
        /// name, so GetConfig and GetDefaultConfig can read it back with Enum.Parse. A null ImeID,
        /// Vrednost or Opis throws a NullReferenceException before anything is written. Returns
        /// true or throws.
        /// </summary>
        public bool SaveDefaultConfig(IConfigObject configObject) {
            ISqlConnectionService sqlService = (ISqlConnectionService)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ISqlConnectionService));
            if (sqlService == null)
                throw new Exception("ISqlConnectionService could not be found!");

            string SqlText = "SELECT * FROM tblDefaultKonfiguracija WHERE ImeID = @ImeID";

            SqlCommand objCommand = new SqlCommand(SqlText, sqlService.SQLConnection);

            objCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
            SqlDataReader objReader = objCommand.ExecuteReader();

            SqlCommand objSql = new SqlCommand();

            if (objReader.HasRows) { // znaci vekje veke mora da go napravime update po toj broj

                objReader.Close();
                // Here the command is only built, not run. Both branches hand the chosen command
                // to the transaction block below.
                string queryUpdate = "UPDATE tblDefaultKonfiguracija SET Vrednost=@Vrednost, Tip = @Tip, Dolzina = @Dolzina, Opis = @Opis, Ogranicuvanje = @Ogranicuvanje " +
                                      "WHERE ImeID = @ImeID ";

                SqlCommand objSqlUpdate = new SqlCommand(queryUpdate, sqlService.SQLConnection);
                objSqlUpdate.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                objSqlUpdate.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
                // ToString on the enum gives the member name, the same text that the readers parse
                // back.
                objSqlUpdate.Parameters.Add("@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
                objSqlUpdate.Parameters.Add("@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
                objSqlUpdate.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
                objSqlUpdate.Parameters.Add("@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;

                objSql = objSqlUpdate;
            }
            else {
                objReader.Close();
                string queryInsert = "INSERT INTO tblDefaultKonfiguracija ( ImeID, Vrednost, " +
                    "Tip, Dolzina, Opis, Ogranicuvanje " +
                     ") VALUES ( @ImeID, @Vrednost, @Tip, @Dolzina, @Opis, @Ogranicuvanje ) ";

                SqlCommand objSqlInsert = new SqlCommand(queryInsert, sqlService.SQLConnection);
                objSqlInsert.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                objSqlInsert.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
                objSqlInsert.Parameters.Add("@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
                objSqlInsert.Parameters.Add("@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
                objSqlInsert.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
                objSqlInsert.Parameters.Add("@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;

                objSql = objSqlInsert;
            }


            SqlTransaction objTransaction = null;

            //Create transaction
            objTransaction = sqlService.SQLConnection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            // The chosen UPDATE or INSERT runs inside a serializable transaction. On failure it is
            // rolled back and the exception is rethrown, and the transaction is disposed either
            // way.
            try {
                // assign the transaction to the the instance of SqlCommand
                objSql.Transaction = objTransaction;
                objSql.ExecuteNonQuery();

                objTransaction.Commit();
            }
            catch (Exception ae) {
                //Rollback the transaction
                if (objTransaction != null)
                    objTransaction.Rollback();
                throw ae;
            }
            finally {
                if (objTransaction != null)
                    objTransaction.Dispose();
                objTransaction = null;
            }
            return true;
        }

        #endregion
    }
}
