// SQL Server stand-in: the TDS side. One session per TCP connection, each with its own SQLite
// connection. Handles PRELOGIN (no encryption), LOGIN7, SQL batches, RPC sp_executesql, and the
// transaction manager's begin / commit / rollback; errors go back as ERROR tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class TdsSession
    {
        const byte PktSql = 1, PktRpc = 3, PktReply = 4, PktAttention = 6, PktTm = 14, PktLogin7 = 16, PktPrelogin = 18;
        static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x34 }; // Chinese_PRC_CI_AS, LCID 0x0804

        readonly NetworkStream stream;
        readonly SqlEngine engine;
        uint tdsVersion = 0x74000004;
        bool Rowcount64 { get { return tdsVersion >= 0x72000000 || (tdsVersion & 0xff) >= 0x72; } }

        public TdsSession(TcpClient client, string dbFile)
        {
            stream = client.GetStream();
            engine = new SqlEngine(dbFile);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] msg = ReadMessage(out type);
                    if (msg == null) break;
                    switch (type)
                    {
                        case PktPrelogin: Prelogin(); break;
                        case PktLogin7: Login(msg); break;
                        case PktSql: Batch(msg); break;
                        case PktRpc: Rpc(msg); break;
                        case PktTm: Transaction(msg); break;
                        case PktAttention: Send(Done(0x20, 0)); break;
                        default: Send(Error("不支持的请求类型 " + type), Done(0x02, 0)); break;
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally { engine.Dispose(); }
        }

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            MemoryStream all = new MemoryStream();
            byte[] head = new byte[8];
            while (true)
            {
                if (!ReadFull(head, 8)) return null;
                type = head[0];
                int len = (head[2] << 8) | head[3];
                byte[] body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                all.Write(body, 0, body.Length);
                if ((head[1] & 1) != 0) return all.ToArray();
            }
        }

        bool ReadFull(byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = stream.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        void Send(params byte[][] parts)
        {
            MemoryStream all = new MemoryStream();
            foreach (byte[] p in parts) all.Write(p, 0, p.Length);
            byte[] data = all.ToArray();
            const int max = 4096 - 8;
            int off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                byte[] pkt = new byte[n + 8];
                pkt[0] = PktReply;
                pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                pkt[6] = id++;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                stream.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < data.Length);
        }

        void Prelogin()
        {
            // options: VERSION(0), ENCRYPTION(1) = NOT_SUP, INSTOPT(2), THREADID(3), MARS(4)
            byte[][] vals = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
            int headLen = vals.Length * 5 + 1;
            MemoryStream m = new MemoryStream();
            int off = headLen;
            for (int i = 0; i < vals.Length; i++)
            {
                m.WriteByte((byte)i); m.WriteByte((byte)(off >> 8)); m.WriteByte((byte)off);
                m.WriteByte((byte)(vals[i].Length >> 8)); m.WriteByte((byte)vals[i].Length);
                off += vals[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (byte[] v in vals) m.Write(v, 0, v.Length);
            Send(m.ToArray());
        }

        void Login(byte[] msg)
        {
            tdsVersion = BitConverter.ToUInt32(msg, 4);
            TokenWriter w = new TokenWriter();
            w.EnvChange(1, "master", "");
            w.EnvChangeBytes(7, Collation, new byte[0]);
            w.EnvChange(2, "简体中文", "");
            w.EnvChange(4, "4096", "4096");
            // LOGINACK
            TokenWriter ack = new TokenWriter();
            ack.Byte(1); ack.UInt32BE(tdsVersion); ack.BVarChar("Microsoft SQL Server"); ack.Byte(10); ack.Byte(0); ack.Byte(0); ack.Byte(0);
            byte[] a = ack.ToArray();
            w.Byte(0xAD); w.UInt16((ushort)a.Length); w.Bytes(a);
            Send(w.ToArray(), Done(0, 0));
        }

        int SkipAllHeaders(byte[] msg)
        {
            if (!Rowcount64) return 0;
            return (int)BitConverter.ToUInt32(msg, 0);
        }

        void Batch(byte[] msg)
        {
            int off = SkipAllHeaders(msg);
            string sql = Encoding.Unicode.GetString(msg, off, msg.Length - off);
            Execute(sql, new Dictionary<string, object>(), false);
        }

        void Rpc(byte[] msg)
        {
            int p = SkipAllHeaders(msg);
            ushort nameLen = BitConverter.ToUInt16(msg, p); p += 2;
            string proc;
            if (nameLen == 0xFFFF) { proc = BitConverter.ToUInt16(msg, p) == 10 ? "sp_executesql" : "proc" + BitConverter.ToUInt16(msg, p); p += 2; }
            else { proc = Encoding.Unicode.GetString(msg, p, nameLen * 2); p += nameLen * 2; }
            p += 2; // option flags
            List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
            while (p < msg.Length)
            {
                int nl = msg[p++];
                string name = Encoding.Unicode.GetString(msg, p, nl * 2); p += nl * 2;
                p++; // status
                object v = ReadTypedValue(msg, ref p);
                args.Add(new KeyValuePair<string, object>(name, v));
            }
            if (!string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
            {
                Send(Error("找不到存储过程 '" + proc + "'。"), Done(0x02, 0));
                return;
            }
            Dictionary<string, object> ps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < args.Count; i++) ps[args[i].Key] = args[i].Value;
            Execute(Convert.ToString(args[0].Value), ps, true);
        }

        static object ReadTypedValue(byte[] b, ref int p)
        {
            byte t = b[p++];
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: // INTN BITN FLTN MONEYN DATETIMN
                    {
                        p++; // max length
                        int len = b[p++];
                        object v = null;
                        if (len > 0)
                        {
                            if (t == 0x26) v = len == 1 ? b[p] : len == 2 ? BitConverter.ToInt16(b, p) : len == 4 ? BitConverter.ToInt32(b, p) : (object)BitConverter.ToInt64(b, p);
                            else if (t == 0x68) v = b[p] != 0 ? 1 : 0;
                            else if (t == 0x6D) v = len == 4 ? BitConverter.ToSingle(b, p) : BitConverter.ToDouble(b, p);
                            else if (t == 0x6E) v = len == 4 ? BitConverter.ToInt32(b, p) / 10000m : ((long)BitConverter.ToInt32(b, p) << 32 | BitConverter.ToUInt32(b, p + 4)) / 10000m;
                            else v = SqlEngine.FormatDate(len == 4
                                ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, p)).AddMinutes(BitConverter.ToUInt16(b, p + 2))
                                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, p)).AddMilliseconds(BitConverter.ToUInt32(b, p + 4) * 10 / 3.0));
                        }
                        p += len;
                        return v;
                    }
                case 0x38: { int v = BitConverter.ToInt32(b, p); p += 4; return v; }
                case 0x7F: { long v = BitConverter.ToInt64(b, p); p += 8; return v; }
                case 0x3E: { double v = BitConverter.ToDouble(b, p); p += 8; return v; }
                case 0x32: { return b[p++] != 0 ? 1 : 0; }
                case 0x30: { return (int)b[p++]; }
                case 0x34: { short v = BitConverter.ToInt16(b, p); p += 2; return (int)v; }
                case 0x6A: case 0x6C: // DECIMALN NUMERICN
                    {
                        p++; p++; int scale = b[p++];
                        int len = b[p++];
                        if (len == 0) return null;
                        bool pos = b[p] == 1;
                        decimal d = new decimal(BitConverter.ToInt32(b, p + 1), len > 5 ? BitConverter.ToInt32(b, p + 5) : 0, len > 9 ? BitConverter.ToInt32(b, p + 9) : 0, !pos, (byte)scale);
                        p += len;
                        return (double)d;
                    }
                case 0x28: // DATEN
                    {
                        int len = b[p++];
                        if (len == 0) return null;
                        int days = b[p] | b[p + 1] << 8 | b[p + 2] << 16; p += 3;
                        return SqlEngine.FormatDate(new DateTime(1, 1, 1).AddDays(days));
                    }
                case 0x2A: case 0x2B: // DATETIME2N DATETIMEOFFSETN
                    {
                        int scale = b[p++];
                        int len = b[p++];
                        if (len == 0) return null;
                        int tlen = len - 3 - (t == 0x2B ? 2 : 0);
                        long ticks = 0;
                        for (int i = tlen - 1; i >= 0; i--) ticks = ticks << 8 | b[p + i];
                        for (int i = scale; i < 7; i++) ticks *= 10;
                        int days = b[p + tlen] | b[p + tlen + 1] << 8 | b[p + tlen + 2] << 16;
                        p += len;
                        return SqlEngine.FormatDate(new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks));
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // n/var char, binary
                    {
                        ushort max = BitConverter.ToUInt16(b, p); p += 2;
                        bool text = t != 0xA5 && t != 0xAD;
                        if (text) p += 5;
                        byte[] data;
                        if (max == 0xFFFF) data = ReadPlp(b, ref p);
                        else
                        {
                            ushort len = BitConverter.ToUInt16(b, p); p += 2;
                            if (len == 0xFFFF) return null;
                            data = new byte[len]; Buffer.BlockCopy(b, p, data, 0, len); p += len;
                        }
                        if (data == null) return null;
                        if (!text) return data;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(936).GetString(data);
                    }
                case 0x63: case 0x23: case 0x22: // NTEXT TEXT IMAGE
                    {
                        p += 4;
                        if (t != 0x22) p += 5;
                        int tn = b[p++]; p += tn * 2;
                        int len = BitConverter.ToInt32(b, p); p += 4;
                        if (len == -1) return null;
                        byte[] data = new byte[len]; Buffer.BlockCopy(b, p, data, 0, len); p += len;
                        return t == 0x22 ? data : (object)(t == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.UTF8.GetString(data));
                    }
                default:
                    throw new NotSupportedException("参数类型 0x" + t.ToString("X2"));
            }
        }

        static byte[] ReadPlp(byte[] b, ref int p)
        {
            ulong total = BitConverter.ToUInt64(b, p); p += 8;
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            MemoryStream m = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(b, p); p += 4;
                if (chunk == 0) break;
                m.Write(b, p, chunk); p += chunk;
            }
            return m.ToArray();
        }

        void Transaction(byte[] msg)
        {
            int p = SkipAllHeaders(msg);
            ushort req = BitConverter.ToUInt16(msg, p);
            TokenWriter w = new TokenWriter();
            byte[] descriptor = BitConverter.GetBytes(1L + engine.TransactionCount);
            try
            {
                if (req == 5) { engine.Begin(); w.EnvChangeBytes(8, descriptor, new byte[0]); }
                else if (req == 7) { engine.Commit(); w.EnvChangeBytes(9, new byte[0], descriptor); }
                else if (req == 8) { engine.Rollback(); w.EnvChangeBytes(10, new byte[0], descriptor); }
                Send(w.ToArray(), Done(0, 0));
            }
            catch (Exception ex)
            {
                Send(Error(ex.Message), Done(0x02, 0));
            }
        }

        void Execute(string sql, Dictionary<string, object> ps, bool rpc)
        {
            MemoryStream outp = new MemoryStream();
            bool failed = false;
            try
            {
                foreach (SqlResult r in engine.Run(sql, ps))
                {
                    if (r.Table != null)
                    {
                        byte[] t = Results(r.Table);
                        outp.Write(t, 0, t.Length);
                    }
                    byte[] d = DoneToken(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(0x01 | (r.Count >= 0 ? 0x10 : 0)), r.Count < 0 ? 0 : r.Count, r.CurCmd);
                    outp.Write(d, 0, d.Length);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("error: " + ex.Message + " in: " + sql);
                byte[] e = Error(ex is SqliteException ? System.Text.RegularExpressions.Regex.Replace(ex.Message, @"^SQLite Error \d+: '(.*)'\.$", "$1") : ex.Message);
                outp.Write(e, 0, e.Length);
                failed = true;
            }
            if (rpc)
            {
                byte[] rs = { 0x79, 0, 0, 0, 0 };
                outp.Write(rs, 0, rs.Length);
                byte[] d = DoneToken(0xFE, (ushort)(failed ? 0x02 : 0), 0);
                outp.Write(d, 0, d.Length);
            }
            else
            {
                byte[] d = Done((ushort)(failed ? 0x02 : 0), 0);
                outp.Write(d, 0, d.Length);
            }
            Send(outp.ToArray());
        }

        byte[] Done(ushort status, long count) { return DoneToken(0xFD, status, count); }

        byte[] DoneToken(byte token, ushort status, long count, ushort curCmd = 0xC1)
        {
            TokenWriter w = new TokenWriter();
            w.Byte(token); w.UInt16(status); w.UInt16(curCmd);
            if (Rowcount64) w.Bytes(BitConverter.GetBytes(count)); else w.Bytes(BitConverter.GetBytes((int)count));
            return w.ToArray();
        }

        static byte[] Error(string message)
        {
            TokenWriter e = new TokenWriter();
            e.Bytes(BitConverter.GetBytes(50000)); e.Byte(1); e.Byte(16);
            e.UsVarChar(message); e.BVarChar("velvoTix-sql"); e.BVarChar(""); e.Bytes(BitConverter.GetBytes(1));
            byte[] body = e.ToArray();
            TokenWriter w = new TokenWriter();
            w.Byte(0xAA); w.UInt16((ushort)body.Length); w.Bytes(body);
            return w.ToArray();
        }

        enum Kind { Int, BigInt, Float, Decimal, DateTime, Text, Binary }

        byte[] Results(DataTable t)
        {
            int n = t.Columns.Count;
            Kind[] kinds = new Kind[n];
            int[] scales = new int[n];
            TokenWriter w = new TokenWriter();
            w.Byte(0x81); w.UInt16((ushort)n);
            for (int c = 0; c < n; c++)
            {
                kinds[c] = KindOf(t, c, out scales[c]);
                w.UInt32(0); w.UInt16(0x0009);
                switch (kinds[c])
                {
                    case Kind.Int: w.Byte(0x26); w.Byte(4); break;
                    case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                    case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                    case Kind.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(38); w.Byte((byte)scales[c]); break;
                    case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                    case Kind.Binary: w.Byte(0xA5); w.UInt16(0xFFFF); break;
                    default: w.Byte(0xE7); w.UInt16(0xFFFF); w.Bytes(Collation); break;
                }
                w.BVarChar(t.Columns[c].ColumnName);
            }
            foreach (DataRow r in t.Rows)
            {
                w.Byte(0xD1);
                for (int c = 0; c < n; c++)
                {
                    object v = r[c];
                    bool isNull = v == DBNull.Value || v == null;
                    switch (kinds[c])
                    {
                        case Kind.Int:
                        case Kind.BigInt:
                            if (isNull) { w.Byte(0); break; }
                            long l = ToLong(v);
                            if (kinds[c] == Kind.Int) { w.Byte(4); w.Bytes(BitConverter.GetBytes((int)l)); }
                            else { w.Byte(8); w.Bytes(BitConverter.GetBytes(l)); }
                            break;
                        case Kind.Float:
                            if (isNull) { w.Byte(0); break; }
                            w.Byte(8); w.Bytes(BitConverter.GetBytes(ToDouble(v)));
                            break;
                        case Kind.Decimal:
                            if (isNull) { w.Byte(0); break; }
                            decimal d = Math.Round((decimal)ToDouble(v), scales[c], MidpointRounding.AwayFromZero);
                            w.Byte(17); w.Byte((byte)(d < 0 ? 0 : 1));
                            decimal scaled = Math.Abs(d);
                            for (int i = 0; i < scales[c]; i++) scaled *= 10;
                            int[] bits = decimal.GetBits(decimal.Truncate(scaled));
                            w.Bytes(BitConverter.GetBytes(bits[0])); w.Bytes(BitConverter.GetBytes(bits[1])); w.Bytes(BitConverter.GetBytes(bits[2])); w.Bytes(BitConverter.GetBytes(0));
                            break;
                        case Kind.DateTime:
                            DateTime dt;
                            if (isNull || !SqlEngine.TryParseDate(Convert.ToString(v, CultureInfo.InvariantCulture), out dt))
                            {
                                if (isNull) { w.Byte(0); break; }
                                dt = new DateTime(1900, 1, 1);
                            }
                            TimeSpan since = dt - new DateTime(1900, 1, 1);
                            w.Byte(8); w.Bytes(BitConverter.GetBytes((int)Math.Floor(since.TotalDays)));
                            w.Bytes(BitConverter.GetBytes((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3)));
                            break;
                        case Kind.Binary:
                            if (isNull) { w.Bytes(BitConverter.GetBytes(0xFFFFFFFFFFFFFFFF)); break; }
                            w.Plp(v is byte[] ? (byte[])v : Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture)));
                            break;
                        default:
                            if (isNull) { w.Bytes(BitConverter.GetBytes(0xFFFFFFFFFFFFFFFF)); break; }
                            w.Plp(Encoding.Unicode.GetBytes(SqlEngine.ToText(v)));
                            break;
                    }
                }
            }
            return w.ToArray();
        }

        static long ToLong(object v)
        {
            if (v is string)
            {
                double d;
                return double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : 0;
            }
            return Convert.ToInt64(v is double ? Math.Round((double)v) : v, CultureInfo.InvariantCulture);
        }

        static double ToDouble(object v)
        {
            if (v is string)
            {
                double d;
                return double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        // The column's declared type where it is a table column, else what its values hold.
        static Kind KindOf(DataTable t, int c, out int scale)
        {
            scale = 0;
            string decl = ((string)t.Columns[c].ExtendedProperties["decl"] ?? "").ToLowerInvariant();
            if (decl != "")
            {
                if (decl.Contains("bigint")) return Kind.BigInt;
                if (decl.Contains("int") || decl == "bit") return Kind.Int;
                if (decl.StartsWith("float") || decl.StartsWith("real")) return Kind.Float;
                if (decl.StartsWith("money") || decl.StartsWith("smallmoney")) { scale = 4; return Kind.Decimal; }
                if (decl.StartsWith("decimal") || decl.StartsWith("numeric"))
                {
                    int comma = decl.IndexOf(',');
                    if (comma > 0) int.TryParse(decl.Substring(comma + 1).Trim(' ', ')'), out scale);
                    return Kind.Decimal;
                }
                if (decl.Contains("date") || decl.Contains("time")) return Kind.DateTime;
                if (decl.Contains("binary") || decl == "image") return Kind.Binary;
                return Kind.Text;
            }
            Kind k = Kind.Text;
            bool seen = false, allDates = true;
            foreach (DataRow r in t.Rows)
            {
                object v = r[c];
                if (v == DBNull.Value || v == null) continue;
                Kind vk = v is long ? (Math.Abs((long)v) > int.MaxValue ? Kind.BigInt : Kind.Int) : v is double ? Kind.Float : v is byte[] ? Kind.Binary : Kind.Text;
                if (vk == Kind.Text && !SqlEngine.IsIsoDate((string)v)) allDates = false;
                if (!seen) { k = vk; seen = true; }
                else if (k != vk)
                {
                    if ((k == Kind.Int || k == Kind.BigInt || k == Kind.Float) && (vk == Kind.Int || vk == Kind.BigInt || vk == Kind.Float))
                        k = k == Kind.Float || vk == Kind.Float ? Kind.Float : Kind.BigInt;
                    else k = Kind.Text;
                }
            }
            if (k == Kind.Text && seen && allDates) return Kind.DateTime;
            return k;
        }
    }

    class TokenWriter
    {
        readonly MemoryStream m = new MemoryStream();
        public void Byte(byte b) { m.WriteByte(b); }
        public void Bytes(byte[] b) { m.Write(b, 0, b.Length); }
        public void UInt16(ushort v) { Bytes(BitConverter.GetBytes(v)); }
        public void UInt32(uint v) { Bytes(BitConverter.GetBytes(v)); }
        public void UInt32BE(uint v) { Byte((byte)(v >> 24)); Byte((byte)(v >> 16)); Byte((byte)(v >> 8)); Byte((byte)v); }
        public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { UInt16((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void Plp(byte[] data)
        {
            Bytes(BitConverter.GetBytes((ulong)data.Length));
            if (data.Length > 0) { UInt32((uint)data.Length); Bytes(data); }
            UInt32(0);
        }
        public void EnvChange(byte type, string nv, string ov)
        {
            TokenWriter b = new TokenWriter(); b.Byte(type); b.BVarChar(nv); b.BVarChar(ov);
            byte[] body = b.ToArray(); Byte(0xE3); UInt16((ushort)body.Length); Bytes(body);
        }
        public void EnvChangeBytes(byte type, byte[] nv, byte[] ov)
        {
            TokenWriter b = new TokenWriter(); b.Byte(type); b.Byte((byte)nv.Length); b.Bytes(nv); b.Byte((byte)ov.Length); b.Bytes(ov);
            byte[] body = b.ToArray(); Byte(0xE3); UInt16((ushort)body.Length); Bytes(body);
        }
        public byte[] ToArray() { return m.ToArray(); }
    }
}
