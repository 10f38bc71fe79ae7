// Stand-in for SQL Server for this project: running one SQLite statement, mapping SQLite errors to
// SQL Server's numbers, and typing and sending result sets as SQL Server would type them.
using System.Text.RegularExpressions;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class Result { public string[] Names, Decls, Tables, Origins; public List<object[]> Rows = []; public long Changes; }

sealed partial class Session
{
    public List<object[]> Rows(string sql, params object[] args) => Query(sql, null, args).Rows;

    /// <summary>Runs one SQLite statement; named parameters come from the session's variables.</summary>
    public Result Query(string sql, IEnumerable<string> names = null, params object[] args)
    {
        var db = conn.Handle;
        if (raw.sqlite3_prepare_v2(db, sql, out var st) != raw.SQLITE_OK) throw Fail(sql);
        using (st)
        {
            foreach (var n in names ?? []) Bind(st, raw.sqlite3_bind_parameter_index(st, n), vars[n].Value);
            for (int i = 0; i < args.Length; i++) Bind(st, i + 1, args[i]);
            int n0 = raw.sqlite3_column_count(st);
            var res = new Result { Names = new string[n0], Decls = new string[n0], Tables = new string[n0], Origins = new string[n0] };
            for (int i = 0; i < n0; i++)
            {
                res.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                res.Decls[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                res.Tables[i] = raw.sqlite3_column_table_name(st, i).utf8_to_string();
                res.Origins[i] = raw.sqlite3_column_origin_name(st, i).utf8_to_string();
            }
            int rc;
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[n0];
                for (int i = 0; i < n0; i++)
                    row[i] = raw.sqlite3_column_type(st, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                        _ => null,
                    };
                res.Rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Fail(sql);
            res.Changes = n0 == 0 ? raw.sqlite3_changes(db) : res.Rows.Count;
            return res;
        }
    }

    static void Bind(sqlite3_stmt st, int i, object v)
    {
        if (i <= 0) return;
        switch (Funcs.ToSqlite(v))
        {
            case null: raw.sqlite3_bind_null(st, i); break;
            case long l: raw.sqlite3_bind_int64(st, i, l); break;
            case double d: raw.sqlite3_bind_double(st, i, d); break;
            case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
            case var o: raw.sqlite3_bind_text(st, i, Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture)); break;
        }
    }

    /// <summary>
    /// Lock waits map to 1222, but here they come from SQLite's 15-second busy timeout set in
    /// Connect, while SQL Server waits without limit unless LOCK_TIMEOUT is set.
    /// </summary>
    static readonly (Regex Re, int Number, string Text)[] Errors =
    [
        (new("^no such table: (?:main\\.)?(.*)"), 208, "Invalid object name '{0}'."),
        (new("^no such column: (?:.*\\.)?(.*)"), 207, "Invalid column name '{0}'."),
        (new("^NOT NULL constraint failed: (.*)\\.(.*)"), 515, "Cannot insert the value NULL into column '{1}', table '{0}'; column does not allow nulls. INSERT fails."),
        (new("^(?:table|view) \"?([^\" ]*)\"? already exists"), 2714, "There is already an object named '{0}' in the database."),
        (new("^index \"?([^\" ]*)\"? already exists"), 1913, "The operation failed because an index or statistics with name '{0}' already exists."),
        (new("^near \"(.*)\": syntax error"), 102, "Incorrect syntax near '{0}'."),
        (new("^(incomplete input|unrecognized token)"), 102, "Incorrect syntax near the end of the statement."),
        (new("^database (table )?is locked"), 1222, "Lock request time out period exceeded."),
        (new("^no such function: (.*)"), 195, "'{0}' is not a recognized built-in function name."),
        (new("values were supplied|values for \\d+ columns"), 213, "Column name or number of supplied values does not match table definition."),
        (new("^(Conversion failed when converting date.*)"), 241, "{0}"),
        (new("^(Conversion failed.*)"), 245, "{0}"),
    ];

