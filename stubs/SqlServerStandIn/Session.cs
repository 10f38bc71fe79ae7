// Stand-in for SQL Server for this project: one client connection — login, SQL batches, RPC calls
// (sp_executesql), transactions, and the T-SQL statements and control flow run on SQLite.
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class Var { public SqlType Type; public object Value; }

sealed class ReturnException : Exception;

sealed partial class Session(Server server, TcpClient client)
{
    public readonly Server Server = server;
    readonly Packets io = new(client.GetStream());
    readonly int spid = server.NextSpid();
    SqliteConnection conn;
    public string Database = "master";
    string loginDb = "master", user = "";
    int tranCount; long tranId;
    readonly Dictionary<string, Var> vars = new(StringComparer.OrdinalIgnoreCase);
    bool noCount, fmtOnly, browse, inProc;
    public object LastIdentity;
    long rowCount;
    Tokens w = new();
    Schema Schema => Server.GetSchema(this);
    static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

    public void Run()
    {
        try
        {
            if (!Login()) return;
            while (io.Read(out var type, out var reset) is { } msg)
            {
                w = new Tokens();
                if (reset) Reset();
                int h = msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;   // ALL_HEADERS
                switch (type)
                {
                    case 1: Batch(Encoding.Unicode.GetString(msg, h, msg.Length - h), null); break;
                    case 3: Rpc(new Reader(msg, h)); break;
                    case 14: Transaction(new Reader(msg, h)); break;
                    // An attention is acknowledged at once and cancels nothing, because each
                    // earlier message has already been handled to its end before this one is read.
                    case 6: w.Done(0xFD, Tokens.DoneAttn, 0, 0); break;
                    default: Error(new SqlError(50000, $"The SQL Server stand-in does not handle TDS message type {type}.")); w.Done(0xFD, Tokens.DoneError, 0, 0); break;
                }
                io.Write(4, w.M.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine($"session {spid}: {e}"); }
        finally { conn?.Dispose(); client.Dispose(); }
    }

    bool Login()
    {
        var m = io.Read(out var type, out _);
        if (m != null && type == 0x12)
        {   // pre-login answer: version 14.0.3000, encryption not supported, no MARS
            io.Write(4, [0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF, 14, 0, 0x0B, 0xB8, 0, 0, 2, 0, 0]);
            m = io.Read(out type, out _);
        }
        if (m == null || type != 0x10) return false;
        string Str(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        user = Str(40);   // any user name and password are accepted
        var db = Str(68);
        var name = db == "" ? "master" : Server.Find(db);
        if (name == null)
        {
            w.Message(true, 4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
            w.Message(true, 18456, 14, $"Login failed for user '{user}'.");
            w.Done(0xFD, Tokens.DoneError, 0, 0);
            io.Write(4, w.M.ToArray());
            return false;
        }
        Open(name); loginDb = name;
        w.EnvChange(1, name, "master"); w.Message(false, 5701, 0, $"Changed database context to '{name}'.", 2);
        w.EnvChange(7, Tokens.Collation, []);
        w.EnvChange(2, "us_english", ""); w.Message(false, 5703, 0, "Changed language setting to us_english.");
        w.LoginAck();
        int size = Math.Clamp(BitConverter.ToInt32(m, 8) is var s and > 0 ? s : 4096, 512, 32767);
        w.EnvChange(4, size.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        io.Write(4, w.M.ToArray());
        io.Size = size;
        return true;
    }

    void Open(string name)
    {
        conn?.Dispose();
        conn = Server.Connect(Server.PathOf(name));
        Funcs.Register(conn, this);
        Database = name;
    }

    /// <summary>A pooled connection taken again: back to the login's database and defaults.</summary>
    void Reset()
    {
        if (tranCount > 0) Rollback(false);
        var db = Server.Find(loginDb);
        if (db != null && (db != Database || !File.Exists(Server.PathOf(Database)))) Open(db);
        // Only the database, the NOCOUNT, FMTONLY and NO_BROWSETABLE flags and the last identity
        // are reset, a subset of what SQL Server resets for a pooled connection, such as temporary
        // tables and other SET options.
        noCount = fmtOnly = browse = false; LastIdentity = null;
    }

    /// <summary>Runs a T-SQL batch; with parameters, as the body of sp_executesql.</summary>
    void Batch(string text, List<(string Name, Var V)> ps)
    {
        if (Trace) Console.Error.WriteLine($"[{spid}] {text}" + string.Concat(ps?.Select(p => $" | {p.Name} {p.V.Type} = {p.V.Value}") ?? []));
        vars.Clear(); inProc = ps != null; bool failed = false;
        foreach (var (n, v) in ps ?? []) vars[n] = v;
        // The first error ends the whole batch, whereas SQL Server goes on with the next statement
        // after many statement-level errors, such as a constraint violation.
        try { foreach (var node in new Parser(Lexer.Lex(text)).Batch()) Exec(node); }
        catch (ReturnException) { }
        catch (Exception e) { failed = true; Error(e); }
        if (ps == null) { w.Done(0xFD, failed ? Tokens.DoneError : 0, 0, 0); return; }
        w.B(0x79); w.I32(failed ? -6 : 0);   // RETURNSTATUS
        w.Done(0xFE, failed ? Tokens.DoneError : 0, 0xE0, 0);
    }

    void Error(Exception e)
    {
        if (e is not SqlError) Console.Error.WriteLine($"session {spid}: {e}");
        var s = e as SqlError ?? new SqlError(50000, e.Message);
        if (Trace) Console.Error.WriteLine($"[{spid}] error {s.Number}: {s.Message}");
        w.Message(true, s.Number, s.Class, s.Message);
        if (s.Then is var (n, msg)) w.Message(true, n, 16, msg);
    }

    void Done(int cmd, long count, bool hasCount) =>
        w.Done(inProc ? 0xFF : 0xFD, Tokens.DoneMore | (hasCount && !noCount ? Tokens.DoneCount : 0), cmd, count);

    /// <summary>RPC requests: sp_executesql is how SqlClient sends a command with parameters.</summary>
    void Rpc(Reader r)
    {
        int len = r.U16();
        string proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Chars(len);
        r.U16();
        var ps = new List<(string Name, Var V)>();
        while (!r.End && r.Peek() is not (0xFF or 0x80))
        {
            var name = r.BStr(); r.B();
            var type = SqlType.ReadInfo(r, out int code);
            ps.Add((name, new Var { Type = type, Value = Funcs.ToSqlite(type.ReadValue(r, code)) }));
        }
        // Only sp_executesql is run; any other procedure name gets error 2812 here, even a system
        // procedure that SQL Server provides.
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) { Batch((string)ps[0].V.Value, ps.Skip(2).ToList()); return; }
        Error(new SqlError(2812, $"Could not find stored procedure '{proc}'."));
        w.Done(0xFE, Tokens.DoneError, 0xE0, 0);
    }

    void Transaction(Reader r)
    {
        int req = r.U16();
        try
        {
            if (req == 5) Begin();
            else if (req is 7 or 8)
            {
                r.BStr(); bool again = !r.End && r.B() != 0;
                if (req == 7) Commit(); else Rollback(true);
                if (again) Begin();
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { Error(e); w.Done(0xFD, Tokens.DoneError, 0, 0); }
    }

    byte[] TranId => BitConverter.GetBytes(tranId);

    void Begin()
    {
        if (tranCount++ > 0) return;
        Query("BEGIN IMMEDIATE");
        tranId++; w.EnvChange(8, TranId, []);
    }

    void Commit()
    {
        if (tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--tranCount > 0) return;
        Query("COMMIT");
        w.EnvChange(9, [], TranId);
    }

    void Rollback(bool tell)
    {
        if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        tranCount = 0;
        try { Query("ROLLBACK"); } catch (SqlError) { }
        if (tell) w.EnvChange(10, [], TranId);
    }

    // ---- statements ----

    void Exec(Node n)
    {
        switch (n)
        {
            case Stmt s: Statement(s.T); break;
            case Block b: foreach (var x in b.Items) Exec(x); break;
            case IfNode f: if (Condition(f.Cond)) Exec(f.Then); else if (f.Else != null) Exec(f.Else); break;
        }
    }

    static Tok W(string s) => new(K.Word, s);

    bool Condition(List<Tok> cond) =>
        Convert.ToInt64(Scalar([W("CASE"), W("WHEN"), .. cond, W("THEN"), new Tok(K.Num, "1"), W("ELSE"), new Tok(K.Num, "0"), W("END")]) ?? 0L) != 0;

    object Scalar(List<Tok> expr)
    {
        var tr = NewTranslator();
        var sql = "SELECT " + tr.Translate(expr);
        Materialize(tr.Views);
        var r = Query(sql, tr.Vars);
        return r.Rows.Count > 0 ? r.Rows[0][0] : null;
    }

    Translator NewTranslator() => new(c => Schema.ColumnType(c), v => vars.GetValueOrDefault(v)?.Type, d => Server.Find(d) != null);

    static string Text(Tok t) => t.Kind == K.Str || t.IsName ? t.Text : throw new SqlError(102, $"Incorrect syntax near '{t.Text}'.", 15);

    void Statement(List<Tok> t)
    {
        string k = t[0].Kind == K.Word ? t[0].Text.ToUpperInvariant() : "";
        bool database = t.Count > 1 && t[1].Is("DATABASE");
        switch (k)
        {
            case "USE": Use(Text(t[1])); break;
            case "SET": Set(t); break;
            case "DECLARE": Declare(t); break;
            case "BEGIN": Begin(); break;
            case "COMMIT": Commit(); break;
            case "ROLLBACK": Rollback(true); break;
            case "PRINT": w.Message(false, 0, 0, Convert.ToString(Scalar(t[1..]))); break;
            case "EXEC" or "EXECUTE": ExecProcedure(t); break;
            case "RETURN": throw new ReturnException();
            case "CREATE" when database: CreateDatabase(Text(t[2])); break;
            case "DROP" when database: DropDatabase(t); break;
            // ALTER DATABASE statements are accepted and change nothing.
            case "ALTER" when database: break;
            case "CREATE" or "ALTER" or "DROP" or "TRUNCATE": Ddl(t, k); break;
            case "BACKUP": Backup(t); break;
            case "RESTORE": Restore(t); break;
            // SAVE TRANSACTION, DBCC, CHECKPOINT and GRANT are accepted and do nothing, so a later
            // ROLLBACK always undoes the whole transaction and cannot stop at a savepoint.
            case "SAVE" or "DBCC" or "CHECKPOINT" or "GRANT": break;
            default: Run(t); break;
        }
    }

    void Use(string name)
    {
        var n = Server.Find(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        if (tranCount > 0 && n != Database) throw new SqlError(50000, "The SQL Server stand-in cannot change the database inside a transaction.");
        var old = Database;
        if (n != Database) Open(n);
        w.EnvChange(1, n, old); w.Message(false, 5701, 0, $"Changed database context to '{n}'.", 2);
    }

    void Set(List<Tok> t)
    {
        if (t[1].Kind == K.Var)
        {
            var v = vars.GetValueOrDefault(t[1].Text) ?? throw new SqlError(137, $"Must declare the scalar variable \"{t[1].Text}\".", 15);
            v.Value = Coerce(v.Type, Scalar(t[3..]));
            return;
        }
        // SET options other than NOCOUNT, FMTONLY and NO_BROWSETABLE, such as XACT_ABORT or the
        // ANSI settings, are accepted and have no effect.
        bool on = t[^1].Is("ON");
        if (t[1].Is("NOCOUNT")) noCount = on;
        else if (t[1].Is("FMTONLY")) fmtOnly = on;
        else if (t[1].Is("NO_BROWSETABLE")) browse = on;
    }

    void Declare(List<Tok> t)
    {
        foreach (var p in Split(t, 1, t.Count))
        {
            int eq = p.FindIndex(x => x.IsOp("="));
            var type = SqlType.Parse(string.Concat(p.Skip(1).Take((eq < 0 ? p.Count : eq) - 1).Where(x => !x.Is("AS")).Select(x => x.Text)))
                ?? throw new SqlError(50000, "The SQL Server stand-in supports only scalar variables.");
            vars[p[0].Text] = new Var { Type = type, Value = eq > 0 ? Coerce(type, Scalar(p[(eq + 1)..])) : null };
        }
    }

    static object Coerce(SqlType type, object v)
    {
        try { return Funcs.ToSqlite(type.ToClr(v)); }
        catch (Exception e) when (e is FormatException or OverflowException or InvalidCastException)
        { throw new SqlError(245, $"Conversion failed when converting the value '{v}' to data type {type.Name}."); }
    }

    /// <summary>Splits tokens [from, to) at commas outside parentheses.</summary>
    static List<List<Tok>> Split(List<Tok> t, int from, int to)
    {
        var r = new List<List<Tok>> { new() }; int d = 0;
        for (int i = from; i < to && i < t.Count; i++)
        {
            if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
            if (d == 0 && t[i].IsOp(",")) r.Add([]); else r[^1].Add(t[i]);
        }
        return r.Where(x => x.Count > 0).ToList();
    }

    /// <summary>SELECT, INSERT, UPDATE, DELETE: translated and run, results typed and sent.</summary>
    void Run(List<Tok> t)
    {
        var (items, from, to) = SelectItems(t);
        bool assign = items.Count > 0 && items[0].Count > 2 && items[0][0].Kind == K.Var && items[0][1].IsOp("=");
        if (assign)   // SELECT @a = x, @b = y FROM ...: the variables take the last row
            t = [.. t[..from], .. items.SelectMany((it, i) => (i > 0 ? [new Tok(K.Op, ",")] : Array.Empty<Tok>()).Concat(it.Skip(2))), .. t[to..]];
        if (fmtOnly && !t[0].Is("SELECT")) return;
        var tr = NewTranslator();
        var sql = tr.Translate(t);
        Materialize(tr.Views);
        var res = Query(sql, tr.Vars);
        if (assign)
        {
            if (res.Rows.Count > 0) for (int i = 0; i < items.Count; i++) { var v = vars[items[i][0].Text]; v.Value = Coerce(v.Type, res.Rows[^1][i]); }
            rowCount = res.Rows.Count;
            return;
        }
        if (res.Names.Length > 0) { Send(res, items); return; }
        rowCount = res.Changes;
        int cmd = t[0].Is("INSERT") ? 0xC3 : t[0].Is("DELETE") ? 0xC4 : t[0].Is("UPDATE") ? 0xC5 : 0;
        if (cmd == 0xC3 && rowCount > 0)
        {
            int j = t[1].Is("INTO") ? 2 : 1;
            if (Schema.Tables.GetValueOrDefault(ObjName(t, ref j))?.Identity != null) LastIdentity = raw.sqlite3_last_insert_rowid(conn.Handle);
        }
        Done(cmd, res.Changes, cmd != 0);
    }

    // ---- values the T-SQL functions read from the session ----

    public object SysVar(string name) => name switch
    {
        "IDENTITY" => LastIdentity,
        "ROWCOUNT" => rowCount,
        "TRANCOUNT" => (long)tranCount,
        "SPID" => (long)spid,
        "VERSION" => "Microsoft SQL Server 2017 (RTM) - 14.0.3000.0 (X64) (SQL Server stand-in on SQLite)",
        "SERVERNAME" => Environment.MachineName,
        "ERROR" => 0L,
        _ => null,
    };

    public object ObjectId(string name)
    {
        var n = (name ?? "").Split('.').Last().Trim('[', ']', '"');
        return Schema.Objects().Any(o => Same(o.Name, n)) ? Schema.Id(n) : null;
    }

    public object ObjectProperty(object id, string prop)
    {
        var o = Schema.Objects().FirstOrDefault(x => id is long l && Schema.Id(x.Name) == l);
        if (o.Name == null) return null;
        // A property name not handled here gives 0, while SQL Server's OBJECTPROPERTY gives NULL
        // for a property it does not know.
        return prop.ToLowerInvariant() switch
        {
            "isusertable" or "istable" => o.Type == "U" ? 1L : 0L,
            "isview" => o.Type == "V" ? 1L : 0L,
            "isprimarykey" => o.Type == "PK" ? 1L : 0L,
            _ => 0L,
        };
    }
}
