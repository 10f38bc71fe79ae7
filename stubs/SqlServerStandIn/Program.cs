// Stand-in for SQL Server for this project: entry point, settings, and the server-wide state
// (one SQLite file per database in the data folder, backup devices, cached table schemas).
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSTANDIN_PORT"), out var p) ? p : 14330;
        string dir = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--data") dir = args[++i];
        }
        dir ??= DefaultDataDir();
        var server = new Server(Path.GetFullPath(dir));
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {server.Dir}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(server, client).Run()) { IsBackground = true }.Start();
        }
    }

    /// <summary>data/ beside the project file when run from the source tree, else a temp folder.</summary>
    static string DefaultDataDir()
    {
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "SqlServerStandIn.csproj"))) return Path.Combine(d.FullName, "data");
        return Path.Combine(Path.GetTempPath(), "sqlstandin");
    }
}

sealed class Column { public string Name; public SqlType Type; public bool NotNull, Pk; }

sealed class Table
{
    public string Name, Sql, Identity;
    public bool View;
    public List<Column> Cols = [];
}

/// <summary>The tables, views and indexes of one database, read from sqlite_master.</summary>
sealed class Schema
{
    public readonly Dictionary<string, Table> Tables = new(StringComparer.OrdinalIgnoreCase);
    public readonly List<(string Name, string Table, bool Unique, List<string> Cols)> Indexes = [];
    readonly Dictionary<string, SqlType> columns = new(StringComparer.OrdinalIgnoreCase);

    public Schema(Session s)
    {
        foreach (var r in s.Rows("SELECT type, name, tbl_name, sql FROM main.sqlite_master WHERE type IN ('table','view','index') AND name NOT LIKE 'sqlite%' ORDER BY type DESC"))
        {
            string type = (string)r[0], name = (string)r[1];
            if (type == "index")
            {
                var cols = s.Rows($"PRAGMA main.index_info(\"{name}\")").Select(c => (string)c[2]).ToList();
                Indexes.Add((name, (string)r[2], ((string)r[3] ?? "").Contains("UNIQUE", StringComparison.OrdinalIgnoreCase), cols));
                continue;
            }
            var t = new Table { Name = name, Sql = (string)r[3], View = type == "view" };
            foreach (var c in s.Rows($"PRAGMA main.table_info(\"{name}\")"))
                t.Cols.Add(new Column { Name = (string)c[1], Type = SqlType.Parse((string)c[2]), NotNull = (long)c[3] != 0, Pk = (long)c[5] != 0 });
            if (t.Sql != null && t.Sql.Contains("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase)) t.Identity = t.Cols.FirstOrDefault(c => c.Pk)?.Name;
            Tables[name] = t;
            foreach (var c in t.Cols) if (c.Type != null) columns.TryAdd(c.Name, c.Type);
        }
    }

    public SqlType ColumnType(string name) => columns.GetValueOrDefault(name);

    /// <summary>A stable object id for a name, as object_id() and sysobjects give it.</summary>
    public static long Id(string name)
    {
        // Object ids here are a hash of the lower-cased name, so an object gets the same id again
        // after a drop and re-create, unlike SQL Server, which gives each newly created object a
        // new id.
        uint h = 2166136261;
        foreach (char c in name.ToLowerInvariant()) h = (h ^ c) * 16777619;
        return (h & 0x3FFFFFFF) + 1000;
    }

    /// <summary>Objects as sysobjects lists them: (name, type, parent).</summary>
    public IEnumerable<(string Name, string Type, string Parent)> Objects()
    {
        // Only tables, views and primary-key or unique constraints are listed, whereas SQL
        // Server's sysobjects also lists system tables, procedures, defaults and other kinds of
        // object.
        foreach (var t in Tables.Values) yield return (t.Name, t.View ? "V" : "U", null);
        foreach (var i in Indexes.Where(i => i.Unique && (i.Name.StartsWith("PK", StringComparison.OrdinalIgnoreCase) || i.Name.StartsWith("UQ", StringComparison.OrdinalIgnoreCase))))
            yield return (i.Name, i.Name[..2].ToUpperInvariant(), i.Table);
        foreach (var t in Tables.Values.Where(t => !t.View && t.Cols.Any(c => c.Pk)))
        {
            var m = System.Text.RegularExpressions.Regex.Match(t.Sql ?? "", "CONSTRAINT \"([^\"]+)\" PRIMARY KEY");
            if (m.Success) yield return (m.Groups[1].Value, "PK", t.Name);
        }
    }
}

sealed class Server(string dir)
{
    public readonly string Dir = Directory.CreateDirectory(dir).FullName;
    readonly Dictionary<string, Schema> schemas = new(StringComparer.OrdinalIgnoreCase);
    readonly object gate = new();
    int nextSpid = 50;
    public int NextSpid() => Interlocked.Increment(ref nextSpid);

    string DevicesFile => Path.Combine(Dir, "devices.tsv");

    public Dictionary<string, string> Devices()
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (File.Exists(DevicesFile))
            foreach (var l in File.ReadAllLines(DevicesFile)) if (l.Split('\t') is [var n, var p]) d[n] = p;
        return d;
    }

    public void SaveDevices(Dictionary<string, string> d) => File.WriteAllLines(DevicesFile, d.Select(kv => kv.Key + "\t" + kv.Value));

    /// <summary>Database names (the .db files), master always among them.</summary>
    public List<string> Databases()
    {
        // master here is only an empty SQLite file created on demand, without the system catalog
        // that SQL Server keeps in it.
        if (!File.Exists(PathOf("master"))) using (var c = Connect(PathOf("master"))) { }
        var names = Directory.GetFiles(Dir, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)).ToList();
        names.Sort(StringComparer.OrdinalIgnoreCase);
        return names;
    }

    /// <summary>The stored spelling of a database name, or null when there is no such database.</summary>
    public string Find(string name) => Databases().FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));

    public string PathOf(string name) => Path.Combine(Dir, name + ".db");

    public static SqliteConnection Connect(string path)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 15 }.ToString());
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=15000;";
        cmd.ExecuteNonQuery();
        return c;
    }

    public Schema GetSchema(Session s)
    {
        lock (gate) if (schemas.TryGetValue(s.Database, out var sc)) return sc;
        var fresh = new Schema(s);
        lock (gate) schemas[s.Database] = fresh;
        return fresh;
    }

    public void Invalidate(string db) { lock (gate) schemas.Remove(db); }

    public void DeleteFiles(string db)
    {
        Invalidate(db);
        foreach (var ext in new[] { ".db", ".db-wal", ".db-shm" }) File.Delete(Path.Combine(Dir, db + ext));
    }
}
