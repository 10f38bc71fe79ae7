// Stand-in for SQL Server for this project: TDS packet framing, tokens and data types
// (what Mono's System.Data.SqlClient speaks, TDS 7.4 without encryption).
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads and writes TDS messages split into packets.</summary>
sealed class Packets(Stream s)
{
    public int Size = 4096;
    byte id;

    /// <summary>One whole message, or null when the client has gone. reset: the client asked to reset the session.</summary>
    public byte[] Read(out byte type, out bool reset)
    {
        var ms = new MemoryStream(); var h = new byte[8]; type = 0; reset = false;
        while (true)
        {
            if (!Fill(h)) return null;
            type = h[0];
            if ((h[1] & 0x18) != 0) reset = true;
            var body = new byte[((h[2] << 8) | h[3]) - 8];
            if (!Fill(body)) return null;
            ms.Write(body);
            if ((h[1] & 1) != 0) return ms.ToArray();
        }
    }

    bool Fill(byte[] b)
    {
        for (int o = 0, n; o < b.Length; o += n)
            if ((n = s.Read(b, o, b.Length - o)) <= 0) return false;
        return true;
    }

    public void Write(byte type, byte[] data)
    {
        int o = 0;
        do
        {
            int n = Math.Min(Size - 8, data.Length - o);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(o + n >= data.Length ? 1 : 0);
            // The SPID bytes of every packet header stay zero in this stub, whereas SQL Server
            // writes the session's SPID into the headers it sends.
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = ++id;
            Buffer.BlockCopy(data, o, p, 8, n);
            s.Write(p); o += n;
        } while (o < data.Length);
        s.Flush();
    }
}

/// <summary>Builds a response: tokens written in order into one buffer.</summary>
sealed class Tokens
{
    public readonly MemoryStream M = new();
    public void B(int v) => M.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(byte[] b) => M.Write(b);
    public void BStr(string s) { s ??= ""; B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UStr(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34]; // SQL_Latin1_General_CP1_CI_AS

    void WithLen(int token, Action<Tokens> body)
    {
        var t = new Tokens(); body(t);
        B(token); U16((int)t.M.Length); Bytes(t.M.ToArray());
    }

    public void EnvChange(int type, string now, string was) => WithLen(0xE3, t => { t.B(type); t.BStr(now); t.BStr(was); });
    public void EnvChange(int type, byte[] now, byte[] was) => WithLen(0xE3, t => { t.B(type); t.B(now.Length); t.Bytes(now); t.B(was.Length); t.Bytes(was); });

    public void Message(bool error, int number, int cls, string text, int state = 1) => WithLen(error ? 0xAA : 0xAB, t =>
    {
        t.I32(number); t.B(state); t.B(cls); t.UStr(text); t.BStr("STANDIN"); t.BStr(""); t.I32(1);
    });

    public void LoginAck() => WithLen(0xAD, t =>
    {
        t.B(1); t.Bytes([0x74, 0x00, 0x00, 0x04]); t.BStr("Microsoft SQL Server"); t.Bytes([14, 0, 0x0B, 0xB8]);
    });

    public const int DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttn = 0x20;
    public void Done(int token, int status, int cmd, long count) { B(token); U16(status); U16(cmd); I64(count); }

    public void ColMetadata(IList<(string Name, SqlType Type)> cols, int[] flags = null)
    {
        B(0x81); U16(cols.Count);
        for (int i = 0; i < cols.Count; i++) { I32(0); U16(flags?[i] ?? 0x09); cols[i].Type.WriteInfo(this); BStr(cols[i].Name); }
    }

    public void Row(IList<(string Name, SqlType Type)> cols, object[] values)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++) cols[i].Type.WriteValue(this, values[i]);
    }
}

