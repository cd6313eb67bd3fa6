// Stand-in for SQL Server, not the real server: one client connection spoken to in TDS 7.4, as far as
// System.Data.SqlClient needs it: PRELOGIN (no encryption), LOGIN7 (any login), SQL batches and sp_executesql.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    public class TdsSession
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly Stream stream;
        readonly Engine engine;
        int packetSize = 4096;

        public TdsSession(Stream stream, Engine engine)
        {
            this.stream = stream;
            this.engine = engine;
        }

        public void Run()
        {
            try
            {
                using (stream)
                {
                    while (true)
                    {
                        byte[] body = ReadMessage(out byte type);
                        // Messages of any other type, such as an attention, get no reply here,
                        // whereas SQL Server acknowledges an attention with a DONE token.
                        if (type == 0x12) Send(Prelogin());
                        else if (type == 0x10) Send(Login(body));
                        else if (type == 0x01) Send(Batch(Encoding.Unicode.GetString(body.AsSpan(Headers(body))), new Dictionary<string, object>()));
                        else if (type == 0x03) Send(Rpc(body));
                    }
                }
            }
            catch (IOException)
            {
                // the client has gone
            }
        }

        /// <summary>A whole request: the packets up to the one marked last, without their headers.</summary>
        byte[] ReadMessage(out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            do
            {
                stream.ReadExactly(header);
                var part = new byte[(header[2] << 8 | header[3]) - 8];
                stream.ReadExactly(part);
                message.Write(part);
            } while ((header[1] & 1) == 0);
            type = header[0];
            return message.ToArray();
        }

        void Send(byte[] data)
        {
            int offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(packetSize - 8, data.Length - offset);
                var packet = new byte[n + 8];
                packet[0] = 4;
                packet[1] = (byte)(offset + n == data.Length ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = id++;
                Array.Copy(data, offset, packet, 8, n);
                stream.Write(packet);
                offset += n;
            } while (offset < data.Length);
        }

        static byte[] Prelogin()
        {
            // VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID (empty), MARS (off), then their data
            return new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                11, 0, 0x0C, 0x38, 0, 0, 2, 0, 0 };
        }

        /// <summary>
        /// Any login is accepted here without any check of the user, password or database, and the
        /// client's packet size is taken as given. SQL Server rejects bad credentials and unknown
        /// databases, and it may set a different packet size.
        /// </summary>
        byte[] Login(byte[] body)
        {
            packetSize = BitConverter.ToInt32(body, 8);
            int at = BitConverter.ToUInt16(body, 68), length = BitConverter.ToUInt16(body, 70);
            string database = length == 0 ? "master" : Encoding.Unicode.GetString(body, at, length * 2);
            var w = new BinaryWriter(new MemoryStream());
            EnvChange(w, 1, database, "master");
            Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
            EnvChange(w, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            Token(w, 0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(t, "SQL Server stand-in"); t.Write(new byte[] { 11, 0, 0x0C, 0x38 }); });
            Done(w, 0, 0, 0);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        /// <summary>sp_executesql: the statement, its declaration, then the named parameters.</summary>
        byte[] Rpc(byte[] body)
        {
            // The procedure name or id at the front is skipped, so every RPC request runs as
            // sp_executesql, whereas SQL Server runs the procedure it names.
            int pos = Headers(body);
            pos += BitConverter.ToUInt16(body, pos) == 0xFFFF ? 4 : 2 + 2 * BitConverter.ToUInt16(body, pos);
            pos += 2; // option flags
            var values = new List<object>();
            var parameters = new Dictionary<string, object>();
            string missing = null;
            while (pos < body.Length)
            {
                string name = Encoding.Unicode.GetString(body, pos + 1, body[pos] * 2);
                pos += 1 + body[pos] * 2;
                bool byDefault = (body[pos++] & 2) != 0;
                object value = ReadValue(body, ref pos);
                values.Add(value);
                if (values.Count > 2) parameters[name] = value;
                if (byDefault && missing == null) missing = name;
            }
            if (missing != null)
            {
                return Answer(new List<Result>(), "The parameterized query '(" + values[1] + ")' expects the parameter '" + missing + "', which was not supplied.");
            }
            return Batch((string)values[0], parameters);
        }

        static object ReadValue(byte[] b, ref int pos)
        {
            byte type = b[pos++];
            if (type == 0x26 || type == 0x68 || type == 0x6F) // INTN, BITN, DATETIMN: max length, length, value
            {
                int length = b[pos + 1], at = pos + 2;
                pos = at + length;
                if (length == 0) return DBNull.Value;
                if (type == 0x6F)
                {
                    DateTime d = Epoch.AddDays(BitConverter.ToInt32(b, at)).AddMilliseconds(BitConverter.ToUInt32(b, at + 4) / 0.3);
                    return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                }
                return length switch { 8 => BitConverter.ToInt64(b, at), 4 => BitConverter.ToInt32(b, at), 2 => BitConverter.ToInt16(b, at), _ => b[at] };
            }
            if (type == 0x63) // NTEXT: max length, collation, length, UTF-16
            {
                int length = BitConverter.ToInt32(b, pos + 9);
                pos += 13;
                if (length == -1) return DBNull.Value;
                pos += length;
                return Encoding.Unicode.GetString(b, pos - length, length);
            }
            // NVARCHAR (0xE7) or VARCHAR (0xA7): max length, collation, then the value, in PLP chunks when the max is FFFF
            Encoding encoding = type == 0xE7 ? Encoding.Unicode : Ansi;
            bool plp = BitConverter.ToUInt16(b, pos) == 0xFFFF;
            pos += 7;
            var bytes = new MemoryStream();
            if (!plp)
            {
                int length = BitConverter.ToUInt16(b, pos);
                pos += 2;
                if (length == 0xFFFF) return DBNull.Value;
                bytes.Write(b, pos, length);
                pos += length;
            }
            else
            {
                bool isNull = BitConverter.ToUInt64(b, pos) == ulong.MaxValue;
                pos += 8;
                if (isNull) return DBNull.Value;
                for (int n; (n = BitConverter.ToInt32(b, pos)) != 0; pos += n)
                {
                    pos += 4;
                    bytes.Write(b, pos, n);
                }
                pos += 4;
            }
            return encoding.GetString(bytes.ToArray());
        }

        byte[] Batch(string sql, Dictionary<string, object> parameters)
        {
            var results = new List<Result>();
            try
            {
                engine.Execute(sql, parameters, results);
                return Answer(results, null);
            }
            catch (Exception e)
            {
                return Answer(results, e.Message);
            }
        }

        /// <summary>Each result set or row count, then a last DONE, after an ERROR where a statement failed.</summary>
        static byte[] Answer(List<Result> results, string error)
        {
            var w = new BinaryWriter(new MemoryStream());
            foreach (Result r in results)
            {
                if (r.Columns == null)
                {
                    Done(w, 0x11, 0, r.Count);
                    continue;
                }
                w.Write((byte)0x81);
                w.Write((ushort)r.Columns.Length);
                for (int i = 0; i < r.Columns.Length; i++)
                {
                    w.Write(0);
                    w.Write((ushort)1); // nullable
                    // Columns go out as bigint, datetime or nvarchar(max), each marked nullable,
                    // whereas SQL Server describes each column by its own type and nullability.
                    if (r.Kinds[i] == 'L') w.Write(new byte[] { 0x26, 8 });
                    else if (r.Kinds[i] == 'D') w.Write(new byte[] { 0x6F, 8 });
                    else { w.Write(new byte[] { 0xE7, 0xFF, 0xFF }); w.Write(Collation); }
                    BVarChar(w, r.Columns[i]);
                }
                foreach (object[] row in r.Rows)
                {
                    w.Write((byte)0xD1);
                    for (int i = 0; i < row.Length; i++) WriteValue(w, r.Kinds[i], row[i]);
                }
                Done(w, 0x11, 0xC1, r.Rows.Count);
            }
            if (error != null)
            {
                Token(w, 0xAA, t => { t.Write(50000); t.Write((byte)1); t.Write((byte)16); t.Write((ushort)error.Length); t.Write(Encoding.Unicode.GetBytes(error)); BVarChar(t, "standin"); BVarChar(t, ""); t.Write(1); });
            }
            Done(w, error == null ? 0 : 2, 0, 0);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static void WriteValue(BinaryWriter w, char kind, object v)
        {
            if (v == DBNull.Value)
            {
                if (kind == 'S') w.Write(ulong.MaxValue);
                else w.Write((byte)0);
            }
            else if (kind == 'L')
            {
                w.Write((byte)8);
                w.Write(Convert.ToInt64(v, CultureInfo.InvariantCulture));
            }
            else if (kind == 'D')
            {
                DateTime d = DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                w.Write((byte)8);
                w.Write((d.Date - Epoch).Days);
                w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
            }
            else
            {
                byte[] bytes = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                w.Write((ulong)bytes.Length);
                if (bytes.Length > 0)
                {
                    w.Write(bytes.Length);
                    w.Write(bytes);
                }
                w.Write(0);
            }
        }

        static int Headers(byte[] body)
        {
            return BitConverter.ToInt32(body, 0);
        }

        static void Done(BinaryWriter w, int status, int command, long count)
        {
            w.Write((byte)0xFD);
            w.Write((ushort)status);
            w.Write((ushort)command);
            w.Write(count);
        }

        static void EnvChange(BinaryWriter w, byte type, string value, string old)
        {
            Token(w, 0xE3, t => { t.Write(type); BVarChar(t, value); BVarChar(t, old); });
        }

        /// <summary>A token whose body is preceded by its length.</summary>
        static void Token(BinaryWriter w, byte type, Action<BinaryWriter> body)
        {
            var t = new BinaryWriter(new MemoryStream());
            body(t);
            byte[] bytes = ((MemoryStream)t.BaseStream).ToArray();
            w.Write(type);
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }

        static void BVarChar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}
