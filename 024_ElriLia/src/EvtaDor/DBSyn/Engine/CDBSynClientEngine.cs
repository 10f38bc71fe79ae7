using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using evveVio.Base;

namespace EvtaDor.DBSyn.Engine
{
	/// <summary>
	/// Creates a database from the schema script Database.sql beside the program, or compares an
	/// existing one with it and brings it up to date, reporting each task through TaskHandlers.
	/// The login is the program's own (Database.xml: SQL with UserID and Password, otherwise
	/// Windows authentication); the server and the database come from Open.
	/// Create: task 1 prepares the script, task 2 runs it. Synchronise: tasks 1 to 4 check tables,
	/// primary keys, foreign keys and indexes, task 5 prepares the script; the run makes a backup
	/// (task 1), runs the script (task 2) and ends with task 5.
	/// </summary>
	public class CDBSynClientEngine
	{
		private CTaskHandlers	m_TaskHandlers = new CTaskHandlers();
		private CXML			m_xml;
		private SqlConnection	m_Connection;
		private ArrayList		m_SynSQL = new ArrayList();
		private string			m_SynScript = string.Empty;

		public CTaskHandlers TaskHandlers
		{
			get { return m_TaskHandlers; }
			set { m_TaskHandlers = value == null ? new CTaskHandlers() : value; }
		}

		/// <summary>
		/// The SQL that the last SynDatabase prepared, for viewing.
		/// </summary>
		public string SynSQLScript
		{
			get { return m_SynScript; }
		}

		/// <summary>
		/// Connects to the server, to master when no database is named. Throws when it cannot.
		/// </summary>
		public void Open(string sqlServer, string databaseName)
		{
			Close();
			m_xml = new CGetAndSetXML().GetFromXML();
			if (m_xml.Authentisation != "SQL")
				m_xml.Authentisation = "WIN";
			m_xml.Server = sqlServer;
			m_xml.Database = databaseName;
			m_xml.WorkYear = string.Empty;
			m_Connection = new SqlConnection(GetConnectionString(databaseName == string.Empty ? "master" : databaseName));
			m_Connection.Open();
		}

		public void Close()
		{
			if (m_Connection != null)
				m_Connection.Dispose();
			m_Connection = null;
		}

		/// <summary>
		/// Creates the database and runs the whole script on it (CCreateORUpdateDatabase).
		/// </summary>
		public bool CreateNewDatabase(string databaseName)
		{
			Reset();
			Start(1, 1, "Preparing SQL script for " + databaseName + "...");
			if (ReadScript() == null)
				return false;
			SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sysdatabases WHERE name = @name", m_Connection);
			cmd.Parameters.Add("@name", SqlDbType.NVarChar).Value = databaseName;
			if (Convert.ToInt32(cmd.ExecuteScalar()) != 0)
			{
				Error(1, "The database " + databaseName + " already exists on " + m_xml.Server + ".");
				return false;
			}
			Done(1);

			Start(2, 1, "Creating the database " + databaseName + " on " + m_xml.Server + "...");
			m_xml.Database = databaseName;
			new CCreateORUpdateDatabase().CreateDataBase(m_xml);
			if (!CCreateORUpdateDatabase.IsCreate)
			{
				Error(2, "The database " + databaseName + " could not be created from Database.sql.");
				return false;
			}
			Done(2);
			Msg(2, "The database " + databaseName + " has been created.");
			return true;
		}

		/// <summary>
		/// Compares the database with the script and prepares the SQL that brings it up to date.
		/// True when there is something to run.
		/// </summary>
		public bool SynDatabase(string databaseName)
		{
			Reset();
			m_SynSQL.Clear();
			StringBuilder script = new StringBuilder();
			string text = ReadScript();
			if (text == null)
				return false;
			MatchCollection tables = Regex.Matches(text, @"^CREATE TABLE \[dbo\]\.\[(\w+)\] \((.*?)^\)", RegexOptions.Singleline | RegexOptions.Multiline);

			Start(1, tables.Count, "Checking the tables of " + databaseName + "...");
			ArrayList existing = new ArrayList();
			using (SqlDataReader reader = new SqlCommand("SELECT name FROM sysobjects WHERE xtype = 'U'", m_Connection).ExecuteReader())
				while (reader.Read())
					existing.Add(reader.GetString(0).ToLower());
			int missingTables = 0;
			foreach (Match table in tables)
			{
				string name = table.Groups[1].Value;
				if (!existing.Contains(name.ToLower()))
				{
					// A missing table comes with its keys when the script runs.
					missingTables++;
					script.Append(table.Value).Append("\nGO\n");
				}
				else
				{
					ArrayList columns = new ArrayList();
					using (SqlDataReader reader = new SqlCommand("SELECT TOP 0 * FROM [dbo].[" + name + "]", m_Connection).ExecuteReader())
						for (int i = 0; i < reader.FieldCount; i++)
							columns.Add(reader.GetName(i).ToLower());
					foreach (Match column in Regex.Matches(table.Groups[2].Value, @"^\s*\[(\w+)\]\s+(.*?),?\s*$", RegexOptions.Multiline))
						if (!columns.Contains(column.Groups[1].Value.ToLower()))
							m_SynSQL.Add("ALTER TABLE [dbo].[" + name + "] ADD [" + column.Groups[1].Value + "] " + column.Groups[2].Value);
				}
				Step(1);
			}
			Done(1);

			// Keys and indexes outside the tables stand in their own batches of the script; the
			// update runs them, and one that is already there is skipped.
			CheckBatches(2, text, @"ALTER TABLE .*PRIMARY KEY", "primary keys", script);
			CheckBatches(3, text, @"FOREIGN KEY|REFERENCES", "foreign keys", script);
			CheckBatches(4, text, @"CREATE\s+(UNIQUE\s+)?((NON)?CLUSTERED\s+)?INDEX", "indexes", script);

			Start(5, m_SynSQL.Count + 1, "Preparing the SQL script...");
			StringBuilder alter = new StringBuilder();
			foreach (string sql in m_SynSQL)
			{
				alter.Append(sql).Append("\nGO\n");
				Step(5);
			}
			m_SynScript = alter.ToString() + script.ToString();
			Step(5);
			bool synNeeded = m_SynSQL.Count > 0 || missingTables > 0;
			Msg(5, synNeeded ? m_SynSQL.Count + " column(s) and " + missingTables + " table(s) are missing in " + databaseName + "."
				: "The database " + databaseName + " is up to date.");
			Done(5);
			return synNeeded;
		}

