// Stand-in for SQL Server for this project: T-SQL tokens, statement splitting and the rewrite of
// T-SQL into SQLite's dialect (only the forms this project's code sends).
using System.Text;

namespace SqlServerStandIn;

enum K { Word, QId, Str, Num, Var, SysVar, Op, Bin }

readonly record struct Tok(K Kind, string Text)
{
    public bool Is(params string[] words) { var t = Text; return Kind == K.Word && words.Any(w => t.Equals(w, StringComparison.OrdinalIgnoreCase)); }
    public bool IsOp(string o) => Kind == K.Op && Text == o;
    public bool IsName => Kind is K.Word or K.QId;
    public string Sql => Kind switch
    {
        K.Str => "'" + Text.Replace("'", "''") + "'",
        K.QId => "\"" + Text.Replace("\"", "\"\"") + "\"",
        K.Bin => "X'" + Text + "'",
        K.Word when Text.StartsWith('#') => "\"" + Text + "\"",
        _ => Text,
    };
    public override string ToString() => Sql;
}

class SqlError(int number, string message, int cls = 16) : Exception(message)
{
    public int Number = number, Class = cls;
    public (int, string)? Then;   // a second message, as BACKUP and RESTORE send
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        bool IdChar(char c) => char.IsLetterOrDigit(c) || c is '_' or '#' or '$' or '@';
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            int st = i;
            if ((c is 'N' or 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : c; var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Tok(c == '\'' ? K.Str : K.QId, sb.ToString()));
            }
            else if (c == '@')
            {
                i++; bool sys = i < n && s[i] == '@'; if (sys) i++;
                while (i < n && IdChar(s[i])) i++;
                r.Add(new Tok(sys ? K.SysVar : K.Var, s[st..i]));
            }
            else if (c == '0' && i + 1 < n && (s[i + 1] is 'x' or 'X'))
            {
                i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                r.Add(new Tok(K.Bin, s[(st + 2)..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] is 'e' or 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] is '+' or '-')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(K.Num, s[st..i]));
            }
            else if (char.IsLetter(c) || c is '_' or '#')
            {
                while (i < n && IdChar(s[i])) i++;
                r.Add(new Tok(K.Word, s[st..i]));
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "+=" or "-=") { r.Add(new Tok(K.Op, two)); i += 2; }
                else { r.Add(new Tok(K.Op, c.ToString())); i++; }
            }
        }
        return r;
    }

    /// <summary>Tokens back to text, with no blank before '(', ')' or ',' nor after '('.</summary>
    public static string Join(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder(); Tok prev = default;
        foreach (var t in toks)
        {
            if (sb.Length > 0 && !t.IsOp(")") && !t.IsOp(",") && !prev.IsOp("(") && !(t.IsOp("(") && prev.IsName)) sb.Append(' ');
            sb.Append(t.Sql); prev = t;
        }
        return sb.ToString();
    }
}

/// <summary>A parsed batch: plain statements, IF/ELSE and BEGIN...END blocks.</summary>
abstract record Node;
record Stmt(List<Tok> T) : Node;
record IfNode(List<Tok> Cond, Node Then, Node Else) : Node;
record Block(List<Node> Items) : Node;

