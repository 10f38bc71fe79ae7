// Stand-in for SQL Server for this project: DDL (tables, indexes, views), databases, BACKUP and
// RESTORE, the backup-device procedures, and the system views (sysdatabases, sysobjects...).
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed partial class Session
{
    static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    /// <summary>Reads a possibly qualified name (db.dbo.name, [dbo].[name]) and returns its last part.</summary>
    static string ObjName(List<Tok> t, ref int i)
    {
        string name = t[i++].Text;
        while (i < t.Count && t[i].IsOp(".")) { i++; if (i < t.Count && t[i].IsName) name = t[i++].Text; }
        return name;
    }

    void Ddl(List<Tok> t, string k)
    {
        int j = 1;
        while (j < t.Count && t[j].Is("UNIQUE", "CLUSTERED", "NONCLUSTERED")) j++;
        string what = t[j].Text.ToUpperInvariant();
        int i = j + 1;
        switch (k, what)
        {
            case ("CREATE", "TABLE"): CreateTable(t); break;
            case ("CREATE", "INDEX"):
                var ix = ObjName(t, ref i); i++;
                var on = ObjName(t, ref i);
                CreateIndex(ix, on, Split(t, i + 1, Translator.Close(t, i)).Select(p => p[0].Text), t.Take(j).Any(x => x.Is("UNIQUE")));
                break;
            case ("CREATE", "VIEW"):
                var view = ObjName(t, ref i);
                while (!t[i].Is("AS")) i++;
                Query($"CREATE VIEW {Q(view)} AS {NewTranslator().Translate(t[(i + 1)..])}");
                break;
            case ("ALTER", "TABLE"): AlterTable(t); break;
            case ("DROP", "TABLE" or "VIEW" or "INDEX"):
                bool ifExists = t[i].Is("IF"); if (ifExists) i += 2;
                foreach (var p in Split(t, i, t.Count))
                {
                    int x = 0; var name = p.Count > 1 && p[1].Is("ON") ? p[0].Text : ObjName(p, ref x);
                    Query($"DROP {what} {(ifExists ? "IF EXISTS " : "")}{Q(name)}");
                }
                break;
            case ("TRUNCATE", "TABLE"):
                var table = ObjName(t, ref i);
                Query($"DELETE FROM {Q(table)}");
                if (Schema.Tables.GetValueOrDefault(table)?.Identity != null) Query("DELETE FROM sqlite_sequence WHERE name = ?", null, table);
                break;
            default: w.Message(false, 0, 0, $"{k} {what} is ignored by the SQL Server stand-in."); break;
        }
        Server.Invalidate(Database);
        Done(0, 0, false);
    }

    void CreateIndex(string name, string table, IEnumerable<string> cols, bool unique) =>
        Query($"CREATE {(unique ? "UNIQUE " : "")}INDEX {Q(name)} ON {Q(table)} ({string.Join(", ", cols.Select(Q))})");

    static bool IsConstraint(List<Tok> it) => it[0].Is("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "DEFAULT");

    record ColDef(string Name, string Sql, bool Identity, long Seed, bool Pk, bool Unique);

    /// <summary>A T-SQL column definition as SQLite's: the SQL Server type name stays (it is read back as
    /// the column's declared type), text gets the SRV collation, IDENTITY becomes AUTOINCREMENT.</summary>
    ColDef ColumnDef(List<Tok> it)
    {
        string name = it[0].Text, type = ""; int j = 1;
        if (j < it.Count && it[j].IsName)
        {
            type = it[j++].Text;
            if (j < it.Count && it[j].IsOp("(")) { int c = Translator.Close(it, j); type += string.Concat(it[j..(c + 1)].Select(x => x.Text)); j = c + 1; }
        }
        bool notNull = false, ident = false, pk = false, unique = false; long seed = 1; string dflt = "";
        for (; j < it.Count; j++)
        {
            var x = it[j];
            if (x.Is("NOT") && j + 1 < it.Count && it[j + 1].Is("NULL")) { notNull = true; j++; }
            else if (x.Is("COLLATE", "CONSTRAINT")) j++;
            else if (x.Is("IDENTITY"))
            {
                ident = true;
                if (j + 1 < it.Count && it[j + 1].IsOp("(")) { seed = long.Parse(string.Concat(Split(it, j + 2, it.Count)[0].Select(a => a.Text))); j = Translator.Close(it, j + 1); }
            }
            else if (x.Is("DEFAULT"))
            {
                int e = it[j + 1].IsOp("(") ? Translator.Close(it, j + 1) + 1 : it[j + 1].IsOp("-") ? j + 3 : it[j + 1].Kind == K.Word && j + 2 < it.Count && it[j + 2].IsOp("(") ? Translator.Close(it, j + 2) + 1 : j + 2;
                dflt = $" DEFAULT ({NewTranslator().Translate(it[(j + 1)..e])})"; j = e - 1;
            }
            else if (x.Is("PRIMARY")) { pk = true; j++; }
            else if (x.Is("UNIQUE")) unique = true;
            else if (x.Is("REFERENCES")) break;
            else if (x.IsOp("(")) j = Translator.Close(it, j);
        }
        if (ident) return new(name, $"{Q(name)} INTEGER PRIMARY KEY AUTOINCREMENT", true, seed, false, false);
        var sql = $"{Q(name)} {type}" + (SqlType.Parse(type)?.IsString == true ? " COLLATE SRV" : "") + (notNull ? " NOT NULL" : "") + dflt;
        return new(name, sql, false, seed, pk, unique);
    }

    /// <summary>PRIMARY KEY / UNIQUE table constraint: its name and columns; null for others.</summary>
    static (string Name, bool Pk, List<string> Cols)? KeyConstraint(List<Tok> it, string table)
    {
        int j = it[0].Is("CONSTRAINT") ? 2 : 0;
        if (!it[j].Is("PRIMARY", "UNIQUE")) return null;
        int open = it.FindIndex(j, x => x.IsOp("("));
        var cols = Split(it, open + 1, Translator.Close(it, open)).Select(p => p[0].Text).ToList();
        return (j == 2 ? it[1].Text : (it[j].Is("PRIMARY") ? "PK_" : "UQ_") + table, it[j].Is("PRIMARY"), cols);
    }

    void CreateTable(List<Tok> t)
    {
        int i = 2; var name = ObjName(t, ref i);
        var items = Split(t, i + 1, Translator.Close(t, i));
        var defs = items.Where(it => !IsConstraint(it)).Select(ColumnDef).ToList();
        var id = defs.FirstOrDefault(d => d.Identity);
        // SQLite can only auto-number the rowid key: another primary key beside an IDENTITY column becomes UNIQUE
        var lines = defs.Select(d => d.Sql + (d.Pk && id == null ? " PRIMARY KEY" : "") + (d.Unique || d.Pk && id != null ? " UNIQUE" : "")).ToList();
        foreach (var c in items.Where(IsConstraint).Select(it => KeyConstraint(it, name)))
            if (c is var (cn, pk, cols) && !(pk && id != null && cols.Count == 1 && Same(cols[0], id.Name)))
                lines.Add($"CONSTRAINT {Q(cn)} {(pk && id == null ? "PRIMARY KEY" : "UNIQUE")} ({string.Join(", ", cols.Select(Q))})");
        bool temp = name.StartsWith('#');
        Query($"CREATE {(temp ? "TEMP " : "")}TABLE {Q(name)} (\n  {string.Join(",\n  ", lines)}\n)");
        if (temp) return;
        if (id != null && id.Seed != 1) Query("INSERT INTO sqlite_sequence (name, seq) VALUES (?, ?)", null, name, id.Seed - 1);
        DateTriggers(name);
    }

    /// <summary>Keeps date columns in one text form ('yyyy-MM-dd HH:mm:ss.fff') whatever was written,
    /// so that they compare and sort as dates.</summary>
    void DateTriggers(string table)
    {
        Server.Invalidate(Database);
        var cols = Schema.Tables.GetValueOrDefault(table)?.Cols.Where(c => c.Type?.IsDate == true).ToList();
        foreach (var s in new[] { "i", "u" }) Query($"DROP TRIGGER IF EXISTS {Q($"_dt_{table}_{s}")}");
        if (cols is not { Count: > 0 }) return;
        var body = $"BEGIN UPDATE {Q(table)} SET {string.Join(", ", cols.Select(c => $"{Q(c.Name)} = _dt({Q(c.Name)}, '{c.Type.Name}')"))} WHERE rowid = NEW.rowid; END";
        Query($"CREATE TRIGGER {Q($"_dt_{table}_i")} AFTER INSERT ON {Q(table)} {body}");
        Query($"CREATE TRIGGER {Q($"_dt_{table}_u")} AFTER UPDATE OF {string.Join(", ", cols.Select(c => Q(c.Name)))} ON {Q(table)} {body}");
    }

    /// <summary>ALTER TABLE ADD columns or key constraints (as unique indexes) and DROP COLUMN/CONSTRAINT;
    /// other changes are accepted and ignored.</summary>
    void AlterTable(List<Tok> t)
    {
        int j = 2; var table = ObjName(t, ref j);
        var tb = Schema.Tables.GetValueOrDefault(table) ?? throw new SqlError(4902, $"Cannot find the object \"{table}\" because it does not exist or you do not have permissions.");
        if (t[j].Is("WITH")) j += 2;
        if (t[j].Is("ADD"))
            foreach (var it0 in Split(t, j + 1, t.Count))
            {
                var it = it0[0].Is("COLUMN") ? it0[1..] : it0;
                if (KeyConstraint(it, table) is var (cn, pk, cols))
                {
                    if (!(pk && cols.Count == 1 && Same(cols[0], tb.Identity))) CreateIndex(cn, table, cols, true);
                }
                else if (!IsConstraint(it))
                {
                    var c = ColumnDef(it);
                    Query($"ALTER TABLE {Q(table)} ADD COLUMN {(c.Identity ? Q(c.Name) + " int" : c.Sql.Contains(" DEFAULT") ? c.Sql : c.Sql.Replace(" NOT NULL", ""))}");
                }
            }
        else if (t[j].Is("DROP"))
        {
            bool column = t[j + 1].Is("COLUMN");
            foreach (var p in Split(t, j + (column || t[j + 1].Is("CONSTRAINT") ? 2 : 1), t.Count))
                if (column) Query($"ALTER TABLE {Q(table)} DROP COLUMN {Q(p[0].Text)}");
                else if (Schema.Indexes.Any(x => Same(x.Name, p[0].Text))) Query($"DROP INDEX {Q(p[0].Text)}");
        }
        DateTriggers(table);
    }

    // ---- databases, backup and restore ----

    void CreateDatabase(string name)
    {
        if (Server.Find(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(102, $"Incorrect syntax near '{name}'.", 15);
        Server.Connect(Server.PathOf(name)).Dispose();
        Done(0, 0, false);
    }

    void DropDatabase(List<Tok> t)
    {
        int j = 2; bool ifExists = t[j].Is("IF"); if (ifExists) j += 2;
        foreach (var p in Split(t, j, t.Count))
        {
            var name = Text(p[0]); var n = Server.Find(name);
            if (n == null && ifExists) continue;
            if (n == null) throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.", 11);
            if (Same(n, "master")) throw new SqlError(3708, "Cannot drop the database 'master' because it is a system database.");
            if (Same(n, Database)) throw new SqlError(3702, $"Cannot drop database \"{n}\" because it is currently in use.");
            Server.DeleteFiles(n);
        }
        Done(0, 0, false);
    }

    string Value(Tok t) => t.Kind == K.Var ? Convert.ToString(vars.GetValueOrDefault(t.Text)?.Value ?? throw new SqlError(137, $"Must declare the scalar variable \"{t.Text}\".", 15)) : Text(t);

    /// <summary>A Windows path as the code writes it, on this machine: backslashes to '/', no drive letter.</summary>
    static string HostPath(string p)
    {
        p = p.Replace('\\', '/');
        return p.Length >= 2 && p[1] == ':' && char.IsLetter(p[0]) ? p[2..] : p;
    }

    /// <summary>TO/FROM DISK = 'path', or a backup device's name: the file on this machine.</summary>
    string Device(List<Tok> t, ref int j, string what, out string label)
    {
        if (t[j].Is("DISK")) { label = Value(t[j + 2]); j += 3; return HostPath(label); }
        var dev = Value(t[j++]);
        if (!Server.Devices().TryGetValue(dev, out label))
            throw new SqlError(3206, $"Backup device '{dev}' does not exist. To view existing backup devices, use the sys.backup_devices catalog view.") { Then = (3013, $"{what} is terminating abnormally.") };
        return HostPath(label);
    }

    static SqliteConnection OpenFile(string path, bool readOnly)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, Mode = readOnly ? SqliteOpenMode.ReadOnly : SqliteOpenMode.ReadWriteCreate }.ToString());
        c.Open();
        return c;
    }

    static void Pragma(SqliteConnection c, string sql) { using var cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery(); }

    /// <summary>BACKUP DATABASE x TO DISK = 'file' | device: the database copied into one SQLite file.</summary>
    void Backup(List<Tok> t)
    {
        if (t[1].Is("LOG")) { Done(0, 0, false); return; }
        int j = 2; var db = Value(t[j++]);
        var n = Server.Find(db) ?? throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        j++; // TO
        var path = Device(t, ref j, "BACKUP DATABASE", out var label);
        if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
            throw new SqlError(3201, $"Cannot open backup device '{label}'. Operating system error 3(The system cannot find the path specified.).") { Then = (3013, "BACKUP DATABASE is terminating abnormally.") };
        File.Delete(path);
        using (var src = Server.Connect(Server.PathOf(n)))
        using (var dst = OpenFile(path, false))
        {
            src.BackupDatabase(dst);
            Pragma(dst, "PRAGMA journal_mode=DELETE");
        }
        w.Message(false, 3014, 0, $"BACKUP DATABASE successfully processed {new FileInfo(path).Length / 8192 + 1} pages.");
        Done(0, 0, false);
    }

    /// <summary>RESTORE DATABASE x FROM DISK = 'file' | device [WITH REPLACE...]: the file copied back.</summary>
    void Restore(List<Tok> t)
    {
        const string what = "RESTORE DATABASE";
        if (!t[1].Is("DATABASE")) throw new SqlError(50000, $"The SQL Server stand-in supports only {what}.");
        int j = 2; var db = Value(t[j++]);
        j++; // FROM
        var path = Device(t, ref j, what, out var label);
        if (!File.Exists(path))
            throw new SqlError(3201, $"Cannot open backup device '{label}'. Operating system error 2(The system cannot find the file specified.).") { Then = (3013, $"{what} is terminating abnormally.") };
        using (var f = File.OpenRead(path))
        {
            var head = new byte[16];
            if (f.Read(head) < 16 || System.Text.Encoding.ASCII.GetString(head) != "SQLite format 3\0")
                throw new SqlError(3241, $"The media family on device '{label}' is incorrectly formed. SQL Server cannot process this media family.") { Then = (3013, $"{what} is terminating abnormally.") };
        }
        var n = Server.Find(db) ?? db;
        if (Same(n, Database)) throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.") { Then = (3013, $"{what} is terminating abnormally.") };
        if (n.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(102, $"Incorrect syntax near '{n}'.", 15);
        using (var src = OpenFile(path, true))
        using (var dst = Server.Connect(Server.PathOf(n)))
        {
            src.BackupDatabase(dst);
            Pragma(dst, "PRAGMA journal_mode=WAL");
        }
        Server.Invalidate(n);
        w.Message(false, 3014, 0, $"RESTORE DATABASE successfully processed {new FileInfo(path).Length / 8192 + 1} pages.");
        Done(0, 0, false);
    }

    /// <summary>EXEC of the system procedures the code calls: sp_addumpdevice and sp_dropdevice.</summary>
    void ExecProcedure(List<Tok> t)
    {
        int j = 1;
        var name = ObjName(t, ref j);
        var args = Split(t, j, t.Count).Select(a => a.Count > 2 && a[1].IsOp("=") ? a[2..] : a).Select(a => a.Count == 1 ? Value(a[0]) : Convert.ToString(Scalar(a))).ToList();
        var devices = Server.Devices();
        switch (name.ToLowerInvariant())
        {
            case "sp_addumpdevice":
                if (devices.ContainsKey(args[1])) throw new SqlError(15061, $"Device '{args[1]}' already exists.");
                devices[args[1]] = args[2];
                break;
            case "sp_dropdevice":
                if (!devices.Remove(args[0], out var p)) throw new SqlError(15012, $"The device '{args[0]}' does not exist. Use sp_helpdevice to show available devices.");
                if (args.Count > 1 && Same(args[1], "delfile")) File.Delete(HostPath(p));
                break;
            default: throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        }
        Server.SaveDevices(devices);
        Done(0, 0, false);
    }

    // ---- system views, made as temp tables when a statement names them ----

    void Materialize(HashSet<string> views)
    {
        foreach (var v in views)
        {
            var now = Funcs.FormatDate(DateTime.Now);
            var tables = Schema.Tables.Values.OrderBy(x => x.Name, StringComparer.OrdinalIgnoreCase);
            var (cols, rows) = v switch
            {
                "databases" => ("name nvarchar(128), dbid smallint, database_id int, crdate datetime, create_date datetime, filename nvarchar(260)",
                    Server.Databases().Select((d, i) => new object[] { d, i + 1L, i + 1L, now, now, Server.PathOf(d) })),
                "devices" => ("name nvarchar(128), phyname nvarchar(260), physical_name nvarchar(260), cntrltype smallint, type int",
                    Server.Devices().Select(d => new object[] { d.Key, d.Value, d.Value, 2L, 2L })),
                "objects" => ("name nvarchar(128), id int, object_id int, xtype nchar(2), type nchar(2), uid smallint, parent_obj int, crdate datetime",
                    Schema.Objects().Select(o => new object[] { o.Name, Schema.Id(o.Name), Schema.Id(o.Name), o.Type, o.Type, 1L, o.Parent == null ? 0L : Schema.Id(o.Parent), now })),
                "tables" => ("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
                    tables.Select(tb => new object[] { Database, "dbo", tb.Name, tb.View ? "VIEW" : "BASE TABLE" })),
                _ => ("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), ORDINAL_POSITION int, IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION tinyint, NUMERIC_SCALE int",
                    tables.SelectMany(tb => tb.Cols.Select((c, i) => new object[] { Database, "dbo", tb.Name, c.Name, i + 1L, c.NotNull ? "NO" : "YES", c.Type?.Name,
                        c.Type is { Len: not 0 } ct && (ct.IsString || ct.IsBinary) ? (long)ct.Len : null, c.Type?.Name == "decimal" ? (long)c.Type.Prec : null, c.Type?.Name == "decimal" ? (long)c.Type.Scale : null }))),
            };
            Query($"DROP TABLE IF EXISTS temp._sv_{v}");
            Query($"CREATE TEMP TABLE _sv_{v} ({cols})");
            var ins = $"INSERT INTO temp._sv_{v} VALUES ({string.Join(", ", cols.Split(',').Select(_ => "?"))})";
            foreach (var r in rows) Query(ins, null, r);
        }
    }
}
