// TDS framing and tokens: one Session per client connection; TdsWriter builds the tokens the
// client reads (LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE*, ERROR, RETURNSTATUS).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Column of a result set, as sent in COLMETADATA.</summary>
    enum SqlType { NVarChar, Int, BigInt, SmallInt, TinyInt, Bit, Float, Decimal, DateTime, VarBinary }

    class Column
    {
        public string Name;
        public SqlType Type;
        public byte Precision = 18, Scale;
        public bool Max;  // nvarchar(max) / varbinary(max): values go as PLP
    }

    class Session
    {
        const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Reply = 0x04;
        const int PacketSize = 4096;
        // Korean_Wansung_CI_AS: LCID 0x0412, ignore case/kana/width; varchar data is code page 949.
        public static readonly byte[] Collation = { 0x12, 0x04, 0xD0, 0x00, 0x00 };

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly Executor executor;
        byte packetId;

        public Session(TcpClient client, Executor executor)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.executor = executor;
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
                    try
                    {
                        switch (type)
                        {
                            case PreLogin: Send(PreLoginReply()); break;
                            case Login7: Send(LoginReply(msg)); break;
                            case SqlBatch: Send(Batch(msg)); break;
                            case Rpc: Send(RpcCall(msg)); break;
                            case Attention:
                                TdsWriter w = new TdsWriter();
                                w.Done(TdsWriter.DONE, TdsWriter.DoneAttn, 0, 0);
                                Send(w.ToArray());
                                break;
                            default:
                                throw new NotSupportedException("TDS message type 0x" + type.ToString("x2"));
                        }
                    }
                    catch (NotSupportedException ex)
                    {
                        TdsWriter e = new TdsWriter();
                        e.Error(40000, "The stand-in does not serve this: " + ex.Message);
                        e.Done(TdsWriter.DONE, TdsWriter.DoneError, 0, 0);
                        Send(e.ToArray());
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception ex)
            {
                Console.Error.WriteLine("session: " + ex);
            }
            client.Close();
        }

        /// <summary>Reads packets up to the end-of-message flag; null at end of stream.</summary>
        byte[] ReadMessage(out byte type)
        {
            type = 0;
            MemoryStream body = new MemoryStream();
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = ReadExactly(length - 8);
                if (data == null) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        byte[] ReadExactly(int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = stream.Read(buf, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return buf;
        }

        void Send(byte[] data)
        {
            int pos = 0;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - pos);
                bool last = pos + chunk >= data.Length;
                byte[] packet = new byte[chunk + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                // Every session and every packet carries the same SPID, 0x34, unlike SQL Server,
                // which gives each connection its own session id.
                packet[5] = 0x34;  // spid
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, pos, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                pos += chunk;
            } while (pos < data.Length);
            stream.Flush();
        }

        /// <summary>
        /// When the client does not require encryption, SQL Server answers ENCRYPT_OFF and still
        /// wraps the login packet in TLS. With NOT_SUP here, the login goes in plain TDS too,
        /// password included.
        /// </summary>
        static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION = NOT_SUP (the client's Encrypt=False then sends everything plain),
            // INSTOPT, THREADID, MARS, terminator.
            byte[][] values = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            MemoryStream m = new MemoryStream();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                m.WriteByte((byte)i);
                m.WriteByte((byte)(offset >> 8)); m.WriteByte((byte)offset);
                m.WriteByte((byte)(values[i].Length >> 8)); m.WriteByte((byte)values[i].Length);
                offset += values[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (byte[] v in values) m.Write(v, 0, v.Length);
            return m.ToArray();
        }

        /// <summary>
        /// The Login7 user name and password are never read, so every login succeeds. The database
        /// it names is also taken without a check, whereas SQL Server checks the credentials and
        /// refuses a database that does not exist.
        /// </summary>
        static byte[] LoginReply(byte[] login)
        {
            // Login7: the database name's offset and length (in characters) sit at bytes 68 and 70.
            int ib = BitConverter.ToUInt16(login, 68), cch = BitConverter.ToUInt16(login, 70);
            string database = cch > 0 ? Encoding.Unicode.GetString(login, ib, cch * 2) : "master";

            TdsWriter w = new TdsWriter();
            w.EnvChange(1, database, "master");
            w.EnvChangeCollation();
            w.EnvChange(2, "us_english", "");
            // The packet size the client asks for in Login7 is not read, and both values are
            // always 4096. SQL Server grants the client's size within its own limits.
            w.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
            w.LoginAck();
            w.Done(TdsWriter.DONE, 0, 0, 0);
            return w.ToArray();
        }

        byte[] Batch(byte[] msg)
        {
            TdsReader r = new TdsReader(msg);
            r.SkipAllHeaders();
            string sql = r.Ucs2(r.Remaining / 2);
            TdsWriter w = new TdsWriter();
            executor.Run(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), w, false);
            w.Done(TdsWriter.DONE, 0, 0, 0);
            return w.ToArray();
        }

        byte[] RpcCall(byte[] msg)
        {
            TdsReader r = new TdsReader(msg);
            r.SkipAllHeaders();
            TdsWriter w = new TdsWriter();
            int nameLen = r.U16();
            // Only sp_executesql runs, whether named or sent as ProcID 10. Any other ProcID
            // becomes "proc#" and, like any other name, gets error 2812, whereas SQL Server runs
            // its other ProcIDs (sp_prepare, sp_execute and the rest) and its stored procedures.
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "proc#") : r.Ucs2(nameLen);
            r.U16();  // option flags

            List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
            while (r.Remaining > 0)
            {
                string name = r.Ucs2(r.U8());
                // The status byte, which marks output parameters, is dropped, so no parameter
                // value ever comes back. SQL Server returns each output parameter in a RETURNVALUE
                // token.
                r.U8();  // status flags
                args.Add(new KeyValuePair<string, object>(name, r.TypedValue()));
            }

            if (proc == "sp_executesql" && args.Count >= 1)
            {
                // @stmt, @params (the declarations), then the parameters themselves.
                Dictionary<string, object> prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < args.Count; i++) prms[args[i].Key] = args[i].Value;
                executor.Run(args[0].Value as string ?? string.Empty, prms, w, true);
            }
            else
            {
                w.Error(2812, "Could not find stored procedure '" + proc + "'.");
                w.Done(TdsWriter.DONEINPROC, TdsWriter.DoneError | TdsWriter.DoneMore, 0, 0);
            }
            w.ReturnStatus(0);
            w.Done(TdsWriter.DONEPROC, 0, 0, 0);
            return w.ToArray();
        }
    }

    /// <summary>Reads the client's message payloads (little-endian).</summary>
    class TdsReader
    {
        readonly byte[] b;
        int p;

        public TdsReader(byte[] data) { b = data; }

        public int Remaining => b.Length - p;
        public byte U8() => b[p++];
        public int U16() { int v = BitConverter.ToUInt16(b, p); p += 2; return v; }
        public uint U32() { uint v = BitConverter.ToUInt32(b, p); p += 4; return v; }
        public byte[] Bytes(int n) { byte[] v = new byte[n]; Buffer.BlockCopy(b, p, v, 0, n); p += n; return v; }
        public string Ucs2(int chars) { string s = Encoding.Unicode.GetString(b, p, chars * 2); p += chars * 2; return s; }

        public void SkipAllHeaders()
        {
            if (b.Length >= 4) { uint total = BitConverter.ToUInt32(b, 0); if (total <= b.Length) p = (int)total; }
        }

        /// <summary>
        /// TYPE_INFO followed by the value, as SqlClient sends the parameters this code gives: int, long,
        /// double, decimal, string (DBNull goes as a null string) and SqlDbType.VarChar.
        /// </summary>
        public object TypedValue()
        {
            byte type = U8();
            switch (type)
            {
                case 0x26: case 0x6D:   // INTN FLTN
                    {
                        U8();
                        int len = U8();
                        if (len == 0) return DBNull.Value;
                        byte[] v = Bytes(len);
                        if (type == 0x6D) return BitConverter.ToDouble(v, 0);
                        return len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v, 0) : len == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                    }
                case 0x6C:   // NUMERICN (decimal)
                    {
                        U8();
                        U8();
                        byte scale = U8();
                        int len = U8();
                        if (len == 0) return DBNull.Value;
                        bool positive = U8() == 1;
                        BigInteger mant = new BigInteger(Bytes(len - 1), true);
                        decimal d = (decimal)mant / (decimal)BigInteger.Pow(10, scale);
                        return positive ? d : -d;
                    }
                case 0xE7: case 0xA7:   // NVARCHAR (string), BIGVARCHAR (SqlDbType.VarChar)
                    {
                        int max = U16();
                        byte[] coll = Bytes(5);
                        byte[] data = max == 0xFFFF ? Plp() : VarLen16();
                        if (data == null) return DBNull.Value;
                        return type == 0xE7 ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                    }
                // Any other type (bit, datetime, varbinary, uniqueidentifier and so on) ends the
                // request with error 40000 through the handler in Run. SQL Server accepts every
                // TDS parameter type.
                default:
                    throw new NotSupportedException("parameter type 0x" + type.ToString("x2"));
            }
        }

        byte[] VarLen16()
        {
            int len = U16();
            return len == 0xFFFF ? null : Bytes(len);
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(b, p);
            p += 8;
            if (total == ulong.MaxValue) return null;
            MemoryStream m = new MemoryStream();
            while (true)
            {
                int chunk = (int)U32();
                if (chunk == 0) break;
                m.Write(b, p, chunk);
                p += chunk;
            }
            return m.ToArray();
        }

        static Encoding CodePage(byte[] collation)
        {
            int lcid = collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
            // Only LCID 0x0412 maps to code page 949, and varchar data under any other collation
            // is decoded as Latin-1. SQL Server uses each collation's own code page.
            return lcid == 0x0412 ? Encoding.GetEncoding(949) : Encoding.Latin1;
        }
    }

    /// <summary>Builds the token stream of one reply.</summary>
    class TdsWriter
    {
        public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        public const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        readonly MemoryStream m = new MemoryStream();

        public byte[] ToArray() => m.ToArray();

        void U8(int v) => m.WriteByte((byte)v);
        void U16(int v) { U8(v); U8(v >> 8); }
        void U32(long v) { U16((int)v); U16((int)(v >> 16)); }
        void U64(long v) { U32(v); U32(v >> 32); }
        void Raw(byte[] v) => m.Write(v, 0, v.Length);
        void BVarChar(string s) { U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            U8(0xE3);
            U16(3 + 2 * (newValue.Length + oldValue.Length));
            U8(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChangeCollation()
        {
            U8(0xE3);
            U16(3 + Session.Collation.Length);
            U8(7);
            U8(Session.Collation.Length);
            Raw(Session.Collation);
            U8(0);
        }

        public void LoginAck()
        {
            string prog = "Microsoft SQL Server";
            U8(0xAD);
            U16(1 + 4 + 1 + prog.Length * 2 + 4);
            U8(1);
            Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });  // TDS 7.4
            BVarChar(prog);
            Raw(new byte[] { 12, 0, 0x07, 0xD0 });       // 12.0.2000
        }

        public void Done(byte token, int status, int curCmd, long count)
        {
            U8(token);
            U16(status);
            U16(curCmd);
            U64(count);
        }

        public void ReturnStatus(int v) { U8(0x79); U32(v); }

        public void Error(int number, string message)
        {
            string server = "WelraLix-StandIn";
            U8(0xAA);
            U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            U32(number);
            U8(1);    // state
            U8(16);   // class: an error the caller sees as SqlException
            UsVarChar(message);
            BVarChar(server);
            BVarChar("");
            U32(1);
        }

        public void ColMetadata(List<Column> cols)
        {
            U8(0x81);
            U16(cols.Count);
            foreach (Column c in cols)
            {
                U32(0);        // user type
                // Every column is sent as nullable, and every non-max nvarchar as 8000 bytes long.
                // SQL Server reports each column's declared nullability and length.
                U16(0x0001);   // nullable
                switch (c.Type)
                {
                    case SqlType.NVarChar: U8(0xE7); U16(c.Max ? 0xFFFF : 8000); Raw(Session.Collation); break;
                    case SqlType.VarBinary: U8(0xA5); U16(0xFFFF); break;
                    case SqlType.Decimal: U8(0x6A); U8(DecimalSize(c.Precision)); U8(c.Precision); U8(c.Scale); break;
                    case SqlType.DateTime: U8(0x6F); U8(8); break;
                    case SqlType.Float: U8(0x6D); U8(8); break;
                    case SqlType.Bit: U8(0x68); U8(1); break;
                    default: U8(0x26); U8(IntSize(c.Type)); break;
                }
                BVarChar(c.Name);
            }
        }

        /// <summary>One ROW; each value already of the column's .NET type (or DBNull).</summary>
        public void Row(List<Column> cols, object[] values)
        {
            U8(0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                Column c = cols[i];
                object v = values[i];
                bool isNull = v == null || v is DBNull;
                switch (c.Type)
                {
                    case SqlType.NVarChar:
                    case SqlType.VarBinary:
                        byte[] data = isNull ? null : c.Type == SqlType.NVarChar ? Encoding.Unicode.GetBytes((string)v) : (byte[])v;
                        if (c.Max)
                        {
                            if (data == null) { U64(-1); break; }
                            U64(data.Length);
                            if (data.Length > 0) { U32(data.Length); Raw(data); }
                            U32(0);
                        }
                        else if (data == null) U16(0xFFFF);
                        else { U16(data.Length); Raw(data); }
                        break;
                    case SqlType.Decimal:
                        if (isNull) { U8(0); break; }
                        int size = DecimalSize(c.Precision);
                        decimal d = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                        BigInteger mant = new BigInteger(Math.Abs(d) * (decimal)BigInteger.Pow(10, c.Scale));
                        byte[] mb = new byte[size - 1];
                        byte[] raw = mant.ToByteArray(true);
                        Buffer.BlockCopy(raw, 0, mb, 0, Math.Min(raw.Length, mb.Length));
                        U8(size); U8(d < 0 ? 0 : 1); Raw(mb);
                        break;
                    case SqlType.DateTime:
                        if (isNull) { U8(0); break; }
                        DateTime dt = (DateTime)v;
                        long ticks300 = (long)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerMillisecond * 10m / 3m));
                        int days = (dt.Date - Epoch).Days;
                        if (ticks300 >= 25920000) { days++; ticks300 = 0; }
                        U8(8);
                        U32(days);
                        U32(ticks300);
                        break;
                    case SqlType.Float:
                        if (isNull) { U8(0); break; }
                        U8(8); Raw(BitConverter.GetBytes((double)v));
                        break;
                    case SqlType.Bit:
                        if (isNull) { U8(0); break; }
                        U8(1); U8((long)v != 0 ? 1 : 0);
                        break;
                    default:
                        if (isNull) { U8(0); break; }
                        int n = IntSize(c.Type);
                        U8(n);
                        long l = (long)v;
                        for (int k = 0; k < n; k++) U8((int)(l >> (8 * k)));
                        break;
                }
            }
        }

        static int IntSize(SqlType t) => t == SqlType.BigInt ? 8 : t == SqlType.SmallInt ? 2 : t == SqlType.TinyInt ? 1 : 4;

        static int DecimalSize(int precision) => precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;
    }
}