/// <summary>Reads little-endian values out of a request.</summary>
sealed class Reader(byte[] b, int pos = 0)
{
    public int Pos = pos;
    public bool End => Pos >= b.Length;
    public int B() => b[Pos++];
    public int Peek() => b[Pos];
    public int U16() { int v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { int v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { long v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));
    public string BStr() => Chars(B());
}

/// <summary>A SQL Server data type, as declared in a table or sent with a parameter.</summary>
sealed class SqlType
{
    public string Name = "int";   // lower case SQL Server name
    public int Len;                // characters or bytes; -1 = max
    public int Prec, Scale;
    public bool Fixed;             // sent as a NOT NULL fixed-length type (INT4, BIT, DATETIME...), as SQL Server does

    static readonly Dictionary<string, int> FixedCodes = new()
    {
        ["tinyint"] = 0x30, ["bit"] = 0x32, ["smallint"] = 0x34, ["int"] = 0x38, ["bigint"] = 0x7F, ["smalldatetime"] = 0x3A,
        ["real"] = 0x3B, ["money"] = 0x3C, ["datetime"] = 0x3D, ["float"] = 0x3E, ["smallmoney"] = 0x7A,
    };
    public bool CanBeFixed => FixedCodes.ContainsKey(Name);

    public static SqlType Of(string name, int len = 0, int prec = 0, int scale = 0) => new() { Name = name, Len = len, Prec = prec, Scale = scale };

    static readonly Dictionary<string, string> Aliases = new(StringComparer.OrdinalIgnoreCase)
    {
        ["integer"] = "int", ["numeric"] = "decimal", ["dec"] = "decimal", ["rowversion"] = "timestamp", ["xml"] = "ntext",
        ["sysname"] = "nvarchar", ["sql_variant"] = "nvarchar",
    };

