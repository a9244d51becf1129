// Stand-in for SQL Server: one TDS 7.4 client connection (prelogin, login, batches, RPC, transactions).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandin
{
    internal sealed class TdsServer
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, TransMgr = 0x0E, Attention = 0x06, Reply = 0x04;
        private const byte StatusEom = 0x01, StatusReset = 0x08, StatusResetSkipTran = 0x10;
        private static int lastSpid = 50;
        private static long lastTransaction;

        private readonly TcpClient client;
        private readonly Stream net;
        private readonly int spid = Interlocked.Increment(ref lastSpid);
        private int packetSize = 4096;
        private byte packetId;
        private ICatalogSession session;
        private byte[] transaction = new byte[8]; // descriptor of the open transaction

        public TdsServer(TcpClient client)
        {
            this.client = client;
            client.NoDelay = true;
            net = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    byte[] data = ReadMessage(out type, out status);
                    if (data == null) break;
                    if (session != null && (status & StatusReset) != 0) Reset((status & StatusResetSkipTran) != 0);
                    switch (type)
                    {
                        case PreLogin: OnPreLogin(); break;
                        case Login7: if (!OnLogin(data)) return; break;
                        case SqlBatch: OnBatch(data); break;
                        case Rpc: OnRpc(data); break;
                        case TransMgr: OnTransaction(data); break;
                        case Attention:
                            var w = new TdsWriter();
                            w.Done(TdsWriter.TokDone, TdsWriter.DoneAttn, 0, 0);
                            Send(w);
                            break;
                        default:
                            // Message types not handled above, such as bulk load, get an error
                            // reply in this stub, while SQL Server accepts them.
                            SendError(new SqlStandinException(4002, "Unsupported TDS message type " + type + "."), TdsWriter.TokDone);
                            break;
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection " + spid + ": " + e);
            }
            finally
            {
                try { session?.Dispose(); } catch (Exception e) { Console.Error.WriteLine("connection " + spid + " close: " + e.Message); }
                client.Dispose();
            }
        }

        // ---- packets ----------------------------------------------------------------------

        private byte[] ReadMessage(out byte type, out byte status)
        {
            type = status = 0;
            var head = new byte[8];
            var body = new MemoryStream();
            bool first = true;
            while (true)
            {
                if (!ReadExact(head, 8)) return null;
                if (first) { type = head[0]; status = head[1]; first = false; }
                int len = BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(2)) - 8;
                if (len < 0) throw new IOException("bad packet length");
                var part = new byte[len];
                if (!ReadExact(part, len)) return null;
                body.Write(part, 0, len);
                if ((head[1] & StatusEom) != 0) return body.ToArray();
            }
        }

        private bool ReadExact(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = net.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        /// <summary>Sends a whole response as reply packets no larger than the negotiated packet size.</summary>
        private void Send(TdsWriter w, byte type = Reply)
        {
            var data = w.Buf.GetBuffer();
            int total = (int)w.Buf.Length, chunk = packetSize - 8, off = 0;
            var packet = new byte[packetSize];
            do
            {
                int n = Math.Min(chunk, total - off);
                packet[0] = type;
                packet[1] = (byte)(off + n >= total ? StatusEom : 0);
                BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
                BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(4), (ushort)spid);
                packet[6] = ++packetId;
                packet[7] = 0;
                Buffer.BlockCopy(data, off, packet, 8, n);
                net.Write(packet, 0, n + 8);
                off += n;
            }
            while (off < total);
            net.Flush();
        }

        // ---- login ------------------------------------------------------------------------

        private void OnPreLogin()
        {
            // Options: VERSION, ENCRYPTION (not supported), INSTOPT (ok), THREADID (none), MARS (off).
            var w = new TdsWriter();
            byte[][] values = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.U8(i);
                w.U8(offset >> 8); w.U8(offset);
                w.U8(values[i].Length >> 8); w.U8(values[i].Length);
                offset += values[i].Length;
            }
            w.U8(0xFF);
            foreach (var v in values) w.Raw(v);
            Send(w);
        }

        /// <summary>
        /// Only the requested packet size and the database name are read from LOGIN7. The user name
        /// and password are ignored, so any login to a database the engine can open succeeds in
        /// this stub, whereas SQL Server authenticates the login and refuses bad credentials.
        /// </summary>
        private bool OnLogin(byte[] data)
        {
            var r = new TdsReader(data);
            r.Pos = 8;
            int requested = r.I32();
            r.Pos = 68;
            int dbOffset = r.U16(), dbLength = r.U16();
            r.Pos = dbOffset;
            string catalog = dbLength > 0 ? r.UStr(dbLength) : "master";
            var w = new TdsWriter();
            try
            {
                session = Engine.Open(catalog);
            }
            catch (Exception e)
            {
                w.Message(e is SqlStandinException se ? se.Number : 4060, "Cannot open database \"" + catalog + "\" requested by the login. " + e.Message, 14);
                w.Done(TdsWriter.TokDone, TdsWriter.DoneError, 0, 0);
                Send(w);
                return false;
            }
            w.EnvChange(1, catalog, "master");
            w.Message(5701, "Changed database context to '" + catalog + "'.", 0);
            w.EnvChange(7, TdsWriter.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            int size = requested >= 512 && requested <= 32767 ? requested : 4096;
            w.EnvChange(4, size.ToString(), packetSize.ToString());
            w.Done(TdsWriter.TokDone, 0, 0, 0);
            Send(w);
            packetSize = size;
            return true;
        }

        /// <summary>A pooled connection handed out again: what SQL Server's reset does to an open transaction.</summary>
        private void Reset(bool keepTransaction)
        {
            // Only an open transaction is rolled back here. SQL Server's connection reset also
            // clears other session state, such as SET options and temporary tables, which this
            // method does not touch.
            if (!keepTransaction && session.InTransaction) session.Rollback();
        }

        // ---- requests ---------------------------------------------------------------------

        private void OnBatch(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            Execute(r.UStr(r.Left / 2), new List<SqlParam>(), false);
        }

        private void OnRpc(byte[] data)
        {
            List<SqlParam> ps;
            string name = null;
            int procId = 0;
            try
            {
                var r = new TdsReader(data);
                r.SkipAllHeaders();
                int nameLength = r.U16();
                if (nameLength == 0xFFFF) procId = r.U16(); else name = r.UStr(nameLength);
                r.U16(); // option flags
                ps = new List<SqlParam>();
                while (r.More && r.Peek() != 0xFF && r.Peek() != 0xFE) ps.Add(r.Param());
            }
            catch (Exception e)
            {
                SendError(e, TdsWriter.TokDoneProc);
                return;
            }
            string proc = name == null ? null : name.ToLowerInvariant().Replace("[", "").Replace("]", "");
            if (proc != null && proc.EndsWith("sp_executesql")) procId = 10;
            if (procId == 10)
            {
                // @stmt, @params (declarations, not needed: each value carries its type), then the values.
                string sql = ps.Count > 0 ? ps[0].Value as string : null;
                if (sql == null)
                {
                    SendError(new SqlStandinException(8144, "Procedure sp_executesql expects parameter '@statement'."), TdsWriter.TokDoneProc);
                    return;
                }
                Execute(sql, ps.GetRange(Math.Min(2, ps.Count), Math.Max(0, ps.Count - 2)), true);
            }
            else if (proc != null && proc.EndsWith("sp_reset_connection"))
            {
                Reset(false);
                var w = new TdsWriter();
                w.ReturnStatus(0);
                w.Done(TdsWriter.TokDoneProc, 0, 0, 0);
                Send(w);
            }
            else if (name != null)
            {
                // A procedure called by name: run it as EXEC with its named arguments.
                var call = new System.Text.StringBuilder("EXEC " + name);
                for (int i = 0; i < ps.Count; i++) call.Append(i == 0 ? " " : ", ").Append(ps[i].Name).Append(" = ").Append(ps[i].Name);
                Execute(call.ToString(), ps, true);
            }
            else
            {
                SendError(new SqlStandinException(2812, "Could not find stored procedure with id " + procId + "."), TdsWriter.TokDoneProc);
            }
        }

        /// <summary>Runs T-SQL on the engine and answers with its result sets and counts.</summary>
        private void Execute(string sql, List<SqlParam> ps, bool rpc)
        {
            bool wasInTransaction = session.InTransaction;
            var w = new TdsWriter();
            try
            {
                var results = session.Execute(sql, ps);
                TransactionChange(w, wasInTransaction);
                for (int i = 0; i < results.Count; i++)
                {
                    var res = results[i];
                    int status = rpc || i < results.Count - 1 ? TdsWriter.DoneMore : 0, curCmd = 0xC3;
                    long count = 0;
                    if (res.Columns != null && res.Columns.Count > 0)
                    {
                        w.ResultSet(res.Columns, res.Rows ?? new List<object[]>());
                        status |= TdsWriter.DoneCount;
                        curCmd = 0xC1; // SELECT: not counted by ExecuteNonQuery
                        count = res.Rows?.Count ?? 0;
                    }
                    else if (res.RowCount >= 0)
                    {
                        status |= TdsWriter.DoneCount;
                        count = res.RowCount;
                    }
                    w.Done(rpc ? TdsWriter.TokDoneInProc : TdsWriter.TokDone, status, curCmd, count);
                }
                if (rpc)
                {
                    // The return status is always 0 and no output parameter values are sent back,
                    // unlike SQL Server, which returns the procedure's RETURN value and its OUTPUT
                    // parameters.
                    w.ReturnStatus(0);
                    w.Done(TdsWriter.TokDoneProc, 0, 0, 0);
                }
                else if (results.Count == 0)
                {
                    w.Done(TdsWriter.TokDone, 0, 0, 0);
                }
                Send(w);
            }
            catch (Exception e) when (!(e is IOException))
            {
                w = new TdsWriter();
                TransactionChange(w, wasInTransaction);
                Error(w, e, rpc ? TdsWriter.TokDoneProc : TdsWriter.TokDone);
                Send(w);
            }
        }

        /// <summary>TM_BEGIN_XACT / TM_COMMIT_XACT / TM_ROLLBACK_XACT, answered with transaction ENVCHANGEs.</summary>
        private void OnTransaction(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            int request = r.U16();
            bool wasInTransaction = session.InTransaction;
            var w = new TdsWriter();
            try
            {
                bool beginNew = request == 5;
                if (request == 7 || request == 8)
                {
                    r.BVarChar(); // transaction name
                    beginNew = r.More && (r.U8() & 1) != 0;
                    if (request == 7) session.Commit(); else session.Rollback();
                    w.EnvChange(request == 7 ? 9 : 10, new byte[0], transaction);
                }
                else if (request != 5)
                {
                    // Only begin, commit and rollback are handled. SQL Server also accepts other
                    // transaction manager requests, such as saving a savepoint, which this stub
                    // answers with error 628.
                    throw new SqlStandinException(628, "Transaction manager request " + request + " is not supported.");
                }
                if (beginNew)
                {
                    session.BeginTransaction();
                    transaction = BitConverter.GetBytes(Interlocked.Increment(ref lastTransaction));
                    w.EnvChange(8, transaction, new byte[0]);
                }
                w.Done(TdsWriter.TokDone, 0, 0, 0);
                Send(w);
            }
            catch (Exception e) when (!(e is IOException))
            {
                w = new TdsWriter();
                TransactionChange(w, wasInTransaction);
                Error(w, e, TdsWriter.TokDone);
                Send(w);
            }
        }

        /// <summary>Tells the client when the engine began or ended a transaction by itself (T-SQL or an aborting error).</summary>
        private void TransactionChange(TdsWriter w, bool wasInTransaction)
        {
            bool now = session.InTransaction;
            if (wasInTransaction && !now)
            {
                w.EnvChange(10, new byte[0], transaction);
            }
            else if (!wasInTransaction && now)
            {
                transaction = BitConverter.GetBytes(Interlocked.Increment(ref lastTransaction));
                w.EnvChange(8, transaction, new byte[0]);
            }
        }

        private static void Error(TdsWriter w, Exception e, byte doneToken)
        {
            if (!(e is SqlStandinException)) Console.Error.WriteLine("error: " + e.Message);
            w.Message(e is SqlStandinException se ? se.Number : 50000, e.Message, 16);
            w.Done(doneToken, TdsWriter.DoneError, 0, 0);
        }

        private void SendError(Exception e, byte doneToken)
        {
            var w = new TdsWriter();
            Error(w, e, doneToken);
            Send(w);
        }
    }
}