		/// <summary>
		/// Backs the database up, then runs the prepared SQL and the script (CCreateORUpdateDatabase).
		/// </summary>
		public bool RunSynDBSQL(string databaseName)
		{
			Reset();
			string path = Path.Combine(Path.GetTempPath(), databaseName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
			Start(1, 1, "Backing up " + databaseName + " to " + path + "...");
			try
			{
				SqlCommand cmd = new SqlCommand("BACKUP DATABASE @DatabaseName TO DISK = @Path", m_Connection);
				cmd.Parameters.Add("@DatabaseName", SqlDbType.NVarChar).Value = databaseName;
				cmd.Parameters.Add("@Path", SqlDbType.NVarChar).Value = path;
				cmd.CommandTimeout = 300;
				cmd.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				Error(1, "The backup failed, so the database was not changed: " + ex.Message);
				return false;
			}
			Step(1);
			Done(1);

			Start(2, m_SynSQL.Count + 1, "Running the SQL script on " + databaseName + "...");
			int failed = 0;
			foreach (string sql in m_SynSQL)
			{
				try
				{
					new SqlCommand(sql, m_Connection).ExecuteNonQuery();
				}
				catch (SqlException ex)
				{
					failed++;
					Error(2, sql + ": " + ex.Message);
				}
				Step(2);
			}
			m_xml.Database = databaseName;
			new CCreateORUpdateDatabase().UpdateDatabaze(m_xml);
			Step(2);
			Done(2);
			if (failed == 0)
				Msg(2, "The database " + databaseName + " is up to date. Backup: " + path);
			Done(5);
			return failed == 0;
		}

		#region private methods
		private string GetConnectionString(string catalog)
		{
			if (m_xml.Authentisation == "SQL")
				return String.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", m_xml.Server, catalog, m_xml.UserID, m_xml.Password);
			return String.Format("data source={0};integrated security=SSPI;initial catalog={1}", m_xml.Server, catalog);
		}

		/// <summary>
		/// The text of Database.sql beside the program, or null (reported as an error of task 1).
		/// </summary>
		private string ReadScript()
		{
			string path = Path.Combine(Application.StartupPath, "Database.sql");
			if (!File.Exists(path))
			{
				Error(1, "The schema script " + path + " was not found.");
				return null;
			}
			return File.ReadAllText(path, Encoding.UTF8).Replace("\r\n", "\n");
		}

		private void CheckBatches(int taskID, string text, string pattern, string what, StringBuilder script)
		{
			ArrayList found = new ArrayList();
			foreach (string batch in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
				if (!batch.TrimStart().StartsWith("CREATE TABLE") && Regex.IsMatch(batch, pattern, RegexOptions.IgnoreCase))
					found.Add(batch.Trim());
			Start(taskID, found.Count + 1, "Checking " + what + "...");
			foreach (string batch in found)
			{
				script.Append(batch).Append("\nGO\n");
				Step(taskID);
			}
			Step(taskID);
			Done(taskID);
		}

		private void Reset()
		{
			if (m_TaskHandlers.ResetTasks != null) m_TaskHandlers.ResetTasks(0);
		}

		private void Start(int taskID, int nrSteps, string msg)
		{
			if (m_TaskHandlers.StartTask != null) m_TaskHandlers.StartTask(taskID);
			if (m_TaskHandlers.SetNrStepts != null) m_TaskHandlers.SetNrStepts(taskID, nrSteps);
			Msg(taskID, msg);
		}

		private void Step(int taskID)
		{
			if (m_TaskHandlers.UpdateStep != null) m_TaskHandlers.UpdateStep(taskID);
		}

		private void Done(int taskID)
		{
			if (m_TaskHandlers.DoneTask != null) m_TaskHandlers.DoneTask(taskID);
		}

		private void Msg(int taskID, string msg)
		{
			if (m_TaskHandlers.TaskMsg != null) m_TaskHandlers.TaskMsg(taskID, msg);
		}

		private void Error(int taskID, string msg)
		{
			if (m_TaskHandlers.ErrorMsg != null) m_TaskHandlers.ErrorMsg(taskID, msg);
		}
		#endregion
	}
}
