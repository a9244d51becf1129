// Stand-in for SQL Server: TDS 7.4 wire encoding (reading request payloads and RPC parameters, writing tokens).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandin
{
    /// <summary>Reads one request message (all packets joined).</summary>
    internal sealed class TdsReader
    {
        private static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        // varchar/text values come in the code page of the server collation (Latin1_General: 1252).
        private static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);
        private readonly byte[] b;
        public int Pos;

        public TdsReader(byte[] data)
        {
            b = data;
        }

        public bool More => Pos < b.Length;
        public int Left => b.Length - Pos;
        public byte Peek() => b[Pos];
        public byte U8() => b[Pos++];
        public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
        public short I16() => (short)U16();
        public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
        public uint U32() => (uint)I32();
        public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
        public byte[] Bytes(int n) { var v = b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
        public string UStr(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => UStr(U8());

        /// <summary>Skips the ALL_HEADERS block (transaction descriptor etc.) that starts batch, RPC and TM requests.</summary>
        public void SkipAllHeaders()
        {
            if (Left >= 4)
            {
                int len = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos));
                if (len >= 4 && len <= Left) Pos += len;
            }
        }

        /// <summary>Reads one RPC parameter: name, status, TYPE_INFO and value.</summary>
        public SqlParam Param()
        {
            var p = new SqlParam { Name = BVarChar() };
            U8(); // status flags (output / default): values only flow in
            byte t = U8();
            object v = DBNull.Value;
            SqlDbType st;
            int len;
            switch (t)
            {
                case 0x1F: st = SqlDbType.Variant; break;                                 // NULLTYPE
                case 0x30: st = SqlDbType.TinyInt; v = U8(); break;
                case 0x32: st = SqlDbType.Bit; v = U8() != 0; break;
                case 0x34: st = SqlDbType.SmallInt; v = I16(); break;
                case 0x38: st = SqlDbType.Int; v = I32(); break;
                case 0x7F: st = SqlDbType.BigInt; v = I64(); break;
                case 0x3B: st = SqlDbType.Real; v = (double)BitConverter.Int32BitsToSingle(I32()); break;
                case 0x3E: st = SqlDbType.Float; v = BitConverter.Int64BitsToDouble(I64()); break;
                case 0x3D: st = SqlDbType.DateTime; v = DateTime8(); break;
                case 0x3A: st = SqlDbType.SmallDateTime; v = DateTime4(); break;
                case 0x3C: st = SqlDbType.Money; v = Money8(); break;
                case 0x7A: st = SqlDbType.SmallMoney; v = I32() / 10000m; break;
                case 0x26: // INTN
                    U8(); len = U8();
                    st = len == 1 ? SqlDbType.TinyInt : len == 2 ? SqlDbType.SmallInt : len == 8 ? SqlDbType.BigInt : SqlDbType.Int;
                    if (len == 1) v = U8(); else if (len == 2) v = I16(); else if (len == 4) v = I32(); else if (len == 8) v = I64();
                    break;
                case 0x68: U8(); st = SqlDbType.Bit; if (U8() > 0) v = U8() != 0; break;
                case 0x6D: // FLTN
                    U8(); len = U8(); st = SqlDbType.Float;
                    if (len == 4) v = (double)BitConverter.Int32BitsToSingle(I32()); else if (len == 8) v = BitConverter.Int64BitsToDouble(I64());
                    break;
                case 0x6E: // MONEYN
                    U8(); len = U8(); st = SqlDbType.Money;
                    if (len == 4) v = I32() / 10000m; else if (len == 8) v = Money8();
                    break;
                case 0x6F: // DATETIMN
                    U8(); len = U8(); st = SqlDbType.DateTime;
                    if (len == 4) v = DateTime4(); else if (len == 8) v = DateTime8();
                    break;
                case 0x37: case 0x3F: case 0x6A: case 0x6C: // DECIMAL / NUMERIC
                {
                    U8(); byte prec = U8(), scale = U8(); len = U8(); st = SqlDbType.Decimal;
                    if (len > 0)
                    {
                        bool pos = U8() == 1;
                        var data = new int[4];
                        for (int i = 0; i < (len - 1) / 4; i++) data[i] = I32();
                        v = new SqlDecimal(prec, scale, pos, data).Value;
                    }
                    break;
                }
                case 0x24: U8(); st = SqlDbType.UniqueIdentifier; if (U8() == 16) v = new Guid(Bytes(16)); break;
                case 0x28: st = SqlDbType.Date; if (U8() == 3) v = DateTime.MinValue.AddDays(U24()); break;
                case 0x2A: // DATETIME2N
                {
                    byte scale = U8(); len = U8(); st = SqlDbType.DateTime2;
                    if (len > 0)
                    {
                        long time = 0;
                        for (int i = 0; i < len - 3; i++) time |= (long)U8() << (8 * i);
                        for (int i = scale; i < 7; i++) time *= 10;
                        v = DateTime.MinValue.AddDays(U24()).AddTicks(time);
                    }
                    break;
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // (N)(VAR)CHAR / (VAR)BINARY
                {
                    ushort max = U16();
                    bool text = t != 0xA5 && t != 0xAD, uni = t == 0xE7 || t == 0xEF;
                    // The collation bytes of a text parameter are skipped unread, so varchar and
                    // text values are always decoded as code page 1252 whatever collation the
                    // client sent; SQL Server decodes them by that collation.
                    if (text) Pos += 5; // collation
                    st = t == 0xE7 ? SqlDbType.NVarChar : t == 0xEF ? SqlDbType.NChar : t == 0xA7 ? SqlDbType.VarChar
                        : t == 0xAF ? SqlDbType.Char : t == 0xA5 ? SqlDbType.VarBinary : SqlDbType.Binary;
                    byte[] raw;
                    if (max == 0xFFFF) raw = Plp();
                    else
                    {
                        ushort n = U16();
                        raw = n == 0xFFFF ? null : Bytes(n);
                    }
                    if (raw != null) v = !text ? raw : uni ? Encoding.Unicode.GetString(raw) : (object)Ansi.GetString(raw);
                    break;
                }
                case 0x22: case 0x23: case 0x63: // IMAGE / TEXT / NTEXT
                {
                    I32(); // max length
                    if (t != 0x22) Pos += 5;
                    st = t == 0x22 ? SqlDbType.Image : t == 0x23 ? SqlDbType.Text : SqlDbType.NText;
                    int n = I32();
                    if (n >= 0)
                    {
                        var raw = Bytes(n);
                        v = t == 0x22 ? raw : t == 0x63 ? Encoding.Unicode.GetString(raw) : (object)Ansi.GetString(raw);
                    }
                    break;
                }
                default:
                    // Parameter types with no case here, among them time, datetimeoffset, xml and
                    // sql_variant, are refused with this error, whereas SQL Server accepts them.
                    throw new SqlStandinException(8016, "The parameter " + p.Name + " has a data type (0x" + t.ToString("X2") + ") this server does not accept.");
            }
            p.Type = st;
            p.Value = v;
            return p;
        }

        private int U24() { int v = b[Pos] | b[Pos + 1] << 8 | b[Pos + 2] << 16; Pos += 3; return v; }

        private decimal Money8() { long hi = I32(); uint lo = U32(); return ((hi << 32) | lo) / 10000m; }

        private DateTime DateTime8()
        {
            int days = I32();
            long t300 = U32();
            return Base1900.AddDays(days).AddTicks((t300 * 100000 + 1) / 3);
        }

        private DateTime DateTime4()
        {
            int days = U16(), minutes = U16();
            return Base1900.AddDays(days).AddMinutes(minutes);
        }

        /// <summary>Partially length-prefixed bytes (max types): 8-byte total, chunks, zero terminator.</summary>
        private byte[] Plp()
        {
            if ((ulong)I64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n = I32(); n > 0; n = I32())
            {
                ms.Write(b, Pos, n);
                Pos += n;
            }
            return ms.ToArray();
        }
    }

    /// <summary>Builds a response: tokens appended to a growing buffer, sent later as packets.</summary>
    internal sealed class TdsWriter
    {
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
        public const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        private static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        // Latin1_General_CI_AS: LCID 1033, ignore case/kana/width, sort id 52.
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public readonly MemoryStream Buf = new MemoryStream();

        public void U8(int v) => Buf.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Raw(byte[] v) => Buf.Write(v, 0, v.Length);
        public void UStr(string s) => Raw(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); U8(s.Length); UStr(s); }
        public void UsVarChar(string s) { s ??= ""; if (s.Length > 4000) s = s.Substring(0, 4000); U16(s.Length); UStr(s); }

        // Token with a 2-byte length after the token byte: returns where the length goes.
        private int Begin(int token) { U8(token); U16(0); return (int)Buf.Position; }
        private void End(int start)
        {
            int len = (int)Buf.Position - start;
            var a = Buf.GetBuffer();
            a[start - 2] = (byte)len;
            a[start - 1] = (byte)(len >> 8);
        }

        public void Done(byte token, int status, int curCmd, long count)
        {
            U8(token); U16(status); U16(curCmd); I64(count);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            int s = Begin(0xE3); U8(type); BVarChar(newValue); BVarChar(oldValue); End(s);
        }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            int s = Begin(0xE3); U8(type);
            U8(newValue.Length); Raw(newValue);
            U8(oldValue.Length); Raw(oldValue);
            End(s);
        }

        /// <summary>ERROR (class above 10) or INFO token.</summary>
        public void Message(int number, string text, int cls)
        {
            int s = Begin(cls > 10 ? 0xAA : 0xAB);
            // State is always 1, the server name is always "STANDIN", the procedure name is empty
            // and the line is always 1; SQL Server sends its own name and the procedure and line
            // where the message arose.
            I32(number); U8(1); U8(cls); UsVarChar(text); BVarChar("STANDIN"); BVarChar(""); I32(1);
            End(s);
        }

        public void LoginAck()
        {
            int s = Begin(0xAD);
            U8(1);                                  // interface: SQL
            Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            BVarChar("Microsoft SQL Server");
            Raw(new byte[] { 11, 0, 0x0C, 0x38 });  // 11.0.3128
            End(s);
        }

        public void ReturnStatus(int value) { U8(0x79); I32(value); }

        // ---- result sets ------------------------------------------------------------------

        private enum Kind { NVar, NVarMax, Int1, Int2, Int4, Int8, Bit, Float, Dec, DateTime, BinMax, Guid }

        /// <summary>COLMETADATA and ROW tokens for one result set; wire types chosen from the CLR types.</summary>
        public void ResultSet(List<ResultColumn> cols, List<object[]> rows)
        {
            int n = cols.Count;
            var kinds = new Kind[n];
            var scales = new byte[n];
            U8(0x81); U16(n);
            for (int i = 0; i < n; i++)
            {
                Type ct = cols[i].ClrType;
                Kind k = ct == typeof(int) ? Kind.Int4 : ct == typeof(short) ? Kind.Int2 : ct == typeof(byte) ? Kind.Int1
                    : ct == typeof(long) ? Kind.Int8 : ct == typeof(bool) ? Kind.Bit : ct == typeof(double) || ct == typeof(float) ? Kind.Float
                    : ct == typeof(decimal) ? Kind.Dec : ct == typeof(DateTime) ? Kind.DateTime : ct == typeof(byte[]) ? Kind.BinMax
                    : ct == typeof(Guid) ? Kind.Guid : Kind.NVar;
                if (k == Kind.NVar || k == Kind.Dec)
                {
                    foreach (var r in rows)
                    {
                        object v = r[i];
                        if (v == null || v is DBNull) continue;
                        if (k == Kind.NVar && Str(v).Length > 4000) k = Kind.NVarMax;
                        if (k == Kind.Dec) scales[i] = Math.Max(scales[i], Convert.ToDecimal(v).Scale);
                    }
                }
                kinds[i] = k;
                I32(0);      // user type
                // Every column is flagged nullable and typed from the CLR type of its values, for
                // example decimal always at precision 38 and float always as 8 bytes, whereas SQL
                // Server describes each column by its declared type and nullability.
                U16(0x0009); // nullable, updatable unknown
                switch (k)
                {
                    case Kind.NVar: U8(0xE7); U16(8000); Raw(Collation); break;
                    case Kind.NVarMax: U8(0xE7); U16(0xFFFF); Raw(Collation); break;
                    case Kind.Int1: U8(0x26); U8(1); break;
                    case Kind.Int2: U8(0x26); U8(2); break;
                    case Kind.Int4: U8(0x26); U8(4); break;
                    case Kind.Int8: U8(0x26); U8(8); break;
                    case Kind.Bit: U8(0x68); U8(1); break;
                    case Kind.Float: U8(0x6D); U8(8); break;
                    case Kind.Dec: U8(0x6A); U8(17); U8(38); U8(scales[i]); break;
                    case Kind.DateTime: U8(0x6F); U8(8); break;
                    case Kind.BinMax: U8(0xA5); U16(0xFFFF); break;
                    case Kind.Guid: U8(0x24); U8(16); break;
                }
                BVarChar(cols[i].Name);
            }
            foreach (var r in rows)
            {
                U8(0xD1);
                for (int i = 0; i < n; i++) Value(kinds[i], scales[i], r[i]);
            }
        }

        private static string Str(object v) => v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);

        private void Value(Kind k, byte scale, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (k)
            {
                case Kind.NVar:
                    if (isNull) { U16(0xFFFF); break; }
                    var s = Encoding.Unicode.GetBytes(Str(v));
                    U16(s.Length); Raw(s);
                    break;
                case Kind.NVarMax:
                case Kind.BinMax:
                    if (isNull) { I64(-1); break; }
                    var d = k == Kind.BinMax ? (byte[])v : Encoding.Unicode.GetBytes(Str(v));
                    I64(d.Length);
                    if (d.Length > 0) { I32(d.Length); Raw(d); }
                    I32(0);
                    break;
                case Kind.Int1: if (isNull) U8(0); else { U8(1); U8(Convert.ToByte(v)); } break;
                case Kind.Int2: if (isNull) U8(0); else { U8(2); U16(Convert.ToInt16(v)); } break;
                case Kind.Int4: if (isNull) U8(0); else { U8(4); I32(Convert.ToInt32(v)); } break;
                case Kind.Int8: if (isNull) U8(0); else { U8(8); I64(Convert.ToInt64(v)); } break;
                case Kind.Bit: if (isNull) U8(0); else { U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); } break;
                case Kind.Float: if (isNull) U8(0); else { U8(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); } break;
                case Kind.Guid: if (isNull) U8(0); else { U8(16); Raw(((Guid)v).ToByteArray()); } break;
                case Kind.Dec:
                    if (isNull) { U8(0); break; }
                    var sd = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v)), 38, scale);
                    U8(17); U8(sd.IsPositive ? 1 : 0);
                    foreach (int x in sd.Data) I32(x);
                    break;
                case Kind.DateTime:
                    if (isNull) { U8(0); break; }
                    var dt = Convert.ToDateTime(v);
                    long t300 = (dt.TimeOfDay.Ticks * 3 + 50000) / 100000;
                    int days = (dt.Date - Base1900).Days;
                    if (t300 >= 25920000) { days++; t300 = 0; }
                    U8(8); I32(days); I32((int)t300);
                    break;
            }
        }
    }
}