    SqlError Fail(string sql)
    {
        var msg = raw.sqlite3_errmsg(conn.Handle).utf8_to_string();
        var u = Regex.Match(msg, "^UNIQUE constraint failed: ([^.]*)\\.([^,]*)");
        if (u.Success)
        {   // the constraint's name: a unique index (ALTER TABLE ADD CONSTRAINT) or the table's own constraint
            var table = u.Groups[1].Value;
            var ix = Schema.Indexes.FirstOrDefault(i => Same(i.Table, table) && i.Unique && i.Cols.Contains(u.Groups[2].Value, StringComparer.OrdinalIgnoreCase));
            var pk = Regex.Match(Schema.Tables.GetValueOrDefault(table)?.Sql ?? "", "CONSTRAINT \"([^\"]+)\" (PRIMARY KEY|UNIQUE)");
            // When no named index or constraint is found, the name falls back to PK_ plus the
            // table name, while SQL Server gives a constraint it names itself a generated suffix.
            var name = ix.Name ?? (pk.Success ? pk.Groups[1].Value : "PK_" + table);
            var kind = name.StartsWith("PK", StringComparison.OrdinalIgnoreCase) || ix.Name == null && pk.Groups[2].Value != "UNIQUE" ? "PRIMARY KEY" : "UNIQUE KEY";
            return new SqlError(2627, $"Violation of {kind} constraint '{name}'. Cannot insert duplicate key in object 'dbo.{table}'.", 14);
        }
        foreach (var (re, number, text) in Errors)
        {
            var m = re.Match(msg);
            if (!m.Success) continue;
            if (number == 208 && sql.StartsWith("DROP", StringComparison.OrdinalIgnoreCase))
                return new SqlError(3701, $"Cannot drop the table '{m.Groups[1].Value}', because it does not exist or you do not have permission.", 11);
            return new SqlError(number, string.Format(text, m.Groups.Values.Skip(1).Select(g => (object)g.Value).ToArray()));
        }
        // Any SQLite message not matched above goes out as error 50000 with SQLite's own text,
        // where SQL Server would give a specific number and message.
        return new SqlError(50000, msg);
    }

    // ---- result sets ----

    /// <summary>The select list of the statement's first SELECT: items and the token range they span.</summary>
    static (List<List<Tok>> Items, int From, int To) SelectItems(List<Tok> t)
    {
        int s = t.FindIndex(x => x.Is("SELECT"));
        if (s < 0 || t.Take(s).Count(x => x.IsOp("(")) != t.Take(s).Count(x => x.IsOp(")"))) return ([], 0, 0);
        int i = s + 1;
        if (i < t.Count && t[i].Is("DISTINCT", "ALL")) i++;
        if (i < t.Count && t[i].Is("TOP")) i += t[i + 1].IsOp("(") ? 4 : 2;
        int end = i, d = 0;
        for (; end < t.Count; end++)
        {
            if (t[end].IsOp("(")) d++; else if (t[end].IsOp(")")) d--;
            if (d < 0 || d == 0 && t[end].Is("FROM", "INTO", "WHERE", "GROUP", "ORDER", "UNION", "HAVING")) break;
        }
        return (Split(t, i, end), i, end);
    }

    /// <summary>Sends a result set: each column typed by its declared type (SQLite keeps the SQL Server
    /// type names of CREATE TABLE), else by its expression, else by its values.</summary>
    void Send(Result res, List<List<Tok>> items)
    {
        int n = res.Names.Length;
        var cols = new (string Name, SqlType Type)[n];
        bool mapped = items.Count == n && !items.Any(it => it[^1].IsOp("*"));
        for (int i = 0; i < n; i++)
        {
            cols[i] = (res.Names[i], SqlType.Parse(res.Decls[i]));
            if (cols[i].Type != null || !mapped) continue;
            var e = StripAlias(items[i]);
            cols[i].Type = Infer(e);
            if (e.Count == items[i].Count && !e.All(x => x.IsName || x.IsOp("."))) cols[i].Name = "";   // no name, as SQL Server
        }
        var rows = res.Rows;
        for (int i = 0; i < n; i++)
            if (cols[i].Type == null || !ConvertColumn(rows, i, cols[i].Type)) ConvertColumn(rows, i, cols[i].Type = ByValues(rows, i));
        var bases = res.Tables.Select(tb => tb == null || tb.StartsWith("_sv_") ? null : Schema.Tables.GetValueOrDefault(tb)).ToArray();
        var baseCols = bases.Select((tb, i) => tb?.Cols.FirstOrDefault(c => Same(c.Name, res.Origins[i]))).ToArray();
        // NOT NULL columns go as fixed-length types (INT4...), as SQL Server sends them and SqlClient expects
        var notNull = baseCols.Select((c, i) => c != null && (c.NotNull || c.Pk) && rows.All(r => r[i] != null)).ToArray();
        for (int i = 0; i < n; i++) cols[i].Type.Fixed = notNull[i] && cols[i].Type.CanBeFixed;
        w.ColMetadata(cols, baseCols.Select((c, i) => c == null ? 0x09 : (notNull[i] ? 0 : 1) | 0x08 | (Same(c.Name, bases[i].Identity) ? 0x10 : 0)).ToArray());
        if (browse) KeyInfo(cols, bases, baseCols);
        if (!fmtOnly) foreach (var r in rows) w.Row(cols, r);
        rowCount = fmtOnly ? 0 : rows.Count;
        Done(0xC1, rowCount, true);
    }