sealed class Parser(List<Tok> t)
{
    int i;
    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE", "USE", "SET", "DECLARE", "CREATE",
        "ALTER", "DROP", "TRUNCATE", "BACKUP", "RESTORE", "PRINT", "RETURN", "COMMIT", "ROLLBACK", "GRANT", "DBCC", "SAVE", "CHECKPOINT",
    };

    public List<Node> Batch()
    {
        var r = new List<Node>();
        while (i < t.Count) { if (t[i].IsOp(";")) { i++; continue; } r.Add(Statement()); }
        return r;
    }

    Node Statement()
    {
        while (i < t.Count && t[i].IsOp(";")) i++;
        if (i >= t.Count) return new Block([]);
        var f = t[i];
        if (f.Is("IF"))
        {
            i++;
            var cond = Simple(true);
            var then = Statement();
            int save = i; while (i < t.Count && t[i].IsOp(";")) i++;
            if (i < t.Count && t[i].Is("ELSE")) { i++; return new IfNode(cond, then, Statement()); }
            i = save;
            return new IfNode(cond, then, null);
        }
        if (f.Is("BEGIN") && !(i + 1 < t.Count && t[i + 1].Is("TRAN", "TRANSACTION")))
        {
            i++;
            var items = new List<Node>();
            while (i < t.Count && !t[i].Is("END")) { if (t[i].IsOp(";")) { i++; continue; } items.Add(Statement()); }
            i++;
            return new Block(items);
        }
        return new Stmt(Simple(false));
    }

    /// <summary>Reads tokens up to the start of the next statement (T-SQL needs no semicolons).</summary>
    List<Tok> Simple(bool condition)
    {
        var r = new List<Tok>(); int depth = 0, cases = 0;
        Tok first = condition ? new Tok(K.Word, "IF") : t[i];
        if (!condition && first.Is("CREATE", "ALTER") && t.Skip(i).Take(4).Any(x => x.Is("PROCEDURE", "PROC", "FUNCTION", "TRIGGER")))
        { r.AddRange(t.Skip(i)); i = t.Count; return r; }
        bool seenSet = false, seenSelect = false;
        for (; i < t.Count; i++)
        {
            var x = t[i];
            if (x.IsOp("(")) depth++;
            else if (x.IsOp(")")) depth--;
            else if (x.Is("CASE")) cases++;
            else if (x.Is("END") && cases > 0) cases--;
            else if (depth == 0 && r.Count > 0)
            {
                if (x.IsOp(";")) break;
                if (x.Kind == K.Word && Starts.Contains(x.Text) && !(x.Is("ALTER") && i + 1 < t.Count && t[i + 1].Is("COLUMN"))
                    && !Continues(x, first, r[^1], ref seenSet, ref seenSelect, cases)) break;
            }
            r.Add(x);
        }
        return r;
    }

    static bool Continues(Tok x, Tok first, Tok prev, ref bool seenSet, ref bool seenSelect, int cases)
    {
        if (x.Is("ELSE") && cases > 0) return true;
        if (prev.IsOp(".")) return true;
        if (x.Is("SELECT"))
        {
            if (prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT", "AS")) return true;
            if (first.Is("INSERT") && !seenSelect) return seenSelect = true;
            return false;
        }
        if (x.Is("SET")) { if (first.Is("UPDATE") && !seenSet) return seenSet = true; return prev.Is("DELETE", "UPDATE"); }
        if (x.Is("INSERT", "UPDATE", "DELETE")) return prev.Is("ON", "FOR") || prev.IsOp(",") || first.Is("GRANT", "CREATE", "ALTER");
        if (x.Is("DROP")) return first.Is("ALTER");
        if (x.Is("EXEC", "EXECUTE")) return first.Is("GRANT");
        return false;
    }
}

/// <summary>Rewrites one T-SQL statement (or expression) into SQLite SQL.</summary>
sealed class Translator(Func<string, SqlType> columnType, Func<string, SqlType> varType, Func<string, bool> isDatabase)
{
    public readonly HashSet<string> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly HashSet<string> Views = [];

    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
    {
        "NOLOCK", "SERIALIZABLE", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "XLOCK", "PAGLOCK",
        "READCOMMITTED", "READUNCOMMITTED", "REPEATABLEREAD", "NOWAIT", "INDEX",
    };
    static readonly HashSet<string> StringFuncs = new(StringComparer.OrdinalIgnoreCase)
    {
        "LTRIM", "RTRIM", "UPPER", "LOWER", "SUBSTRING", "REPLACE", "LEFT", "RIGHT", "CHAR", "NCHAR", "DB_NAME", "NEWID",
    };
    public static readonly Dictionary<string, string> SystemViews = new(StringComparer.OrdinalIgnoreCase)
    {
        ["sysdatabases"] = "databases", ["sys.databases"] = "databases", ["sysdevices"] = "devices", ["sys.backup_devices"] = "devices",
        ["sysobjects"] = "objects", ["sys.objects"] = "objects", ["sys.tables"] = "objects:U", ["sys.views"] = "objects:V",
        ["information_schema.tables"] = "tables", ["information_schema.columns"] = "columns",
    };

