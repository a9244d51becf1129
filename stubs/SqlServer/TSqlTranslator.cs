// Stand-in for SQL Server: rewrites one T-SQL statement (tokens) into PostgreSQL text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandin
{
    internal sealed class Translation
    {
        public string Sql;
        public List<string> Locks = new List<string>();
    }

    internal sealed class TSqlTranslator
    {
        static readonly HashSet<string> Hints = new HashSet<string>
        {
            "NOLOCK", "UPDLOCK", "HOLDLOCK", "ROWLOCK", "TABLOCK", "TABLOCKX", "READPAST", "XLOCK", "PAGLOCK",
            "NOWAIT", "SERIALIZABLE", "READCOMMITTED", "READUNCOMMITTED", "REPEATABLEREAD", "INDEX", "FORCESEEK"
        };
        static readonly HashSet<string> LockHints = new HashSet<string> { "UPDLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "XLOCK", "SERIALIZABLE" };
        // PostgreSQL reserved words that T-SQL lets stand as plain names.
        static readonly HashSet<string> PgReserved = new HashSet<string>
        {
            "LIMIT", "OFFSET", "WINDOW", "BOTH", "ONLY", "ANALYSE", "ANALYZE", "ARRAY", "DO", "PLACING", "RETURNING",
            "VARIADIC", "LATERAL", "LEADING", "TRAILING", "SYMMETRIC", "ASYMMETRIC", "LOCALTIME", "LOCALTIMESTAMP"
        };
        static readonly HashSet<string> NotAlias = new HashSet<string>
        {
            "FROM", "JOIN", "UPDATE", "INTO", "DELETE", "ON", "WHERE", "SET", "AS", ","
        };

        readonly List<Tok> t;
        readonly int[] match;
        readonly int[] parent;
        readonly Func<string, bool, string> paramRef;
        readonly Func<string, string> sysVar;
        readonly Dictionary<int, List<KeyValuePair<int, string>>> ins = new Dictionary<int, List<KeyValuePair<int, string>>>();
        readonly HashSet<int> valuesGroups = new HashSet<int>();
        readonly Translation result = new Translation();
        StringBuilder sb = new StringBuilder();

        TSqlTranslator(List<Tok> tokens, Func<string, bool, string> paramRef, Func<string, string> sysVar)
        {
            t = tokens;
            this.paramRef = paramRef;
            this.sysVar = sysVar;
            match = new int[t.Count];
            parent = new int[t.Count];
            var stack = new Stack<int>();
            for (int i = 0; i < t.Count; i++)
            {
                parent[i] = stack.Count > 0 ? stack.Peek() : -1;
                match[i] = -1;
                if (t[i].Is("(")) stack.Push(i);
                else if (t[i].Is(")"))
                {
                    if (stack.Count == 0) throw Syntax(i);
                    int o = stack.Pop();
                    match[o] = i;
                    match[i] = o;
                    parent[i] = stack.Count > 0 ? stack.Peek() : -1;
                }
            }
            if (stack.Count > 0) throw new SqlStandinException(102, "Incorrect syntax near '('.");
        }

        /// <summary>paramRef(name, likePattern) gives the placeholder for @name; sysVar(name) the value of @@name.</summary>
        public static Translation Translate(List<Tok> tokens, Func<string, bool, string> paramRef, Func<string, string> sysVar)
        {
            var tokensFixed = RewriteUpdateFrom(tokens);
            var tr = new TSqlTranslator(tokensFixed, paramRef, sysVar);
            if (tokensFixed.Count > 1 && tokensFixed[0].Is("CREATE") && tokensFixed[1].Is("TABLE")) tr.CreateTable();
            else if (tokensFixed.Count > 1 && tokensFixed[0].Is("ALTER") && tokensFixed[1].Is("TABLE")) tr.AlterTable();
            else
            {
                tr.Emit(0, tokensFixed.Count);
                tr.EmitIns(tokensFixed.Count);
            }
            tr.result.Sql = tr.sb.ToString();
            return tr.result;
        }

        static SqlStandinException Syntax(List<Tok> t, int i)
        {
            return new SqlStandinException(102, "Incorrect syntax near '" + (i < t.Count ? t[i].T : "end of batch") + "'.");
        }

        SqlStandinException Syntax(int i) { return Syntax(t, i); }

        void Out(string s)
        {
            if (sb.Length > 0)
            {
                char last = sb[sb.Length - 1];
                if (last != '(' && last != '.' && s != ")" && s != "," && s != "." && !(last == ' '))
                    sb.Append(' ');
            }
            sb.Append(s);
        }

        string Capture(int from, int to)
        {
            var keep = sb;
            sb = new StringBuilder();
            Emit(from, to);
            var r = sb.ToString();
            sb = keep;
            return r;
        }

        void AddIns(int at, int prio, string s)
        {
            if (!ins.TryGetValue(at, out var l)) ins[at] = l = new List<KeyValuePair<int, string>>();
            l.Add(new KeyValuePair<int, string>(prio, s));
        }

        void EmitIns(int i)
        {
            if (ins.TryGetValue(i, out var l))
            {
                foreach (var kv in l.OrderBy(x => x.Key)) Out(kv.Value);
                ins.Remove(i);
            }
        }

        bool Next(int i, string u) { return i + 1 < t.Count && t[i + 1].Is(u); }

        /// <summary>End of the query level that token i is on: its closing paren, a ';', a set operator or the end.</summary>
        int ScopeEnd(int i)
        {
            for (int j = i; j < t.Count; j++)
            {
                if (t[j].Is("(")) { j = match[j]; continue; }
                if (t[j].Is(")") || t[j].Is(";") || t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT")) return j;
            }
            return t.Count;
        }

        void Emit(int from, int to)
        {
            for (int i = from; i < to; i++)
            {
                EmitIns(i);
                var k = t[i];
                switch (k.K)
                {
                    case TK.Ident:
                        Out(QuoteName(k.T));
                        break;
                    case TK.Str:
                        Out("'" + (PrevIs(i, "LIKE") ? LikePattern(k.T) : k.T) + "'");
                        break;
                    case TK.Num:
                        if (k.U.StartsWith("0X")) Out("'\\x" + k.T.Substring(2) + "'::bytea");
                        else Out(QuoteNumber(i) ? "'" + k.T + "'" : k.T);
                        break;
                    case TK.Param:
                        Out(paramRef(k.T, PrevIs(i, "LIKE")));
                        break;
                    case TK.SysVar:
                        Out(sysVar(k.U));
                        break;
                    case TK.Op:
                        Out(k.T == "!=" ? "<>" : k.T == "!<" ? ">=" : k.T == "!>" ? "<=" : k.T);
                        break;
                    default:
                        i = EmitWord(i, to);
                        break;
                }
            }
        }

        bool PrevIs(int i, string u) { return i > 0 && t[i - 1].Is(u); }

        bool QuoteNumber(int i)
        {
            // Integer literals where the other side may be a bit column: after =/<>, whole VALUES items,
            // ISNULL fallbacks and DEFAULT values. A quoted literal takes the type of its context in PostgreSQL.
            if (t[i].T.Contains(".")) return false;
            if (i > 0 && (t[i - 1].Is("=") || t[i - 1].Is("<>") || t[i - 1].Is("!="))) return true;
            int p = parent[i];
            if (p >= 0 && (t[i - 1].Is("(") || t[i - 1].Is(",")) && i + 1 < t.Count && (t[i + 1].Is(",") || t[i + 1].Is(")")))
            {
                if (valuesGroups.Contains(p)) return true;
                int q = p;
                while (q > 0 && t[q - 1].Is("(")) q--;
                if (q > 0 && t[q - 1].Is("DEFAULT")) return true;
            }
            return false;
        }

        static string QuoteName(string name)
        {
            return "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }

        int EmitWord(int i, int to)
        {
            var k = t[i];
            bool call = Next(i, "(");
            switch (k.U)
            {
                case "SELECT":
                    Out("SELECT");
                    int j = i + 1;
                    if (j < to && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) { Out(t[j].U); j++; }
                    if (j < to && t[j].Is("TOP"))
                    {
                        string lim;
                        int after;
                        if (t[j + 1].Is("("))
                        {
                            lim = "LIMIT (" + Capture(j + 2, match[j + 1]) + ")";
                            after = match[j + 1] + 1;
                        }
                        else
                        {
                            lim = "LIMIT " + t[j + 1].T;
                            after = j + 2;
                        }
                        if (after < t.Count && t[after].Is("PERCENT")) throw new SqlStandinException(102, "TOP PERCENT is not supported by this server.");
                        AddIns(ScopeEnd(after), 1, lim);
                        return after - 1;
                    }
                    return j - 1;
                case "ORDER":
                    if (Next(i, "BY"))
                    {
                        Out("ORDER BY");
                        OrderNulls(i + 2);
                        return i + 1;
                    }
                    break;
                case "OUTER":
                case "CROSS":
                    if (Next(i, "APPLY"))
                    {
                        bool outer = k.U == "OUTER";
                        Out(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL");
                        if (outer && i + 2 < t.Count && t[i + 2].Is("("))
                        {
                            int a = match[i + 2] + 1;
                            if (a < t.Count && t[a].Is("AS")) a++;
                            AddIns(a + 1, 3, "ON TRUE");
                        }
                        return i + 1;
                    }
                    break;
                // Table hints produce no SQL here. If any hint in the list is a lock hint, the
                // name before WITH is added to Locks. Hints such as NOLOCK, READPAST and NOWAIT
                // leave no trace.
                case "WITH":
                    if (Next(i, "(") && i + 2 < t.Count && Hints.Contains(t[i + 2].U))
                    {
                        int m = match[i + 1];
                        for (int h = i + 2; h < m; h++)
                            if (LockHints.Contains(t[h].U)) { result.Locks.Add(TableBefore(i)); break; }
                        return m;
                    }
                    break;
                case "LIKE":
                    // Every LIKE becomes ILIKE and so is case-insensitive whatever the collation.
                    // In SQL Server, case sensitivity follows the column or database collation.
                    Out("ILIKE");
                    return i;
                case "VALUES":
                    Out("VALUES");
                    for (int g = i + 1; g < t.Count && t[g].Is("("); )
                    {
                        valuesGroups.Add(g);
                        g = match[g] + 1;
                        if (g < t.Count && t[g].Is(",")) g++;
                        else break;
                    }
                    return i;
                case "CLUSTERED":
                case "NONCLUSTERED":
                    return i;
                case "IDENTITY":
                    // The seed and increment of IDENTITY(seed, increment) are dropped, so
                    // numbering starts at 1 and steps by 1 whatever values SQL Server would have
                    // used.
                    if (call)
                    {
                        Out("GENERATED BY DEFAULT AS IDENTITY");
                        return match[i + 1];
                    }
                    break;
                case "ISNULL":
                case "COALESCE":
                    if (call)
                    {
                        // ISNULL becomes coalesce, so here it accepts any number of arguments and
                        // its result type is not fixed to that of the first argument. In SQL
                        // Server, ISNULL takes exactly two arguments and returns the first one's
                        // type.
                        Out("coalesce(");
                        int m = match[i + 1];
                        var args = SplitArgs(i + 2, m);
                        for (int a = 0; a < args.Count; a++)
                        {
                            if (a > 0) Out(",");
                            var r = args[a];
                            if (r.Value - r.Key == 1 && t[r.Key].K == TK.Num && !t[r.Key].T.Contains(".")) Out("'" + t[r.Key].T + "'");
                            else Emit(r.Key, r.Value);
                        }
                        EmitIns(m);
                        Out(")");
                        return m;
                    }
                    break;
                case "CHAR":
                case "NCHAR":
                    if (call) { Out("chr"); return i; }
                    break;
                case "NEWID":
                    if (call) { Out("gen_random_uuid"); return i; }
                    break;
                case "COUNT":
                case "COUNT_BIG":
                    if (call)
                    {
                        int m = match[i + 1];
                        bool big = k.U == "COUNT_BIG";
                        Out(big ? "count(" : "CAST(count(");
                        Emit(i + 2, m);
                        EmitIns(m);
                        Out(big ? ")" : ") AS integer)");
                        return m;
                    }
                    break;
                case "CAST":
                    if (call)
                    {
                        int m = match[i + 1];
                        int asAt = -1;
                        for (int a = i + 2; a < m; a++)
                        {
                            if (t[a].Is("(")) { a = match[a]; continue; }
                            if (t[a].Is("AS")) asAt = a;
                        }
                        if (asAt < 0) throw Syntax(m);
                        Out(CastTo(Capture(i + 2, asAt), asAt + 1, m));
                        return m;
                    }
                    break;
                case "CONVERT":
                    if (call)
                    {
                        int m = match[i + 1];
                        var args = SplitArgs(i + 2, m);
                        if (args.Count < 2) throw Syntax(m);
                        Out(CastTo(Capture(args[1].Key, args[1].Value), args[0].Key, args[0].Value));
                        return m;
                    }
                    break;
                case "IIF":
                    if (call)
                    {
                        int m = match[i + 1];
                        var args = SplitArgs(i + 2, m);
                        if (args.Count != 3) throw Syntax(m);
                        Out("CASE WHEN " + Capture(args[0].Key, args[0].Value) + " THEN " + Capture(args[1].Key, args[1].Value)
                            + " ELSE " + Capture(args[2].Key, args[2].Value) + " END");
                        return m;
                    }
                    break;
                case "ON":
                    // ON [PRIMARY] / TEXTIMAGE_ON [PRIMARY] storage clauses
                    if (i + 1 < t.Count && t[i + 1].K == TK.Ident && t[i + 1].U == "PRIMARY") return i + 1;
                    break;
                case "TEXTIMAGE_ON":
                    return i + 1;
            }
            Out(PgReserved.Contains(k.U) ? QuoteName(k.T) : k.T);
            return i;
        }

        List<KeyValuePair<int, int>> SplitArgs(int from, int to)
        {
            var r = new List<KeyValuePair<int, int>>();
            int s = from;
            for (int a = from; a < to; a++)
            {
                if (t[a].Is("(")) { a = match[a]; continue; }
                if (t[a].Is(",")) { r.Add(new KeyValuePair<int, int>(s, a)); s = a + 1; }
            }
            if (to > from) r.Add(new KeyValuePair<int, int>(s, to));
            return r;
        }

        void OrderNulls(int from)
        {
            // SQL Server sorts NULL lowest: first when ascending, last when descending.
            int s = from;
            for (int j = from; ; j++)
            {
                bool end = j >= t.Count || t[j].Is(")") || t[j].Is(";") || t[j].Is("OFFSET") || t[j].Is("FOR") || t[j].Is("OPTION")
                    || t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT");
                if (!end && t[j].Is("(")) { j = match[j]; continue; }
                if (end || t[j].Is(","))
                {
                    if (j > s) AddIns(j, 0, t[j - 1].Is("DESC") ? "NULLS LAST" : "NULLS FIRST");
                    if (end) return;
                    s = j + 1;
                }
            }
        }

        string TableBefore(int i)
        {
            int j = i - 1;
            if (j > 0 && t[j].IsName && (t[j - 1].IsName) && !NotAlias.Contains(t[j - 1].U)) j--;
            return j >= 0 ? t[j].T.ToLowerInvariant() : "";
        }

        string CastTo(string expr, int typeFrom, int typeTo)
        {
            string name = t[typeFrom].T.ToLowerInvariant();
            string args = typeTo > typeFrom + 1 ? string.Concat(t.Skip(typeFrom + 1).Take(typeTo - typeFrom - 1).Select(x => x.T)) : "";
            string pg = MapType(name, args);
            if (pg == "citext" && args.Length > 2 && !args.ToUpperInvariant().Contains("MAX"))
                return "CAST(CAST(" + expr + " AS varchar" + args + ") AS citext)";
            return "CAST(" + expr + " AS " + pg + ")";
        }

        /// <summary>PostgreSQL type for a SQL Server type name and its "(..)" arguments.</summary>
        public static string MapType(string name, string args)
        {
            switch (name.ToLowerInvariant())
            {
                case "int": case "integer": return "integer";
                case "bigint": return "bigint";
                // tinyint becomes smallint, so values outside SQL Server's 0 to 255 range are
                // accepted rather than rejected.
                case "smallint": case "tinyint": return "smallint";
                case "bit": return "boolean";
                // In SQL Server, float(n) with n of 24 or less is a 4-byte real, but here every
                // float maps to double precision and its argument is ignored.
                case "float": return "double precision";
                case "real": return "real";
                case "decimal": case "numeric": case "dec": return "numeric" + args;
                case "money": case "smallmoney": return "numeric(19,4)";
                // datetime keeps whole milliseconds here, while SQL Server rounds datetime to
                // .000, .003 or .007 and smalldatetime to the minute. datetime2 gets PostgreSQL's
                // microsecond precision instead of up to 100 nanoseconds.
                case "datetime": case "smalldatetime": return "timestamp(3)";
                case "datetime2": return "timestamp";
                case "date": return "date";
                case "time": return "time";
                case "datetimeoffset": return "timestamptz";
                // All character types become citext and their length is dropped; only CastTo keeps
                // it through a varchar cast. Column lengths are therefore not enforced, whereas
                // SQL Server does enforce them.
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text":
                case "sysname": case "xml": case "character":
                    return "citext";
                // rowversion and timestamp become plain bytea, which is not filled or changed
                // automatically on each row write as it is in SQL Server.
                case "varbinary": case "binary": case "image": case "rowversion": case "timestamp": return "bytea";
                case "uniqueidentifier": return "uuid";
                default: return name + args;
            }
        }

        // --- DDL ----------------------------------------------------------------

        void CreateTable()
        {
            int open = 2;
            while (open < t.Count && !t[open].Is("(")) open++;
            if (open >= t.Count) throw Syntax(open);
            Emit(0, open);
            Out("(");
            int close = match[open];
            var items = SplitArgs(open + 1, close);
            for (int n = 0; n < items.Count; n++)
            {
                if (n > 0) Out(",");
                ColumnOrConstraint(items[n].Key, items[n].Value);
            }
            Out(")");
            // anything after the column list (ON [PRIMARY], WITH options) is storage detail
        }

        void AlterTable()
        {
            int a = 2;
            while (a < t.Count && !t[a].Is("ADD")) a++;
            Emit(0, Math.Min(a + 1, t.Count));
            if (a >= t.Count) return;
            var items = SplitArgs(a + 1, t.Count);
            for (int n = 0; n < items.Count; n++)
            {
                if (n > 0) Out(", ADD");
                ColumnOrConstraint(items[n].Key, items[n].Value);
            }
        }

        void ColumnOrConstraint(int from, int to)
        {
            var first = t[from];
            if (first.K == TK.Word && (first.Is("CONSTRAINT") || first.Is("PRIMARY") || first.Is("UNIQUE") || first.Is("FOREIGN") || first.Is("CHECK") || first.Is("INDEX")))
            {
                for (int j = from; j < to; j++)
                {
                    if (t[j].Is("ASC") || t[j].Is("DESC")) continue;
                    if (t[j].Is("WITH") && Next(j, "(")) { j = match[j + 1]; continue; }
                    if (t[j].Is("ON") && j + 1 < to && t[j + 1].K == TK.Ident) { j++; continue; }
                    Emit(j, j + 1);
                }
                return;
            }
            Emit(from, from + 1); // column name
            int ty = from + 1;
            if (ty >= to) return;
            string args = "";
            int next = ty + 1;
            if (next < to && t[next].Is("("))
            {
                args = string.Concat(t.Skip(next).Take(match[next] - next + 1).Select(x => x.T));
                next = match[next] + 1;
            }
            if (t[ty].Is("AS")) { Emit(ty, to); return; } // computed column
            Out(MapType(t[ty].T, args.ToUpperInvariant().Contains("MAX") ? "" : args));
            Emit(next, to);
        }

        // --- UPDATE alias SET .. FROM t alias JOIN .. -----------------------------

        static List<Tok> RewriteUpdateFrom(List<Tok> t)
        {
            if (t.Count < 4 || !t[0].Is("UPDATE")) return t;
            int set = -1, from = -1, where = -1, d = 0;
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) d--;
                else if (d == 0)
                {
                    if (set < 0 && t[i].Is("SET")) set = i;
                    else if (set > 0 && from < 0 && t[i].Is("FROM")) from = i;
                    else if (set > 0 && where < 0 && t[i].Is("WHERE")) where = i;
                }
            }
            if (set < 2) return t;
            var target = t[set - 1].T.ToLowerInvariant();
            var r = new List<Tok>();
            // SET list: drop "x." qualifiers on the assigned columns
            var setToks = new List<Tok>();
            int setEnd = from > 0 ? from : where > 0 ? where : t.Count;
            d = 0;
            for (int i = set + 1; i < setEnd; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) d--;
                bool itemStart = i == set + 1 || (d == 0 && t[i - 1].Is(","));
                if (itemStart && i + 2 < setEnd && t[i].IsName && t[i + 1].Is(".") && t[i + 2].IsName && i + 3 < setEnd && (t[i + 3].Is("=") || t[i + 3].Is(".")))
                {
                    if (t[i + 3].Is(".")) i += 2; // schema.table.col
                    i += 1;
                    continue;
                }
                setToks.Add(t[i]);
            }
            if (from < 0)
            {
                r.AddRange(t.Take(set + 1));
                r.AddRange(setToks);
                r.AddRange(t.Skip(setEnd));
                return r;
            }
            int fromEnd = where > 0 ? where : t.Count;
            // FROM items: first "tbl [AS] alias", then [INNER] JOIN tbl alias ON cond ...
            var items = new List<List<Tok>>();
            var conds = new List<List<Tok>>();
            List<Tok> cur = new List<Tok>();
            List<Tok> cond = null;
            d = 0;
            for (int i = from + 1; i < fromEnd; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) d--;
                if (d == 0 && (t[i].Is("JOIN") || t[i].Is("INNER") || t[i].Is(",")))
                {
                    if (t[i].Is("INNER")) continue;
                    items.Add(cur);
                    if (cond != null) conds.Add(cond);
                    cur = new List<Tok>();
                    cond = null;
                    continue;
                }
                if (d == 0 && (t[i].Is("LEFT") || t[i].Is("RIGHT") || t[i].Is("FULL") || t[i].Is("CROSS")))
                    throw new SqlStandinException(102, "UPDATE ... FROM with outer joins is not supported by this server.");
                if (d == 0 && t[i].Is("ON") && cond == null) { cond = new List<Tok>(); continue; }
                (cond ?? cur).Add(t[i]);
            }
            items.Add(cur);
            if (cond != null) conds.Add(cond);
            int targetItem = items.FindIndex(it => it.Count > 0 && (it[it.Count - 1].T.ToLowerInvariant() == target || (it.Count >= 1 && ItemTable(it) == target)));
            if (targetItem < 0) return t;
            r.Add(t[0]);
            r.AddRange(items[targetItem]);
            r.Add(t[set]);
            r.AddRange(setToks);
            bool firstFrom = true;
            for (int n = 0; n < items.Count; n++)
            {
                if (n == targetItem) continue;
                r.Add(new Tok(firstFrom ? TK.Word : TK.Op, firstFrom ? "FROM" : ","));
                firstFrom = false;
                r.AddRange(items[n]);
            }
            var w = new List<Tok>();
            foreach (var c in conds)
            {
                if (w.Count > 0) w.Add(new Tok(TK.Word, "AND"));
                w.Add(new Tok(TK.Op, "("));
                w.AddRange(c);
                w.Add(new Tok(TK.Op, ")"));
            }
            if (where > 0)
            {
                if (w.Count > 0) w.Add(new Tok(TK.Word, "AND"));
                w.Add(new Tok(TK.Op, "("));
                w.AddRange(t.Skip(where + 1));
                w.Add(new Tok(TK.Op, ")"));
            }
            if (w.Count > 0)
            {
                r.Add(new Tok(TK.Word, "WHERE"));
                r.AddRange(w);
            }
            return r;
        }

        static string ItemTable(List<Tok> it)
        {
            int n = it.Count;
            if (n >= 2 && it[n - 1].IsName && it[n - 2].IsName) n--;          // alias
            if (n >= 2 && it[n - 1].Is("AS")) n--;
            return it[n - 1].T.ToLowerInvariant();
        }

        // --- LIKE patterns ---------------------------------------------------------

        /// <summary>SQL Server pattern ([x] classes, no escape char) to a PostgreSQL one (backslash escape).</summary>
        public static string LikePattern(string s)
        {
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // Only a one-character class such as [%] is handled, and it becomes a literal.
                // Ranges like [a-z] and negated classes like [^x], which SQL Server matches, are
                // emitted as literal text.
                if (c == '[')
                {
                    int e = s.IndexOf(']', i + 2);
                    if (e == i + 2) { Lit(b, s[i + 1]); i = e; continue; }
                    Lit(b, c);
                    continue;
                }
                if (c == '\\') { b.Append("\\\\"); continue; }
                b.Append(c);
            }
            return b.ToString();
        }

        static void Lit(StringBuilder b, char c)
        {
            if (c == '%' || c == '_' || c == '\\') b.Append('\\');
            b.Append(c);
        }
    }
}
