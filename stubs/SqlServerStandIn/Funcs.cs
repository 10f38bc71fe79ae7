// Stand-in for SQL Server for this project: T-SQL functions, collation and value conversions
// registered on each SQLite connection.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Funcs
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    const string Canon = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] DateFormats =
    [
        Canon, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
        "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.FFFFFFF",
    ];
    static readonly Dictionary<int, string> Styles = new()
    {
        [1] = "MM/dd/yy", [3] = "dd/MM/yy", [4] = "dd.MM.yy", [5] = "dd-MM-yy", [101] = "MM/dd/yyyy", [102] = "yyyy.MM.dd",
        [103] = "dd/MM/yyyy", [104] = "dd.MM.yyyy", [105] = "dd-MM-yyyy", [106] = "dd MMM yyyy", [108] = "HH:mm:ss",
        [110] = "MM-dd-yyyy", [111] = "yyyy/MM/dd", [112] = "yyyyMMdd", [114] = "HH:mm:ss:fff", [120] = "yyyy-MM-dd HH:mm:ss",
        [121] = Canon, [126] = "yyyy-MM-ddTHH:mm:ss.fff", [23] = "yyyy-MM-dd", [20] = "yyyy-MM-dd HH:mm:ss",
    };

    static bool Nul(object o) => o == null || o is DBNull;

    public static DateTime ParseDate(string s, int style = 0)
    {
        s = s.Trim();
        if (style != 0 && Styles.TryGetValue(style, out var f) && DateTime.TryParseExact(s, f, Inv, DateTimeStyles.None, out var d0)) return d0;
        if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out var d)) return d;
        if (DateTime.TryParse(s, Inv, DateTimeStyles.None, out d)) return d;
        throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
    }

    public static string FormatDate(DateTime d) => d.ToString(Canon, Inv);

    static DateTime Date(object v) => v is string s ? ParseDate(s) : v is double dd ? new DateTime(1900, 1, 1).AddDays(dd) : new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));

    /// <summary>A CLR value as SQLite stores it: dates as canonical text, decimals as doubles, bits as 0/1.</summary>
    public static object ToSqlite(object v) => v switch
    {
        null or DBNull => null,
        bool b => b ? 1L : 0L,
        decimal m => (double)m,
        float f => (double)f,
        DateTime dt => FormatDate(dt),
        Guid g => g.ToString().ToUpperInvariant(),
        int or short or byte or long => Convert.ToInt64(v),
        _ => v,
    };

    /// <summary>T-SQL CONVERT/CAST.</summary>
    public static object ConvertTo(string typeName, object v, int style)
    {
        if (Nul(v)) return null;
        var t = SqlType.Parse(typeName) ?? throw new SqlError(243, $"Type {typeName} is not a defined system type.");
        if (t.IsString)
        {
            string s;
            if (v is string vs && Regex.IsMatch(vs, @"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$"))
            {
                var d = ParseDate(vs);
                s = Styles.TryGetValue(style, out var f) ? d.ToString(f, Inv) : $"{d.ToString("MMM", Inv)} {d.Day,2} {d.Year} {d.ToString("h:mmtt", Inv)}";
            }
            else s = v is double d ? d.ToString(Inv) : v is byte[] bin ? System.Text.Encoding.UTF8.GetString(bin) : Convert.ToString(v, Inv);
            int len = typeName.Contains('(') ? t.Len : 30;
            return len > 0 && s.Length > len ? s[..len] : s;
        }
        if (t.IsDate) return FormatDate(v is string ds ? ParseDate(ds, style) : Date(v));
        try
        {
            var clr = t.ToClr(v is string s2 ? s2.Trim() : v);
            return ToSqlite(clr);
        }
        catch (Exception e) when (e is FormatException or OverflowException)
        {
            throw new SqlError(245, $"Conversion failed when converting the value '{v}' to data type {t.Name}.");
        }
    }

    static DateTime DateAdd(string part, long n, DateTime d) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n), "quarter" or "qq" or "q" => d.AddMonths(3 * (int)n), "month" or "mm" or "m" => d.AddMonths((int)n),
        "day" or "dd" or "d" or "dayofyear" or "dy" or "y" or "weekday" or "dw" => d.AddDays(n), "week" or "wk" or "ww" => d.AddDays(7 * n),
        "hour" or "hh" => d.AddHours(n), "minute" or "mi" or "n" => d.AddMinutes(n), "second" or "ss" or "s" => d.AddSeconds(n),
        "millisecond" or "ms" => d.AddMilliseconds(n), _ => throw new SqlError(155, $"'{part}' is not a recognized dateadd option."),
    };

    static long DateDiff(string part, DateTime a, DateTime b) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => b.Year - a.Year, "quarter" or "qq" or "q" => (b.Year - a.Year) * 4 + (b.Month + 2) / 3 - (a.Month + 2) / 3,
        "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "day" or "dd" or "d" or "dayofyear" or "dy" or "y" => (long)(b.Date - a.Date).TotalDays,
        "week" or "wk" or "ww" => (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7),
        "hour" or "hh" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
        "minute" or "mi" or "n" => (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
        "second" or "ss" or "s" => (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
        "millisecond" or "ms" => (long)(b - a).TotalMilliseconds,
        _ => throw new SqlError(155, $"'{part}' is not a recognized datediff option."),
    };
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    static readonly ConcurrentDictionary<(string, char), Regex> LikeCache = new();

    /// <summary>T-SQL LIKE: case-insensitive, with [set] and trailing blanks ignored.</summary>
    static object Like(object pattern, object value, char esc)
    {
        if (Nul(pattern) || Nul(value)) return null;
        var re = LikeCache.GetOrAdd((Convert.ToString(pattern, Inv), esc), k =>
        {
            var sb = new System.Text.StringBuilder("^"); var p = k.Item1;
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (c == k.Item2 && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                else if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[' && p.IndexOf(']', i + 1) is int e and > 0)
                {
                    var set = p[(i + 1)..e]; sb.Append('[').Append(set.StartsWith('^') ? "^" + Regex.Escape(set[1..]).Replace("\\-", "-") : Regex.Escape(set).Replace("\\-", "-")).Append(']'); i = e;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            return new Regex(sb.Append(" *$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });
        return re.IsMatch(Convert.ToString(value, Inv)) ? 1L : 0L;
    }

    public static int Compare(string a, string b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);

    public static void Register(SqliteConnection c, Session s)
    {
        c.CreateCollation("SRV", Compare);
        c.CreateFunction("like", (object p, object v) => Like(p, v, '\0'));
        c.CreateFunction("like", (object p, object v, object e) => Like(p, v, Nul(e) ? '\0' : e.ToString()[0]));
        c.CreateFunction("upper", (object v) => Nul(v) ? null : (object)Convert.ToString(v, Inv).ToUpperInvariant());
        c.CreateFunction("lower", (object v) => Nul(v) ? null : (object)Convert.ToString(v, Inv).ToLowerInvariant());
        c.CreateFunction("getdate", () => FormatDate(DateTime.Now));
        c.CreateFunction("year", (object d) => Nul(d) ? null : (object)Date(d).Year);
        c.CreateFunction("month", (object d) => Nul(d) ? null : (object)Date(d).Month);
        c.CreateFunction("day", (object d) => Nul(d) ? null : (object)Date(d).Day);
        c.CreateFunction("dateadd", (string p, object n, object d) => Nul(n) || Nul(d) ? null : FormatDate(DateAdd(p, Convert.ToInt64(n, Inv), Date(d))));
        c.CreateFunction("datediff", (string p, object a, object b) => Nul(a) || Nul(b) ? null : (object)DateDiff(p, Date(a), Date(b)));
        c.CreateFunction("len", (object v) => Nul(v) ? null : (object)(long)Convert.ToString(v, Inv).TrimEnd(' ').Length);
        c.CreateFunction("charindex", (object f, object v) => Nul(f) || Nul(v) ? null : (object)(long)(Convert.ToString(v, Inv).IndexOf(Convert.ToString(f, Inv), StringComparison.OrdinalIgnoreCase) + 1));
        c.CreateFunction("_left", (object v, long n) => Nul(v) ? null : new string(Convert.ToString(v, Inv).Take((int)n).ToArray()));
        c.CreateFunction("_right", (object v, long n) => Nul(v) ? null : Convert.ToString(v, Inv) is var r && r.Length > n ? r[^(int)n..] : r);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("_convert", (string t, object v) => ConvertTo(t, v, 0));
        c.CreateFunction("_convert", (string t, object v, object st) => ConvertTo(t, v, Nul(st) ? 0 : Convert.ToInt32(st, Inv)));
        c.CreateFunction("_dt", (object v, string kind) => v is string str ? Normalize(str, kind) : v);
        c.CreateFunction("db_name", () => s.Database);
        c.CreateFunction("_sysvar", (string name) => s.SysVar(name));
        c.CreateFunction("scope_identity", () => s.LastIdentity);
        c.CreateFunction("object_id", (string name) => s.ObjectId(name));
        c.CreateFunction("objectproperty", (object id, string prop) => s.ObjectProperty(id, prop));
        c.CreateFunction("serverproperty", (string p) => p.ToLowerInvariant() switch
        {
            "productversion" => "14.0.3000.0", "edition" => "Express Edition (64-bit)", "machinename" or "servername" => Environment.MachineName,
            "collation" => "SQL_Latin1_General_CP1_CI_AS", _ => null,
        });
    }

    static object Normalize(string v, string kind)
    {
        try
        {
            var d = ParseDate(v);
            if (kind == "date") d = d.Date;
            else if (kind == "smalldatetime") d = new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0).AddMinutes(d.Second >= 30 ? 1 : 0);
            return FormatDate(d);
        }
        catch (SqlError) { return v; }
    }
}
