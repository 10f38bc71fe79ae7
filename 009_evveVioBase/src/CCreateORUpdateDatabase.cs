using System;
using System.Collections;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace evveVio.Base
{
  /// <summary>
  /// Creates the database of a work year and brings an existing one up to date, both from
  /// Database.sql in the application startup folder. The database is named Database followed by
  /// WorkYear, so a Database of Acc and a WorkYear of 2024 give Acc2024.
  /// </summary>
  public class CCreateORUpdateDatabase
  {
    //Private variables
    private const string SCRIPT_FILE = "\\Database.sql";

    /// <summary>
    /// Result of the last CreateDataBase call. It is static, so it can be read through the type as
    /// well as through an instance.
    /// </summary>
    private static bool m_IsCreate = false;

    //Constructors
    public CCreateORUpdateDatabase()
    {

    }

    /// <summary>
    /// True only when the last CreateDataBase created the database and ran every batch of the
    /// script; false before the first call and after any failure.
    /// </summary>
    public static bool IsCreate
    {
      get { return m_IsCreate; }
    }

    //Metods

    /// <summary>
    /// Creates the work-year database through master with the same credentials, then runs the
    /// whole script on it. Nothing is thrown: a missing script, a server that cannot be reached, an
    /// existing database or a failing batch all leave IsCreate false. A failing batch does not stop
    /// the later ones.
    /// </summary>
    public void CreateDataBase(CXML xml)
    {
      m_IsCreate = false;
      if (xml == null)
      {
        return;
      }

      try
      {
        // The script is read first, so a missing file creates no empty database.
        ArrayList batches = ReadScript();
        if (batches == null)
        {
          return;
        }

        string databaseName = GetDatabaseName(xml);

        using (SqlConnection masterConnection = new SqlConnection(GetConnectionString(xml, "master")))
        {
          masterConnection.Open();
          // A database name cannot be passed as a parameter; the brackets quote it and a closing
          // bracket inside the name is doubled.
          SqlCommand createCommand = new SqlCommand("CREATE DATABASE [" + databaseName.Replace("]", "]]") + "]", masterConnection);
          createCommand.CommandTimeout = 300;
          createCommand.ExecuteNonQuery();
        }
        // A failed open of the same connection string (the year did not exist yet) leaves its pool
        // answering that error for a while, so the pools are cleared before the new database opens.
        SqlConnection.ClearAllPools();

        using (SqlConnection connection = new SqlConnection(GetConnectionString(xml, databaseName)))
        {
          connection.Open();
          int failed = RunBatches(connection, batches);
          m_IsCreate = (failed == 0);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine("CreateDataBase: " + ex.Message);
        m_IsCreate = false;
      }
    }

    /// <summary>
    /// Runs the script on the existing work-year database. Batches that fail, such as a CREATE
    /// TABLE of a table that is already there or a seed row whose key is already taken, are skipped
    /// and the rest still run. Nothing is thrown, even when the database cannot be opened.
    /// </summary>
    public void UpdateDatabaze(CXML xml)
    {
      if (xml == null)
      {
        return;
      }

      try
      {
        ArrayList batches = ReadScript();
        if (batches == null)
        {
          return;
        }

        using (SqlConnection connection = new SqlConnection(GetConnectionString(xml, GetDatabaseName(xml))))
        {
          connection.Open();
          RunBatches(connection, batches);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine("UpdateDatabaze: " + ex.Message);
      }
    }

    /// <summary>
    /// Database followed by WorkYear, both trimmed.
    /// </summary>
    private static string GetDatabaseName(CXML xml)
    {
      string database = xml.Database == null ? string.Empty : xml.Database.Trim();
      string workYear = xml.WorkYear == null ? string.Empty : xml.WorkYear.Trim();
      return database + workYear;
    }

    /// <summary>
    /// Same form as the connection string of the program: SQL uses UserID and Password, WIN uses
    /// integrated security. Any other Authentisation gives an empty string, and opening it fails.
    /// </summary>
    private static string GetConnectionString(CXML xml, string catalog)
    {
      string connectionString = string.Empty;
      switch (xml.Authentisation)
      {
        case "SQL":
          connectionString = String.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", xml.Server, catalog, xml.UserID, xml.Password);
          break;
        case "WIN":
          connectionString = String.Format("data source={0};integrated security=SSPI;initial catalog={1}", xml.Server, catalog);
          break;
      }
      return connectionString;
    }

    /// <summary>
    /// Splits Database.sql into batches on the lines that hold only GO (any case). Lines that are
    /// only a comment are left out, and a batch with nothing else is dropped. Returns null when
    /// the file cannot be read.
    /// </summary>
    private static ArrayList ReadScript()
    {
      string scriptPath = Application.StartupPath + SCRIPT_FILE;
      if (!File.Exists(scriptPath))
      {
        Trace.WriteLine("Database script not found: " + scriptPath);
        return null;
      }

      string script = File.ReadAllText(scriptPath, Encoding.UTF8);
      string[] lines = script.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');

      ArrayList batches = new ArrayList();
      StringBuilder batch = new StringBuilder();
      foreach (string line in lines)
      {
        string trimmed = line.Trim();
        if (String.Compare(trimmed, "GO", StringComparison.OrdinalIgnoreCase) == 0)
        {
          AddBatch(batches, batch);
          batch = new StringBuilder();
        }
        else if (!trimmed.StartsWith("--"))
        {
          batch.Append(line);
          batch.Append("\n");
        }
      }
      // Text after the last GO is a batch too.
      AddBatch(batches, batch);

      return batches;
    }

    private static void AddBatch(ArrayList batches, StringBuilder batch)
    {
      string text = batch.ToString().Trim();
      if (text.Length != 0)
      {
        batches.Add(text);
      }
    }

    /// <summary>
    /// Runs each batch on its own, in order, and returns how many failed.
    /// </summary>
    private static int RunBatches(SqlConnection connection, ArrayList batches)
    {
      int failed = 0;
      foreach (string batch in batches)
      {
        try
        {
          SqlCommand command = new SqlCommand(batch, connection);
          command.CommandTimeout = 300;
          command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
          failed++;
          Trace.WriteLine("Database script batch skipped: " + ex.Message);
        }
      }
      return failed;
    }
  }
}