    /// <summary>CAST(x AS type) becomes CONVERT(type, x) so both go through one rewrite.</summary>
    static List<Tok> CastToConvert(List<Tok> t)
    {
        var r = new List<Tok>(t);
        for (int i = r.Count - 2; i >= 0; i--)
        {
            if (!r[i].Is("CAST") || !r[i + 1].IsOp("(")) continue;
            int close = Close(r, i + 1), asAt = -1;
            for (int j = i + 2, d = 0; j < close; j++)
            {
                if (r[j].IsOp("(")) d++; else if (r[j].IsOp(")")) d--; else if (d == 0 && r[j].Is("AS")) asAt = j;
            }
            if (asAt < 0) continue;
            var expr = r.GetRange(i + 2, asAt - i - 2); var type = r.GetRange(asAt + 1, close - asAt - 1);
            r.RemoveRange(i, close - i + 1);
            r.InsertRange(i, [new Tok(K.Word, "CONVERT"), new Tok(K.Op, "("), .. type, new Tok(K.Op, ","), .. expr, new Tok(K.Op, ")")]);
        }
        return r;
    }

    public static int Close(List<Tok> t, int open)
    {
        for (int j = open, d = 0; j < t.Count; j++)
        {
            if (t[j].IsOp("(")) d++;
            else if (t[j].IsOp(")") && --d == 0) return j;
        }
        return t.Count - 1;
    }