    /// <summary>Parses "nvarchar(50)", "decimal(18, 2)", "[int]"; null when empty.</summary>
    public static SqlType Parse(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        var m = System.Text.RegularExpressions.Regex.Match(decl.Replace("[", "").Replace("]", "").Replace("\"", ""),
            @"^\s*([a-zA-Z_][a-zA-Z_0-9 ]*?)\s*(?:\(\s*(max|-?\d+)\s*(?:,\s*(\d+)\s*)?\))?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        if (!m.Success) return null;
        var n = m.Groups[1].Value.ToLowerInvariant();
        if (Aliases.TryGetValue(n, out var a)) n = a;
        var t = new SqlType { Name = n };
        int arg = m.Groups[2].Success ? (m.Groups[2].Value.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(m.Groups[2].Value)) : 0;
        switch (n)
        {
            case "decimal": t.Prec = m.Groups[2].Success ? arg : 18; t.Scale = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0; break;
            case "float": if (m.Groups[2].Success && arg <= 24) t.Name = "real"; break;
            // With no length given, nvarchar, varchar and varbinary default to 4000 in this stub.
            // SQL Server uses 1 in a declaration and 30 in CAST or CONVERT.
            case "nvarchar" or "varchar" or "varbinary": t.Len = m.Groups[2].Success ? arg : 4000; break;
            case "nchar" or "char" or "binary": t.Len = m.Groups[2].Success ? arg : 1; break;
            case "ntext" or "text" or "image": t.Len = -1; break;
            // Any precision written in the declaration is ignored and the scale is always 7 here,
            // whereas SQL Server keeps datetime2(n) at scale n.
            case "datetime2": t.Scale = 7; break;
            case "int" or "bigint" or "smallint" or "tinyint" or "bit" or "money" or "smallmoney" or "real" or "datetime"
                or "smalldatetime" or "date" or "uniqueidentifier" or "timestamp": break;
            default: return null;
        }
        return t;
    }

    public override string ToString() => Name switch
    {
        "decimal" => $"decimal({Prec},{Scale})",
        "nvarchar" or "varchar" or "varbinary" or "nchar" or "char" or "binary" => $"{Name}({(Len < 0 ? "max" : Len)})",
        _ => Name,
    };

    public bool IsString => Name is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text";
    public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2";
    public bool IsBinary => Name is "varbinary" or "binary" or "image" or "timestamp";
    bool Plp => IsString ? Len < 0 || Len > 4000 : IsBinary && (Len < 0 || Len > 8000);
    int IntSize => Name switch { "bigint" => 8, "smallint" => 2, "tinyint" => 1, _ => 4 };
    int DecSize => Prec <= 9 ? 5 : Prec <= 19 ? 9 : Prec <= 28 ? 13 : 17;

    public void WriteInfo(Tokens w)
    {
        if (Fixed) { w.B(FixedCodes[Name]); return; }
        switch (Name)
        {
            case "int" or "bigint" or "smallint" or "tinyint": w.B(0x26); w.B(IntSize); break;
            case "bit": w.B(0x68); w.B(1); break;
            case "decimal": w.B(0x6A); w.B(DecSize); w.B(Prec); w.B(Scale); break;
            case "money": w.B(0x6E); w.B(8); break;
            case "smallmoney": w.B(0x6E); w.B(4); break;
            case "float": w.B(0x6D); w.B(8); break;
            case "real": w.B(0x6D); w.B(4); break;
            case "datetime": w.B(0x6F); w.B(8); break;
            case "smalldatetime": w.B(0x6F); w.B(4); break;
            case "date": w.B(0x28); break;
            case "datetime2": w.B(0x2A); w.B(7); break;
            case "uniqueidentifier": w.B(0x24); w.B(16); break;
            default:
                if (IsBinary) { w.B(0xA5); w.U16(Plp ? 0xFFFF : Math.Max(Len, 1)); }
                else { w.B(!Plp && Name is "nchar" or "char" ? 0xEF : 0xE7); w.U16(Plp ? 0xFFFF : Math.Max(Len, 1) * 2); w.Bytes(Tokens.Collation); }
                break;
        }
    }

    static readonly DateTime Epoch1900 = new(1900, 1, 1);

    /// <summary>Writes a value already converted with <see cref="ToClr"/> (or null).</summary>
    public void WriteValue(Tokens w, object v)
    {
        if (Fixed) { var t = new Tokens(); Of(Name).WriteValue(t, v); w.Bytes(t.M.ToArray()[1..]); return; }
        if (v == null || v is DBNull)
        {
            if (IsString || IsBinary) { if (Plp) w.I64(-1); else w.U16(0xFFFF); }
            else w.B(0);
            return;
        }
        switch (Name)
        {
            case "int" or "bigint" or "smallint" or "tinyint":
                long l = Convert.ToInt64(v); w.B(IntSize);
                for (int i = 0; i < IntSize; i++) w.B((int)(l >> (8 * i)));
                break;
            case "bit": w.B(1); w.B((bool)v ? 1 : 0); break;
            case "decimal":
                {
                    var d = Math.Round((decimal)v, Math.Min(Scale, 28), MidpointRounding.AwayFromZero);
                    var bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                    var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    mag = sc <= Scale ? mag * BigInteger.Pow(10, Scale - sc) : mag / BigInteger.Pow(10, sc - Scale);
                    var bytes = mag.ToByteArray(isUnsigned: true, isBigEndian: false);
                    w.B(DecSize); w.B(d < 0 ? 0 : 1);
                    for (int i = 0; i < DecSize - 1; i++) w.B(i < bytes.Length ? bytes[i] : 0);
                    break;
                }
            case "money" or "smallmoney":
                long m = (long)Math.Round((decimal)v * 10000m);
                if (Name == "money") { w.B(8); w.I32((int)(m >> 32)); w.I32((int)m); } else { w.B(4); w.I32((int)m); }
                break;
            case "float": w.B(8); w.I64(BitConverter.DoubleToInt64Bits((double)v)); break;
            case "real": w.B(4); w.I32(BitConverter.SingleToInt32Bits((float)v)); break;
            case "datetime":
                {
                    var dt = (DateTime)v; var days = (dt.Date - Epoch1900).Days;
                    w.B(8); w.I32(days); w.I32((int)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                }
            case "smalldatetime":
                {
                    var dt = (DateTime)v; w.B(4); w.U16((dt.Date - Epoch1900).Days); w.U16((int)Math.Round(dt.TimeOfDay.TotalMinutes));
                    break;
                }
            case "date": w.B(3); Int(w, ((DateTime)v).Date.Ticks / TimeSpan.TicksPerDay, 3); break;
            case "datetime2": { var dt = (DateTime)v; w.B(8); Int(w, dt.TimeOfDay.Ticks, 5); Int(w, dt.Date.Ticks / TimeSpan.TicksPerDay, 3); break; }
            case "uniqueidentifier": w.B(16); w.Bytes(((Guid)v).ToByteArray()); break;
            default:
                var data = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                if (Plp) { w.I64(data.Length); if (data.Length > 0) { w.I32(data.Length); w.Bytes(data); } w.I32(0); }
                else { w.U16(data.Length); w.Bytes(data); }
                break;
        }
    }

    static void Int(Tokens w, long v, int n) { for (int i = 0; i < n; i++) w.B((int)(v >> (8 * i))); }

    /// <summary>Converts a SQLite value to the CLR value this type sends; throws when it does not fit.</summary>
    public object ToClr(object v)
    {
        if (v == null || v is DBNull) return null;
        var inv = CultureInfo.InvariantCulture;
        switch (Name)
        {
            case "int": return checked((int)Whole(v));
            case "bigint": return Whole(v);
            case "smallint": return checked((short)Whole(v));
            case "tinyint": return checked((byte)Whole(v));
            case "bit": return v is string s4 ? (bool.TryParse(s4, out var bb) ? bb : long.Parse(s4, inv) != 0) : Convert.ToDouble(v) != 0;
            case "decimal" or "money" or "smallmoney":
                var dec = v is string s5 ? decimal.Parse(s5, NumberStyles.Float, inv) : Convert.ToDecimal(v);
                return Math.Round(dec, Name == "decimal" ? Math.Min(Scale, 28) : 4, MidpointRounding.AwayFromZero);
            case "float": return v is string s6 ? double.Parse(s6, inv) : Convert.ToDouble(v);
            case "real": return v is string s7 ? float.Parse(s7, inv) : Convert.ToSingle(v);
            case "uniqueidentifier": return v is byte[] g ? new Guid(g) : Guid.Parse(v.ToString());
            default:
                if (IsDate)
                {
                    var dt = v is string s9 ? Funcs.ParseDate(s9) : throw new FormatException("not a date");
                    return Name == "date" ? dt.Date : dt;
                }
                if (IsBinary) return v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
                var str = v is byte[] bin ? Encoding.UTF8.GetString(bin) : Convert.ToString(v, inv);
                if (v is double dd) str = dd.ToString("R", inv);
                return Name is "nchar" or "char" && Len > 0 && str.Length < Len ? str.PadRight(Len) : str;
        }
    }

    static long Whole(object v) => v is string s ? long.Parse(s.Trim(), CultureInfo.InvariantCulture) : v is double d ? (long)Math.Truncate(d) : Convert.ToInt64(v);

    /// <summary>Reads a parameter's TYPE_INFO from an RPC request.</summary>
    public static SqlType ReadInfo(Reader r, out int code)
    {
        int c = code = r.B();
        if (FixedCodes.FirstOrDefault(kv => kv.Value == c).Key is { } fixedType) return new SqlType { Name = fixedType, Fixed = true };
        switch (code)
        {
            case 0x26: return Of(r.B() switch { 1 => "tinyint", 2 => "smallint", 8 => "bigint", _ => "int" });
            case 0x68: r.B(); return Of("bit");
            case 0x6D: return Of(r.B() == 4 ? "real" : "float");
            case 0x6E: return Of(r.B() == 4 ? "smallmoney" : "money");
            case 0x6F: return Of(r.B() == 4 ? "smalldatetime" : "datetime");
            case 0x24: r.B(); return Of("uniqueidentifier");
            case 0x6A or 0x6C: r.B(); { var t = Of("decimal"); t.Prec = r.B(); t.Scale = r.B(); return t; }
            case 0x28: return Of("date");
            case 0x2A: return Of("datetime2", 0, 0, r.B());
            case 0xA7 or 0xAF or 0xE7 or 0xEF:
                {
                    int len = r.U16(); r.Bytes(5);
                    var name = code switch { 0xA7 => "varchar", 0xAF => "char", 0xE7 => "nvarchar", _ => "nchar" };
                    return Of(name, len == 0xFFFF ? -1 : code >= 0xE7 ? len / 2 : len);
                }
            case 0xA5 or 0xAD: { int len = r.U16(); return Of(code == 0xA5 ? "varbinary" : "binary", len == 0xFFFF ? -1 : len); }
            case 0x23 or 0x63: r.I32(); r.Bytes(5); return Of(code == 0x23 ? "text" : "ntext", -1);
            case 0x22: r.I32(); return Of("image", -1);
            default: throw new NotSupportedException($"parameter type 0x{code:X2}");
        }
    }

    /// <summary>Reads a parameter value whose TYPE_INFO was read by <see cref="ReadInfo"/>.</summary>
    public object ReadValue(Reader r, int code)
    {
        byte[] raw;
        if (Fixed) raw = r.Bytes(Name switch { "tinyint" or "bit" => 1, "smallint" => 2, "bigint" or "money" or "datetime" or "float" => 8, _ => 4 });
        else if (code is 0x23 or 0x63 or 0x22) { int n = r.I32(); if (n < 0) return null; raw = r.Bytes(n); }
        else if ((code is 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD) && Len < 0)
        {
            long total = r.I64(); if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n; (n = r.I32()) > 0;) ms.Write(r.Bytes(n));
            raw = ms.ToArray();
        }
        else if (code is 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD) { int n = r.U16(); if (n == 0xFFFF) return null; raw = r.Bytes(n); }
        else { int n = r.B(); if (n == 0) return null; raw = r.Bytes(n); }
        if (raw.Length == 0 && !IsString && !IsBinary) return null;

        long Le(int from, int n) { long x = 0; for (int i = n - 1; i >= 0; i--) x = (x << 8) | raw[from + i]; return x; }
        switch (Name)
        {
            case "tinyint": return (long)raw[0];
            case "smallint": return (long)(short)Le(0, 2);
            case "int": return (long)(int)Le(0, 4);
            case "bigint": return Le(0, 8);
            case "bit": return raw[0] != 0 ? 1L : 0L;
            case "real": return (double)BitConverter.ToSingle(raw);
            case "float": return BitConverter.ToDouble(raw);
            case "money": return (decimal)(((long)(int)Le(0, 4) << 32) | (uint)Le(4, 4)) / 10000m;
            case "smallmoney": return (decimal)(int)Le(0, 4) / 10000m;
            case "decimal":
                {
                    var mag = new BigInteger(raw.AsSpan(1), isUnsigned: true);
                    var d = (decimal)mag / (decimal)BigInteger.Pow(10, Scale);
                    return raw[0] == 0 ? -d : d;
                }
            case "datetime": return Epoch1900.AddDays((int)Le(0, 4)).AddTicks((long)Math.Round((uint)Le(4, 4) * (TimeSpan.TicksPerSecond / 300.0)));
            case "smalldatetime": return Epoch1900.AddDays(Le(0, 2)).AddMinutes(Le(2, 2));
            case "date": return new DateTime(Le(0, 3) * TimeSpan.TicksPerDay);
            case "datetime2": return new DateTime(Le(raw.Length - 3, 3) * TimeSpan.TicksPerDay + Le(0, raw.Length - 3) * (long)Math.Pow(10, 7 - Scale));
            case "uniqueidentifier": return new Guid(raw);
            // varchar, char and text bytes are decoded as Latin-1 in this stub, and the collation
            // read with their type info is skipped. SQL Server decodes them by the code page of
            // that collation.
            case "varchar" or "char" or "text": return Encoding.Latin1.GetString(raw);
            case "nvarchar" or "nchar" or "ntext": return Encoding.Unicode.GetString(raw);
            default: return raw;
        }
    }
}