    /// <summary>TABNAME and COLINFO tokens: base tables and key columns, for SqlCommandBuilder.</summary>
    void KeyInfo((string Name, SqlType Type)[] cols, Table[] bases, Column[] baseCols)
    {
        var names = bases.Where(b => b != null).Select(b => b.Name).Distinct().ToList();
        var tn = new Tokens();
        foreach (var b in names) { tn.B(1); tn.UStr(b); }
        w.B(0xA4); w.U16((int)tn.M.Length); w.Bytes(tn.M.ToArray());
        var ci = new Tokens();
        for (int i = 0; i < cols.Length; i++)
        {
            var (tb, c) = (bases[i], baseCols[i]);
            bool key = c != null && (c.Pk || Schema.Indexes.Any(x => Same(x.Table, tb.Name) && x.Name.StartsWith("PK", StringComparison.OrdinalIgnoreCase) && x.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase)));
            bool renamed = c != null && !Same(c.Name, cols[i].Name);
            ci.B(i + 1); ci.B(c == null ? 0 : names.IndexOf(tb.Name) + 1);
            ci.B((c == null ? 0x04 : 0) | (key ? 0x08 : 0) | (renamed ? 0x20 : 0));
            if (renamed) ci.BStr(c.Name);
        }
        w.B(0xA5); w.U16((int)ci.M.Length); w.Bytes(ci.M.ToArray());
    }

    static bool ConvertColumn(List<object[]> rows, int i, SqlType t)
    {
        var vals = new object[rows.Count];
        try { for (int r = 0; r < rows.Count; r++) vals[r] = t.ToClr(rows[r][i]); }
        catch (Exception e) when (e is FormatException or OverflowException or InvalidCastException or SqlError or ArgumentException) { return false; }
        for (int r = 0; r < rows.Count; r++) rows[r][i] = vals[r];
        return true;
    }

    static SqlType ByValues(List<object[]> rows, int i)
    {
        var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
        // A column typed only by its values gets nvarchar as long as its longest value in this
        // result, so the reported length depends on the data, unlike SQL Server, which types a
        // column from the query alone.
        if (vals.Any(v => v is string)) { int len = vals.Max(v => Convert.ToString(v).Length); return SqlType.Of("nvarchar", len > 4000 ? -1 : Math.Max(len, 1)); }
        if (vals.Any(v => v is byte[])) return SqlType.Of("varbinary", -1);
        if (vals.Any(v => v is double)) return SqlType.Of("float");
        return SqlType.Of(vals.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? "int" : "bigint");
    }

    static List<Tok> StripAlias(List<Tok> e)
    {
        if (e.Count >= 3 && e[^2].Is("AS")) return e[..^2];
        if (e.Count >= 3 && e[0].IsName && e[1].IsOp("=")) return e[2..];
        if (e.Count >= 2 && (e[^1].Kind == K.QId || e[^1].Kind == K.Word && !e[^1].Is("END", "NULL")) && !e[^2].IsOp(".")
            && (e[^2].IsName && !e[^2].Is("CASE", "ELSE", "THEN", "DISTINCT") || e[^2].IsOp(")") || e[^2].Kind is K.Str or K.Num or K.Var or K.SysVar)) return e[..^1];
        return e;
    }

    /// <summary>The SQL Server type of a select-list expression that has no declared column type.</summary>
    SqlType Infer(List<Tok> e)
    {
        if (e.Count == 0) return null;
        var f = e[0];
        if (e.Count == 1)
            switch (f.Kind)
            {
                case K.Str: return SqlType.Of("nvarchar", Math.Max(f.Text.Length, 1));
                case K.Num when f.Text.Contains('.'):
                    var parts = f.Text.Split('.'); return SqlType.Of("decimal", 0, Math.Max(parts[0].Length + parts[1].Length, 1), parts[1].Length);
                case K.Num: return SqlType.Of(long.TryParse(f.Text, out var l) && l <= int.MaxValue ? "int" : "bigint");
                case K.Var: return vars.GetValueOrDefault(f.Text)?.Type;
                case K.SysVar: return f.Text.ToUpperInvariant() switch
                {
                    "@@IDENTITY" => SqlType.Of("decimal", 0, 38, 0),
                    "@@VERSION" or "@@SERVERNAME" => SqlType.Of("nvarchar", 4000),
                    _ => SqlType.Of("int"),
                };
            }
        if (f.IsOp("(") && Translator.Close(e, 0) == e.Count - 1)
            return e[1].Is("SELECT") ? SelectItems(e[1..^1]).Items.Select(it => Infer(StripAlias(it))).FirstOrDefault() : Infer(e[1..^1]);
        if (f.Kind == K.Word && e.Count > 2 && e[1].IsOp("(") && Translator.Close(e, 1) == e.Count - 1)
        {
            var args = Split(e, 2, e.Count - 1);
            switch (f.Text.ToUpperInvariant())
            {
                case "COUNT" or "DATEDIFF" or "DATEPART" or "YEAR" or "MONTH" or "DAY" or "LEN" or "CHARINDEX" or "OBJECT_ID": return SqlType.Of("int");
                case "SCOPE_IDENTITY": return SqlType.Of("decimal", 0, 38, 0);
                // DATEADD is always reported as datetime, while SQL Server returns the type of its
                // date argument, such as date or datetime2.
                case "GETDATE" or "DATEADD": return SqlType.Of("datetime");
                case "NEWID": return SqlType.Of("uniqueidentifier");
                case "CONVERT": return SqlType.Parse(string.Concat(args[0].Select(x => x.Text)));
                case "CAST": return args[0].FindLastIndex(x => x.Is("AS")) is int a and >= 0 ? SqlType.Parse(string.Concat(args[0].Skip(a + 1).Select(x => x.Text))) : null;
                case "SUM" or "AVG" or "MAX" or "MIN" or "ABS" or "ROUND" or "ISNULL" or "COALESCE":
                    var t = Infer(args[0]) ?? (args.Count > 1 ? Infer(args[1]) : null);
                    if (f.Is("SUM", "AVG") && t != null)
                        return t.Name == "decimal" ? SqlType.Of("decimal", 0, 38, t.Scale) : t.Name is "smallint" or "tinyint" or "bit" ? SqlType.Of("int") : t.Name == "real" ? SqlType.Of("float") : t;
                    return t;
                // These functions are reported as nvarchar(4000) whatever their arguments, while
                // SQL Server derives the result type and length from the input.
                case "UPPER" or "LOWER" or "LTRIM" or "RTRIM" or "SUBSTRING" or "REPLACE" or "LEFT" or "RIGHT" or "DB_NAME" or "SERVERPROPERTY":
                    return SqlType.Of("nvarchar", 4000);
            }
        }
        // A CASE takes the type of its first THEN branch only, while SQL Server picks the result
        // type by precedence across all branches.
        if (f.Is("CASE") && e.FindIndex(x => x.Is("THEN")) is var th and > 0 && e.FindIndex(th + 1, x => x.Is("WHEN", "ELSE", "END")) is var end and > 0)
            return Infer(e[(th + 1)..end]);
        if (e.Any(x => x.IsOp("+")) && e.Any(x => x.Kind == K.Str)) return SqlType.Of("nvarchar", 4000);
        // otherwise the type of the first column or variable in it
        for (int j = 0; j < e.Count; j++)
        {
            var x = e[j];
            var t = x.Kind == K.Var ? vars.GetValueOrDefault(x.Text)?.Type
                : x.IsName && !(j + 1 < e.Count && (e[j + 1].IsOp("(") || e[j + 1].IsOp("."))) ? Schema.ColumnType(x.Text) : null;
            if (t == null) continue;
            if (t.Name == "decimal" && e.Any(y => y.IsOp("/") || y.IsOp("*"))) return SqlType.Of("decimal", 0, 38, Math.Max(t.Scale, 6));
            return t;
        }
        return null;
    }
}