    public string Translate(List<Tok> input)
    {
        var t = CastToConvert(input);
        var o = new List<string>(); var limits = new Dictionary<int, string>(); int depth = 0;
        Tok At(int j) => j >= 0 && j < t.Count ? t[j] : new Tok(K.Op, "");
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            // system views, database and schema prefixes
            if (x.IsName)
            {
                // A prefix naming a known database, as in db..name or db.schema.name, is simply
                // dropped here, so the remaining name is looked up without it, whereas SQL Server
                // reads the object from the named database.
                if (At(i + 1).IsOp(".") && At(i + 2).IsOp(".") && (isDatabase(x.Text) || x.Text.Equals("master", StringComparison.OrdinalIgnoreCase)))
                { i += 3; x = At(i); }
                else if (At(i + 1).IsOp(".") && At(i + 2).IsName && At(i + 3).IsOp(".") && At(i + 4).IsName && isDatabase(x.Text))
                { i += 2; x = At(i); }
                if (At(i + 1).IsOp(".") && At(i + 2).IsName && SystemViews.TryGetValue(x.Text + "." + At(i + 2).Text, out var v2))
                { o.Add(View(v2)); i += 2; continue; }
                if (x.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && At(i + 1).IsOp(".")) { i++; continue; }
                if (SystemViews.TryGetValue(x.Text, out var v1) && !At(i + 1).IsOp("(")) { o.Add(View(v1)); continue; }
            }
            switch (x.Kind)
            {
                case K.Op when x.Text == "(":
                    // A bare (NOLOCK) after a table, like a WITH (...) list of hints and a COLLATE
                    // clause with its name, is dropped and has no effect in this stub. SQL Server
                    // applies hints to locking and index choice, and a collation to comparisons.
                    if (At(i + 1).Is("NOLOCK") && At(i + 2).IsOp(")")) { i += 2; continue; }
                    depth++; o.Add("("); continue;
                case K.Op when x.Text == ")":
                    if (limits.Remove(depth, out var lim)) o.Add("LIMIT " + lim);
                    depth--; o.Add(")"); continue;
                case K.Op when x.Text == "+":
                    o.Add(StringOperand(t, i - 1, -1) || StringOperand(t, i + 1, 1) ? "||" : "+"); continue;
                case K.SysVar: o.Add($"_sysvar('{x.Text[2..].ToUpperInvariant()}')"); continue;
                case K.Var:
                    if (varType(x.Text) == null) throw new SqlError(137, $"Must declare the scalar variable \"{x.Text}\".", 15);
                    Vars.Add(x.Text.ToLowerInvariant()); o.Add(x.Text.ToLowerInvariant()); continue;
                case K.Word:
                    break;
                default: o.Add(x.Sql); continue;
            }
            bool call = At(i + 1).IsOp("(");
            if (x.Is("TOP") && o.Count > 0 && (o[^1].Equals("SELECT", StringComparison.OrdinalIgnoreCase) || o[^1].Equals("DISTINCT", StringComparison.OrdinalIgnoreCase)))
            {
                if (At(i + 1).IsOp("(")) { limits[depth] = At(i + 2).Text; i += 3; } else { limits[depth] = At(i + 1).Text; i++; }
                // TOP n PERCENT becomes a plain LIMIT of n rows here, and WITH TIES is dropped so
                // tied rows past n are left out. SQL Server instead returns that percentage of the
                // rows and adds the tied rows.
                if (At(i + 1).Is("PERCENT")) i++;
                if (At(i + 1).Is("WITH") && At(i + 2).Is("TIES")) i += 2;
            }
            else if (x.Is("WITH") && call && (At(i + 2).Is("NOLOCK") || Hints.Contains(At(i + 2).Text))) i = Close(t, i + 1);
            else if (x.Is("COLLATE")) i++;
            else if (x.Is("ISNULL") && call) o.Add("IFNULL");
            else if (x.Is("LEFT", "RIGHT") && call) o.Add("_" + x.Text.ToLowerInvariant());
            else if (x.Is("CONVERT") && call)
            {
                int j = i + 2, d = 0; var type = new List<Tok>();
                for (; j < t.Count && !(d == 0 && t[j].IsOp(",")); j++) { if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--; type.Add(t[j]); }
                o.Add("_convert"); o.Add("("); o.Add("'" + string.Concat(type.Select(y => y.Kind == K.QId ? y.Text : y.Sql)) + "'"); o.Add(",");
                depth++; i = j;
            }
            else if (x.Is("DATEADD", "DATEDIFF") && call && At(i + 2).IsName)
            {
                o.Add(x.Text); o.Add("("); o.Add("'" + At(i + 2).Text + "'"); depth++; i += 2;
            }
            else if (x.Is("DELETE") && !At(i + 1).Is("FROM") && !At(i - 1).Is("ON")) { o.Add("DELETE FROM"); }
            else if (x.Is("INSERT") && !At(i + 1).Is("INTO")) { o.Add("INSERT INTO"); }
            else o.Add(x.Sql);
        }
        if (limits.Remove(0, out var l0)) o.Add("LIMIT " + l0);
        return string.Join(" ", o);
    }

    string View(string kind)
    {
        var parts = kind.Split(':'); Views.Add(parts[0]);
        return parts.Length == 1 ? "temp._sv_" + parts[0] : $"(SELECT * FROM temp._sv_{parts[0]} WHERE type = '{parts[1]}')";
    }

    /// <summary>Whether the operand beside a '+' is a string, so '+' joins strings.</summary>
    bool StringOperand(List<Tok> t, int j, int dir)
    {
        if (j < 0 || j >= t.Count) return false;
        var x = t[j];
        if (x.Kind == K.Str) return true;
        if (x.Kind == K.Var) return varType(x.Text)?.IsString == true;
        if (dir < 0 && x.IsOp(")"))
        {
            int d = 0, k = j;
            for (; k >= 0; k--) { if (t[k].IsOp(")")) d++; else if (t[k].IsOp("(") && --d == 0) break; }
            if (k > 0 && t[k - 1].Kind == K.Word) return FuncIsString(t, k - 1);
            return StringOperand(t, k + 1, 1);
        }
        if (dir > 0 && x.IsOp("(")) return StringOperand(t, j + 1, 1);
        if (x.IsName)
        {
            if (j + 1 < t.Count && t[j + 1].IsOp("(")) return FuncIsString(t, j);
            if (dir > 0) while (j + 2 < t.Count && t[j + 1].IsOp(".") && t[j + 2].IsName) j += 2;
            return columnType(t[j].Text)?.IsString == true;
        }
        return false;
    }

    bool FuncIsString(List<Tok> t, int f)
    {
        if (t[f].Is("CONVERT")) return SqlType.Parse(string.Concat(t.Skip(f + 2).TakeWhile(y => !y.IsOp(",")).Select(y => y.Text)))?.IsString == true;
        if (t[f].Is("ISNULL", "COALESCE")) return StringOperand(t, f + 2, 1);
        return StringFuncs.Contains(t[f].Text);
    }
}
