// Stand-in for SQL Server: one client session on one catalog; runs T-SQL batches statement by statement.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandin
{
    internal sealed class CatalogSession : ICatalogSession
    {
        sealed class Var { public NpgsqlDbType Type; public object Value = DBNull.Value; }

        readonly NpgsqlConnection _cn;
        readonly string _catalog;
        NpgsqlTransaction _tx;
        Dictionary<string, SqlParam> _params;
        readonly Dictionary<string, Var> _vars = new Dictionary<string, Var>();
        int _rowCount;
        bool _noCount, _return;
        int _savepoint;

        public CatalogSession(string connectionString, string catalog)
        {
            _catalog = catalog;
            _cn = new NpgsqlConnection(connectionString);
            _cn.Open();
        }

        public bool InTransaction { get { return _tx != null; } }

        public void BeginTransaction()
        {
            // A BEGIN inside an open transaction is ignored in this stub, and @@TRANCOUNT never
            // goes past 1, so the first COMMIT ends everything. SQL Server counts nested BEGINs
            // and commits only when the count comes back to zero.
            if (_tx == null) _tx = _cn.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public void Commit()
        {
            if (_tx == null) throw new SqlStandinException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            var tx = _tx;
            _tx = null;
            try { tx.Commit(); } catch (PostgresException ex) { throw Map(ex); }
        }

        public void Rollback()
        {
            if (_tx == null) throw new SqlStandinException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            var tx = _tx;
            _tx = null;
            tx.Rollback();
        }

        public void Dispose()
        {
            if (_tx != null) { try { _tx.Rollback(); } catch { } _tx = null; }
            _cn.Dispose();
        }

        internal object Scalar(string sql)
        {
            using (var cmd = new NpgsqlCommand(sql, _cn, _tx)) return cmd.ExecuteScalar();
        }

        internal void ReloadTypes() { _cn.ReloadTypes(); }

        internal void Raw(string sql)
        {
            using (var cmd = new NpgsqlCommand(sql, _cn, _tx)) cmd.ExecuteNonQuery();
        }

        // --- batches ------------------------------------------------------------

        public List<StatementResult> Execute(string sql, IList<SqlParam> parameters)
        {
            _params = new Dictionary<string, SqlParam>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in parameters ?? new List<SqlParam>())
                _params[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = p;
            _vars.Clear();
            _return = false;
            var results = new List<StatementResult>();
            var toks = TSqlLexer.Lex(sql);
            foreach (var node in TSqlLexer.Parse(toks))
            {
                if (_return) break;
                Run(node, results);
            }
            return results;
        }

        void Run(Node node, List<StatementResult> results)
        {
            if (_return) return;
            if (node is BlockNode b)
            {
                foreach (var n in b.Body) Run(n, results);
                return;
            }
            if (node is IfNode f)
            {
                var cond = new List<Tok> { new Tok(TK.Word, "SELECT"), new Tok(TK.Word, "CASE"), new Tok(TK.Word, "WHEN") };
                cond.AddRange(f.Cond);
                cond.AddRange(TSqlLexer.Lex("THEN 1 ELSE 0 END"));
                var r = Query(cond, false);
                bool yes = r.Rows.Count > 0 && Convert.ToInt32(r.Rows[0][0]) == 1;
                if (yes) Run(f.Then, results);
                else if (f.Else != null) Run(f.Else, results);
                return;
            }
            var res = RunSimple(((SimpleNode)node).T);
            if (res != null) results.Add(res);
        }

        StatementResult RunSimple(List<Tok> t)
        {
            var first = t[0];
            switch (first.U)
            {
                case "BEGIN":
                    BeginTransaction();
                    return null;
                case "COMMIT":
                    // Inside a batch, a COMMIT with no open transaction is passed over silently,
                    // where SQL Server raises error 3902 as the Commit method above does.
                    if (_tx != null) Commit();
                    return null;
                case "ROLLBACK":
                    // The savepoint name after ROLLBACK is not read, so ROLLBACK TRANSACTION name
                    // undoes the whole transaction, where SQL Server undoes only back to that
                    // savepoint. SAVE does nothing here, and a ROLLBACK with no open transaction
                    // is skipped instead of raising 3903.
                    if (_tx != null) Rollback();
                    return null;
                case "SAVE":
                // PRINT sends nothing back, unlike SQL Server, which returns the text to the
                // client as an informational message.
                case "PRINT":
                    return null;
                case "RETURN":
                    _return = true;
                    return null;
                case "DECLARE":
                    Declare(t);
                    return null;
                case "SET":
                    if (t.Count > 2 && t[1].K == TK.Param) Assign(t[1].T, t.GetRange(t[2].Is("=") ? 3 : 2, t.Count - (t[2].Is("=") ? 3 : 2)));
                    else if (t.Count > 2 && t[1].Is("NOCOUNT")) _noCount = t[2].Is("ON");
                    return null;
                case "EXEC":
                case "EXECUTE":
                    return Exec(t);
                case "SELECT":
                    if (t.Count > 2 && t[1].K == TK.Param && t[2].Is("=")) { SelectAssign(t); return null; }
                    break;
                case "CREATE":
                case "ALTER":
                    Engine.LearnNames(t, Engine.Names);
                    break;
            }
            if (first.Is("CREATE") || first.Is("ALTER") || first.Is("DROP") || first.Is("TRUNCATE"))
            {
                Query(t, true);
                _rowCount = 0;
                return new StatementResult();
            }
            var r = Query(t, true);
            if (r.Columns == null && _noCount) r.RowCount = -1;
            return r;
        }

        StatementResult Exec(List<Tok> t)
        {
            int i = 1;
            if (t.Count > 3 && t[1].K == TK.Param && t[2].Is("=")) i = 3;
            var name = string.Concat(t.Skip(i).TakeWhile(x => x.IsName || x.Is(".")).Select(x => x.T)).ToLowerInvariant();
            // @LockMode and @LockOwner are never read: every lock here is an exclusive PostgreSQL
            // transaction-scoped advisory lock, which ends with the statement when no transaction
            // is open, while SQL Server honours the requested mode and owner. The status stays 0
            // even after a wait, where SQL Server returns 1 for a lock granted after waiting.
            if (name.EndsWith("sp_getapplock"))
            {
                var res = t.FindIndex(x => x.K == TK.Param && x.U == "@RESOURCE");
                string resource = res >= 0 && res + 2 < t.Count ? t[res + 2].T : "";
                if (res >= 0 && t[res + 2].K == TK.Param) resource = Convert.ToString(Value(t[res + 2].T));
                // @LockTimeout in ms (negative: wait for ever); the status is 0 when granted, -1
                // when the wait timed out, and goes to the variable of EXEC @status = ...
                var to = t.FindIndex(x => x.K == TK.Param && x.U == "@LOCKTIMEOUT");
                int timeout = to >= 0 && to + 2 < t.Count && int.TryParse(t[to + 2].T, out var ms) ? ms : -1;
                var until = DateTime.UtcNow.AddMilliseconds(Math.Max(0, timeout));
                int status = 0;
                using (var cmd = new NpgsqlCommand("SELECT pg_try_advisory_xact_lock(hashtext($1))", _cn, _tx))
                {
                    cmd.Parameters.Add(new NpgsqlParameter { Value = resource.ToLowerInvariant(), NpgsqlDbType = NpgsqlDbType.Text });
                    while (!(bool)cmd.ExecuteScalar())
                    {
                        if (timeout >= 0 && DateTime.UtcNow >= until) { status = -1; break; }
                        System.Threading.Thread.Sleep(50);
                    }
                }
                if (i == 3) Assign(t[1].T, TSqlLexer.Lex(status.ToString()));
                return null;
            }
            // Only sp_getapplock is known to this stub. Any other procedure, sp_releaseapplock
            // included, gives error 2812 where SQL Server would run it.
            throw new SqlStandinException(2812, "Could not find stored procedure '" + name + "'.");
        }

        // --- variables ------------------------------------------------------------

        void Declare(List<Tok> t)
        {
            int i = 1;
            while (i < t.Count)
            {
                if (t[i].K != TK.Param) throw new SqlStandinException(102, "Incorrect syntax near '" + t[i].T + "'.");
                var name = t[i].T;
                i++;
                if (i < t.Count && t[i].Is("AS")) i++;
                var type = t[i].T;
                i++;
                if (i < t.Count && t[i].Is("("))
                    while (i < t.Count && !t[i].Is(")")) i++;
                if (i < t.Count && t[i].Is(")")) i++;
                _vars[name.ToLowerInvariant()] = new Var { Type = PgType(TSqlTranslator.MapType(type, "")) };
                if (i < t.Count && t[i].Is("="))
                {
                    int s = ++i, d = 0;
                    while (i < t.Count && !(d == 0 && t[i].Is(",")))
                    {
                        if (t[i].Is("(")) d++;
                        if (t[i].Is(")")) d--;
                        i++;
                    }
                    Assign(name, t.GetRange(s, i - s));
                }
                if (i < t.Count && t[i].Is(",")) i++;
            }
        }

        void Assign(string name, List<Tok> expr)
        {
            if (!_vars.TryGetValue(name.ToLowerInvariant(), out var v))
                throw new SqlStandinException(137, "Must declare the scalar variable \"" + name + "\".");
            var sel = new List<Tok> { new Tok(TK.Word, "SELECT") };
            sel.AddRange(expr);
            var r = Query(sel, false);
            v.Value = r.Rows.Count > 0 ? r.Rows[0][0] : DBNull.Value;
        }

        void SelectAssign(List<Tok> t)
        {
            // SELECT @a = x, @b = y FROM ...: the last row's values go to the variables
            var names = new List<string>();
            var q = new List<Tok> { t[0] };
            int d = 0;
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                if (t[i].Is(")")) d--;
                bool itemStart = i == 1 || (d == 0 && t[i - 1].Is(","));
                if (itemStart && t[i].K == TK.Param && i + 1 < t.Count && t[i + 1].Is("=")) { names.Add(t[i].T); i++; continue; }
                q.Add(t[i]);
            }
            var r = Query(q, false);
            if (r.Rows.Count == 0) return;
            var row = r.Rows[r.Rows.Count - 1];
            for (int n = 0; n < names.Count; n++)
            {
                if (!_vars.TryGetValue(names[n].ToLowerInvariant(), out var v))
                    throw new SqlStandinException(137, "Must declare the scalar variable \"" + names[n] + "\".");
                v.Value = row[n];
            }
        }

        object Value(string name)
        {
            if (_vars.TryGetValue(name.ToLowerInvariant(), out var v)) return v.Value;
            if (_params.TryGetValue(name, out var p)) return p.Value;
            throw new SqlStandinException(137, "Must declare the scalar variable \"" + name + "\".");
        }

        // --- running one statement --------------------------------------------------

        StatementResult Query(List<Tok> t, bool track)
        {
            var ps = new List<NpgsqlParameter>();
            var index = new Dictionary<string, int>();
            Translation tr;
            tr = TSqlTranslator.Translate(t, (name, like) =>
            {
                string key = name.ToLowerInvariant() + (like ? "#like" : "");
                if (!index.TryGetValue(key, out int n))
                {
                    ps.Add(Bind(name, like));
                    index[key] = n = ps.Count;
                }
                return "$" + n;
            }, SysVar);
            var names = new Dictionary<string, string>();
            Engine.LearnNames(t, names);
            for (int i = 0; i + 1 < t.Count; i++)
                if (t[i].K == TK.Word && t[i + 1].Is("(")) names.Remove(t[i].T.ToLowerInvariant());
            foreach (var k in t.Where((x, i) => x.K == TK.Word && i + 1 < t.Count && t[i + 1].Is("(")).Select(x => x.T.ToLowerInvariant() + "(").ToList())
                names[k] = "";
            if (_tx != null)
                foreach (var l in tr.Locks.Distinct())
                    using (var c = new NpgsqlCommand("SELECT pg_advisory_xact_lock(hashtext($1))", _cn, _tx))
                    {
                        c.Parameters.Add(new NpgsqlParameter { Value = "table:" + l, NpgsqlDbType = NpgsqlDbType.Text });
                        c.ExecuteNonQuery();
                    }
            string sp = null;
            if (_tx != null)
            {
                sp = "s" + (++_savepoint);
                Raw("SAVEPOINT " + sp);
            }
            try
            {
                var res = new StatementResult();
                using (var cmd = new NpgsqlCommand(tr.Sql, _cn, _tx))
                {
                    cmd.Parameters.AddRange(ps.ToArray());
                    using (var rd = cmd.ExecuteReader())
                    {
                        if (rd.FieldCount > 0)
                        {
                            res.Columns = new List<ResultColumn>();
                            var conv = new Func<object, object>[rd.FieldCount];
                            for (int i = 0; i < rd.FieldCount; i++)
                            {
                                var type = ClrType(rd.GetFieldType(i), out conv[i]);
                                res.Columns.Add(new ResultColumn { Name = ColumnName(rd.GetName(i), names), ClrType = type });
                            }
                            res.Rows = new List<object[]>();
                            while (rd.Read())
                            {
                                var row = new object[rd.FieldCount];
                                for (int i = 0; i < row.Length; i++)
                                    row[i] = rd.IsDBNull(i) ? DBNull.Value : conv[i](rd.GetValue(i));
                                res.Rows.Add(row);
                            }
                            res.RowCount = res.Rows.Count;
                        }
                        else res.RowCount = rd.RecordsAffected;
                    }
                }
                if (sp != null) Raw("RELEASE SAVEPOINT " + sp);
                if (track) _rowCount = Math.Max(res.RowCount, 0);
                return res;
            }
            catch (PostgresException ex)
            {
                if (sp != null) Raw("ROLLBACK TO SAVEPOINT " + sp);
                throw Map(ex);
            }
        }

        string SysVar(string name)
        {
            switch (name)
            {
                case "@@ROWCOUNT": return _rowCount.ToString();
                case "@@IDENTITY": return "scope_identity()";
                case "@@TRANCOUNT": return _tx != null ? "1" : "0";
                // @@ERROR is always 0 in this stub. A failing statement throws out of Execute and
                // ends the whole batch, whereas SQL Server, for statement-level errors such as a
                // key violation, goes on with the next statement and sets @@ERROR to the error
                // number.
                case "@@ERROR": return "0";
                case "@@SPID": return "pg_backend_pid()";
                case "@@VERSION": return "'Microsoft SQL Server stand-in on ' || version()";
                default: throw new SqlStandinException(137, "Must declare the scalar variable \"" + name + "\".");
            }
        }

        static readonly HashSet<string> Generated = new HashSet<string> { "?column?", "case", "coalesce", "count", "int4", "chr", "bool" };

        static string ColumnName(string pgName, Dictionary<string, string> local)
        {
            // SQL Server leaves an expression without an alias unnamed
            if (local.TryGetValue(pgName, out var n)) return n;
            if (Generated.Contains(pgName) || local.ContainsKey(pgName + "(")) return "";
            return Engine.Names.TryGetValue(pgName, out n) ? n : pgName;
        }

        // --- types ---------------------------------------------------------------

        NpgsqlParameter Bind(string name, bool like)
        {
            NpgsqlDbType type;
            object value;
            if (_vars.TryGetValue(name.ToLowerInvariant(), out var v)) { type = v.Type; value = v.Value; }
            else if (_params.TryGetValue(name, out var p)) { type = PgType(p.Type, p.Value); value = p.Value; }
            else throw new SqlStandinException(137, "Must declare the scalar variable \"" + name + "\".");
            value = ToPg(type, value);
            if (like && value is string s) value = TSqlTranslator.LikePattern(s);
            return new NpgsqlParameter { NpgsqlDbType = type, Value = value };
        }

        static NpgsqlDbType PgType(SqlDbType t, object value)
        {
            switch (t)
            {
                case SqlDbType.NVarChar: case SqlDbType.VarChar: case SqlDbType.NChar: case SqlDbType.Char:
                case SqlDbType.NText: case SqlDbType.Text: case SqlDbType.Xml:
                    return NpgsqlDbType.Citext;
                case SqlDbType.Int: return NpgsqlDbType.Integer;
                case SqlDbType.SmallInt: case SqlDbType.TinyInt: return NpgsqlDbType.Smallint;
                case SqlDbType.BigInt: return NpgsqlDbType.Bigint;
                case SqlDbType.Bit: return NpgsqlDbType.Boolean;
                case SqlDbType.Float: return NpgsqlDbType.Double;
                case SqlDbType.Real: return NpgsqlDbType.Real;
                case SqlDbType.Decimal: case SqlDbType.Money: case SqlDbType.SmallMoney: return NpgsqlDbType.Numeric;
                case SqlDbType.DateTime: case SqlDbType.DateTime2: case SqlDbType.SmallDateTime: return NpgsqlDbType.Timestamp;
                case SqlDbType.Date: return NpgsqlDbType.Date;
                case SqlDbType.Image: case SqlDbType.VarBinary: case SqlDbType.Binary: case SqlDbType.Timestamp: return NpgsqlDbType.Bytea;
                case SqlDbType.UniqueIdentifier: return NpgsqlDbType.Uuid;
            }
            switch (value)
            {
                case int _: return NpgsqlDbType.Integer;
                case short _: case byte _: return NpgsqlDbType.Smallint;
                case long _: return NpgsqlDbType.Bigint;
                case bool _: return NpgsqlDbType.Boolean;
                case double _: return NpgsqlDbType.Double;
                case decimal _: return NpgsqlDbType.Numeric;
                case DateTime _: return NpgsqlDbType.Timestamp;
                case byte[] _: return NpgsqlDbType.Bytea;
                case Guid _: return NpgsqlDbType.Uuid;
                default: return NpgsqlDbType.Citext;
            }
        }

        static NpgsqlDbType PgType(string pg)
        {
            if (pg.StartsWith("numeric")) return NpgsqlDbType.Numeric;
            if (pg.StartsWith("timestamp")) return NpgsqlDbType.Timestamp;
            switch (pg)
            {
                case "integer": return NpgsqlDbType.Integer;
                case "smallint": return NpgsqlDbType.Smallint;
                case "bigint": return NpgsqlDbType.Bigint;
                case "boolean": return NpgsqlDbType.Boolean;
                case "double precision": return NpgsqlDbType.Double;
                case "real": return NpgsqlDbType.Real;
                case "date": return NpgsqlDbType.Date;
                case "bytea": return NpgsqlDbType.Bytea;
                case "uuid": return NpgsqlDbType.Uuid;
                default: return NpgsqlDbType.Citext;
            }
        }

        static object ToPg(NpgsqlDbType type, object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            try
            {
                switch (type)
                {
                    // A byte array bound as text becomes its Base64 form, where SQL Server reads
                    // the bytes themselves as characters when converting binary to a string type.
                    case NpgsqlDbType.Citext: return v is byte[] ? (object)Convert.ToBase64String((byte[])v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                    case NpgsqlDbType.Integer: return Convert.ToInt32(v);
                    case NpgsqlDbType.Smallint: return Convert.ToInt16(v);
                    case NpgsqlDbType.Bigint: return Convert.ToInt64(v);
                    // Only "1" and "true" give true, and any other string gives false. SQL Server
                    // turns any other number string, such as "2", into 1 and refuses text that is
                    // neither a number nor TRUE/FALSE with error 245.
                    case NpgsqlDbType.Boolean: return v is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(v);
                    case NpgsqlDbType.Double: return Convert.ToDouble(v);
                    case NpgsqlDbType.Real: return Convert.ToSingle(v);
                    case NpgsqlDbType.Numeric: return Convert.ToDecimal(v);
                    case NpgsqlDbType.Timestamp:
                    case NpgsqlDbType.Date:
                        return DateTime.SpecifyKind(Convert.ToDateTime(v), DateTimeKind.Unspecified);
                    case NpgsqlDbType.Uuid: return v is Guid ? v : Guid.Parse(v.ToString());
                    default: return v;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw new SqlStandinException(245, "Conversion failed when converting the value '" + v + "' to data type " + type.ToString().ToLowerInvariant() + ".");
            }
        }

        static Type ClrType(Type pg, out Func<object, object> conv)
        {
            conv = x => x;
            if (pg == typeof(string) || pg == typeof(int) || pg == typeof(short) || pg == typeof(long) || pg == typeof(bool)
                || pg == typeof(double) || pg == typeof(decimal) || pg == typeof(byte[]) || pg == typeof(Guid))
                return pg;
            if (pg == typeof(float)) { conv = x => Convert.ToDouble(x); return typeof(double); }
            if (pg == typeof(DateTime))
            {
                conv = x => ((DateTime)x).Kind == DateTimeKind.Utc ? DateTime.SpecifyKind(((DateTime)x).ToLocalTime(), DateTimeKind.Unspecified) : x;
                return typeof(DateTime);
            }
            if (pg == typeof(DateOnly)) { conv = x => ((DateOnly)x).ToDateTime(TimeOnly.MinValue); return typeof(DateTime); }
            conv = x => Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture);
            return typeof(string);
        }

        // --- errors ----------------------------------------------------------------

        SqlStandinException Map(PostgresException ex)
        {
            string table = "dbo." + Original(ex.TableName);
            switch (ex.SqlState)
            {
                case "23505":
                {
                    var m = Regex.Match(ex.Detail ?? "", @"\)=\((.*)\) already exists");
                    bool pk = (ex.ConstraintName ?? "").StartsWith("pk", StringComparison.OrdinalIgnoreCase) || (ex.ConstraintName ?? "").EndsWith("_pkey");
                    if (!pk && (ex.ConstraintName ?? "").StartsWith("ix", StringComparison.OrdinalIgnoreCase))
                        return new SqlStandinException(2601, "Cannot insert duplicate key row in object '" + table + "' with unique index '" + Original(ex.ConstraintName)
                            + "'. The duplicate key value is (" + m.Groups[1].Value + ").");
                    return new SqlStandinException(2627, "Violation of " + (pk ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint '" + Original(ex.ConstraintName)
                        + "'. Cannot insert duplicate key in object '" + table + "'. The duplicate key value is (" + m.Groups[1].Value + ").");
                }
                case "23502":
                    return new SqlStandinException(515, "Cannot insert the value NULL into column '" + ex.ColumnName + "', table '" + _catalog + "." + table
                        + "'; column does not allow nulls. INSERT fails.");
                case "23503":
                    return new SqlStandinException(547, "The statement conflicted with the FOREIGN KEY constraint \"" + ex.ConstraintName + "\". " + ex.MessageText);
                case "42P01":
                    return new SqlStandinException(208, "Invalid object name '" + Quoted(ex.MessageText) + "'.");
                case "42703":
                    return new SqlStandinException(207, "Invalid column name '" + Quoted(ex.MessageText) + "'.");
                case "42P07": case "42710": case "42P06": case "42723":
                    return new SqlStandinException(2714, "There is already an object named '" + Quoted(ex.MessageText) + "' in the database.");
                case "22001":
                    return new SqlStandinException(8152, "String or binary data would be truncated.");
                case "22P02": case "22007": case "22008":
                    return new SqlStandinException(245, "Conversion failed: " + ex.MessageText);
                case "22012":
                    return new SqlStandinException(8134, "Divide by zero error encountered.");
                case "40P01":
                    return new SqlStandinException(1205, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.");
                case "57014":
                    return new SqlStandinException(1222, "Lock request time out period exceeded.");
                case "42601":
                    return new SqlStandinException(102, "Incorrect syntax: " + ex.MessageText);
                default:
                    return new SqlStandinException(50000, ex.MessageText);
            }
        }

        static string Quoted(string msg)
        {
            var m = Regex.Match(msg ?? "", "\"([^\"]*)\"");
            return m.Success ? Original(m.Groups[1].Value) : msg;
        }

        static string Original(string name)
        {
            return string.Join(".", (name ?? "").Split('.').Select(p => Engine.Names.TryGetValue(p, out var o) ? o : p));
        }
    }
}
