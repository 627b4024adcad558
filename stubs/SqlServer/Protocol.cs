/*
 * Implements the server side of TDS over a stream. It reads client packets into whole messages and
 * splits replies into packets. It builds the login, done, error, return-value and row tokens, and
 * reads RPC parameter values.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

// TDS 7.4 framing and tokens: only what Mono's managed SqlClient sends and reads.
static class Tds
{
    public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransMgr = 14, Login7 = 16, PreLogin = 18;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS

    public static (byte type, byte status, byte[] data) ReadMessage(Stream s)
    {
        var ms = new MemoryStream();
        byte type = 0, first = 0; bool any = false;
        var h = new byte[8];
        while (true)
        {
            if (!ReadFull(s, h, 8)) return (0, 0, null);
            if (!any) { type = h[0]; first = h[1]; any = true; }
            int len = BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2));
            var b = new byte[len - 8];
            if (!ReadFull(s, b, b.Length)) return (0, 0, null);
            ms.Write(b);
            if ((h[1] & 1) != 0) break;
        }
        return (type, first, ms.ToArray());
    }

    static bool ReadFull(Stream s, byte[] b, int n)
    {
        int o = 0;
        while (o < n) { int r = s.Read(b, o, n - o); if (r <= 0) return false; o += r; }
        return true;
    }

    public static void Send(Stream s, byte type, byte[] data, int packetSize)
    {
        int max = packetSize - 8, off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
            // Header bytes 4 and 5 hold the session id. They stay zero in this stub, while SQL
            // Server puts the session's process id there.
            p[6] = id++;
            Buffer.BlockCopy(data, off, p, 8, n);
            s.Write(p); off += n;
        } while (off < data.Length);
        s.Flush();
    }

    /// <summary>
    /// The reply is fixed and ignores the client's PRELOGIN options. It always declares encryption
    /// as not supported, so no TLS handshake follows, unlike a server that has encryption
    /// available.
    /// </summary>
    public static byte[] PreLoginReply()
    {
        // VERSION, ENCRYPTION=NOT_SUP, INSTOPT, THREADID, MARS=0
        byte[][] vals = { new byte[] { 16, 0, 0x10, 0x00, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        var w = new MemoryStream();
        int off = vals.Length * 5 + 1;
        for (int i = 0; i < vals.Length; i++)
        {
            w.WriteByte((byte)i); w.WriteByte((byte)(off >> 8)); w.WriteByte((byte)off);
            w.WriteByte(0); w.WriteByte((byte)vals[i].Length); off += vals[i].Length;
        }
        w.WriteByte(0xFF);
        foreach (var v in vals) w.Write(v);
        return w.ToArray();
    }
}

// Builds a reply token stream.
class TokenWriter
{
    public readonly MemoryStream S = new();
    public void B(byte b) => S.WriteByte(b);
    public void U16(int v) { Span<byte> x = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(x, (ushort)v); S.Write(x); }
    public void I32(int v) { Span<byte> x = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(x, v); S.Write(x); }
    public void I64(long v) { Span<byte> x = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(x, v); S.Write(x); }
    public void Bytes(byte[] b) => S.Write(b);
    public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    void EnvChange(byte type, Action<TokenWriter> body)
    {
        var t = new TokenWriter(); t.B(type); body(t);
        B(0xE3); U16((int)t.S.Length); Bytes(t.S.ToArray());
    }
    public void EnvString(byte type, string nv, string ov) => EnvChange(type, t => { t.BVarChar(nv); t.BVarChar(ov); });
    public void EnvBytes(byte type, byte[] nv, byte[] ov) => EnvChange(type, t =>
    {
        t.B((byte)nv.Length); t.Bytes(nv); t.B((byte)ov.Length); t.Bytes(ov);
    });

    public void LoginAck()
    {
        var t = new TokenWriter();
        t.B(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 }); t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 16, 0, 0x10, 0 });
        B(0xAD); U16((int)t.S.Length); Bytes(t.S.ToArray());
    }

    public void Done(byte token, int status, int curCmd, long count)
    {
        B(token); U16(status); U16(curCmd); I64(count);
    }

    public void Error(int number, byte cls, string msg, string server)
    {
        var t = new TokenWriter();
        // The state is always 1, the procedure name is empty and the line number is 1. SQL Server
        // reports the real state, procedure and line of the error.
        t.I32(number); t.B(1); t.B(cls); t.UsVarChar(msg); t.BVarChar(server); t.BVarChar(""); t.I32(1);
        B(0xAA); U16((int)t.S.Length); Bytes(t.S.ToArray());
    }

    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void ReturnInt(string name, int ordinal, int v)
    {
        B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(0); B(0x26); B(4); B(4); I32(v);
    }
}

// Column type sent back to the client.
enum Col { Bit, Int1, Int2, Int4, Int8, Flt4, Flt8, Numeric, DateTime, Date, Time, NVarChar, NVarMax, VarBinary, VarBinMax, Guid }

class ColumnInfo
{
    public string Name; public Col Type; public byte Prec = 18, Scale;
}

static class RowWriter
{
    public static void Metadata(TokenWriter w, List<ColumnInfo> cols)
    {
        w.B(0x81); w.U16(cols.Count);
        foreach (var c in cols)
        {
            w.I32(0); w.U16(0x0009);
            switch (c.Type)
            {
                case Col.Bit: w.B(0x68); w.B(1); break;
                case Col.Int1: w.B(0x26); w.B(1); break;
                case Col.Int2: w.B(0x26); w.B(2); break;
                case Col.Int4: w.B(0x26); w.B(4); break;
                case Col.Int8: w.B(0x26); w.B(8); break;
                case Col.Flt4: w.B(0x6D); w.B(4); break;
                case Col.Flt8: w.B(0x6D); w.B(8); break;
                case Col.Numeric: w.B(0x6C); w.B(NumLen(c.Prec)); w.B(c.Prec); w.B(c.Scale); break;
                case Col.DateTime: w.B(0x6F); w.B(8); break;
                case Col.Date: w.B(0x28); break;
                case Col.Time: w.B(0x29); w.B(7); break;
                // Every NVarChar column is declared with an 8000-byte limit and one fixed
                // collation, whatever the real column's length and collation.
                case Col.NVarChar: w.B(0xE7); w.U16(8000); w.Bytes(Tds.Collation); break;
                case Col.NVarMax: w.B(0xE7); w.U16(0xFFFF); w.Bytes(Tds.Collation); break;
                case Col.VarBinary: w.B(0xA5); w.U16(8000); break;
                case Col.VarBinMax: w.B(0xA5); w.U16(0xFFFF); break;
                case Col.Guid: w.B(0x24); w.B(16); break;
            }
            w.BVarChar(c.Name);
        }
    }

    static byte NumLen(byte p) => (byte)(p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17);

    public static void Row(TokenWriter w, List<ColumnInfo> cols, object[] vals)
    {
        w.B(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i]; var v = vals[i];
            bool nul = v == null || v is DBNull;
            switch (c.Type)
            {
                case Col.NVarMax:
                case Col.VarBinMax:
                    if (nul) { w.I64(-1); break; }
                    var pb = c.Type == Col.NVarMax ? Encoding.Unicode.GetBytes(Str(v)) : (byte[])v;
                    w.I64(pb.Length);
                    if (pb.Length > 0) { w.I32(pb.Length); w.Bytes(pb); }
                    w.I32(0); break;
                case Col.NVarChar:
                case Col.VarBinary:
                    if (nul) { w.U16(0xFFFF); break; }
                    var b = c.Type == Col.NVarChar ? Encoding.Unicode.GetBytes(Str(v)) : (byte[])v;
                    w.U16(b.Length); w.Bytes(b); break;
                default:
                    if (nul) { w.B(0); break; }
                    Fixed(w, c, v); break;
            }
        }
    }

    static string Str(object v) => v switch
    {
        DateTime d => d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss"),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString()
    };

    static void Fixed(TokenWriter w, ColumnInfo c, object v)
    {
        switch (c.Type)
        {
            case Col.Bit: w.B(1); w.B((byte)(Convert.ToDecimal(v is bool bb ? (bb ? 1 : 0) : v) != 0 ? 1 : 0)); break;
            case Col.Int1: w.B(1); w.B((byte)Convert.ToInt64(v)); break;
            case Col.Int2: w.B(2); w.U16((ushort)Convert.ToInt16(v)); break;
            case Col.Int4: w.B(4); w.I32(unchecked((int)Convert.ToInt64(v))); break;
            case Col.Int8: w.B(8); w.I64(unchecked((long)Convert.ToDecimal(v))); break;
            case Col.Flt4: w.B(4); w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); break;
            case Col.Flt8: w.B(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
            case Col.Numeric:
                {
                    var d = Convert.ToDecimal(v);
                    var bi = new BigInteger(Math.Round(Math.Abs(d) * Pow10(c.Scale)));
                    int len = NumLen(c.Prec);
                    var mag = bi.ToByteArray(true, false);
                    w.B((byte)len); w.B((byte)(d < 0 ? 0 : 1));
                    var buf = new byte[len - 1]; Array.Copy(mag, buf, Math.Min(mag.Length, buf.Length));
                    w.Bytes(buf); break;
                }
            case Col.DateTime:
                {
                    var d = Date(v);
                    int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                    w.B(8); w.I32(days); w.I32((int)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0))); break;
                }
            case Col.Date:
                {
                    int days = (int)(Date(v).Date - DateTime.MinValue).TotalDays;
                    w.B(3); w.B((byte)days); w.B((byte)(days >> 8)); w.B((byte)(days >> 16)); break;
                }
            case Col.Time:
                {
                    long t = v is TimeSpan ts ? ts.Ticks : Date(v).TimeOfDay.Ticks;
                    t = ((t % TimeSpan.TicksPerDay) + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay;
                    // Time values always go out at scale 7 in five bytes, matching the metadata,
                    // whatever scale the column was declared with.
                    w.B(5); for (int i = 0; i < 5; i++) w.B((byte)(t >> (8 * i))); break;
                }
            case Col.Guid: w.B(16); w.Bytes((v is Guid g ? g : Guid.Parse(v.ToString())).ToByteArray()); break;
        }
    }

    static decimal Pow10(int n) { decimal r = 1; while (n-- > 0) r *= 10; return r; }

    static DateTime Date(object v)
    {
        var d = v is DateTime x ? x : DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture);
        // Dates before 1900 become 1900-01-01 for every date column type here, Date included,
        // although SQL Server's date type reaches back to year 1.
        return d.Year < 1900 ? new DateTime(1900, 1, 1) : d;
    }
}

// Reads RPC parameter values.
class TdsReader
{
    readonly byte[] b; public int P;
    public TdsReader(byte[] data, int pos) { b = data; P = pos; }
    public bool More => P < b.Length;
    public byte U8() => b[P++];
    public int U16() { int v = b[P] | b[P + 1] << 8; P += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(b, P); P += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(b, P); P += 8; return v; }
    public byte[] Take(int n) { var r = b.AsSpan(P, n).ToArray(); P += n; return r; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(b, P, n * 2); P += n * 2; return s; }

    public void SkipAllHeaders() { int n = BitConverter.ToInt32(b, P); P += n; }

    public (string name, object value) Param()
    {
        string name = Chars(U8());
        U8(); // status
        byte t = U8();
        object v = TypedValue(t);
        return (name, v);
    }

    object TypedValue(byte t)
    {
        switch (t)
        {
            case 0x30: return U8();
            case 0x34: return (short)U16();
            case 0x38: return I32();
            case 0x7F: return I64();
            case 0x32: return U8() != 0;
            case 0x3B: return BitConverter.ToSingle(Take(4));
            case 0x3E: return BitConverter.ToDouble(Take(8));
            case 0x3D: return DateTimeVal(Take(8));
            case 0x1F: return null;
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                {
                    U8(); int len = U8(); if (len == 0) return null;
                    var d = Take(len);
                    return t switch
                    {
                        0x26 => len == 1 ? d[0] : len == 2 ? BitConverter.ToInt16(d) : len == 4 ? BitConverter.ToInt32(d) : BitConverter.ToInt64(d),
                        0x68 => d[0] != 0,
                        0x6D => len == 4 ? (object)BitConverter.ToSingle(d) : BitConverter.ToDouble(d),
                        0x6F => len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d)).AddMinutes(BitConverter.ToUInt16(d, 2)) : DateTimeVal(d),
                        0x6E => len == 4 ? BitConverter.ToInt32(d) / 10000m : (((long)BitConverter.ToInt32(d) << 32) | BitConverter.ToUInt32(d, 4)) / 10000m,
                        _ => new Guid(d)
                    };
                }
            case 0x6A: case 0x6C:
                {
                    U8(); U8(); int scale = U8(); int len = U8(); if (len == 0) return null;
                    int sign = U8(); var mag = new BigInteger(Take(len - 1), true, false);
                    var d = (decimal)mag; for (int i = 0; i < scale; i++) d /= 10;
                    return sign == 0 ? -d : d;
                }
            case 0x28:
                {
                    int len = U8(); if (len == 0) return null;
                    var d = Take(3); return DateTime.MinValue.AddDays(d[0] | d[1] << 8 | d[2] << 16);
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = U8(); int len = U8(); if (len == 0) return null;
                    var d = Take(len);
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0; for (int i = 0; i < tl; i++) units |= (long)d[i] << (8 * i);
                    var ts = new TimeSpan(units * (long)Math.Pow(10, 7 - scale));
                    if (t == 0x29) return ts;
                    int days = d[tl] | d[tl + 1] << 8 | d[tl + 2] << 16;
                    return DateTime.MinValue.AddDays(days).Add(ts);
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    bool text = t != 0xA5 && t != 0xAD;
                    if (text) Take(5);
                    byte[] d;
                    if (max == 0xFFFF) d = Plp();
                    else { int len = U16(); if (len == 0xFFFF) return null; d = Take(len); }
                    if (d == null) return null;
                    if (!text) return d;
                    return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(d) : Encoding.Latin1.GetString(d);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    I32(); if (t != 0x22) Take(5);
                    int len = I32(); if (len == -1) return null;
                    var d = Take(len);
                    return t == 0x63 ? Encoding.Unicode.GetString(d) : t == 0x23 ? Encoding.Latin1.GetString(d) : d;
                }
        }
        // Parameter types not listed above throw NotSupportedException instead of being read.
        throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
    }

    byte[] Plp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(Take(n)); }
        return ms.ToArray();
    }

    static DateTime DateTimeVal(byte[] d) =>
        new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * (TimeSpan.TicksPerSecond / 300.0)));
}
