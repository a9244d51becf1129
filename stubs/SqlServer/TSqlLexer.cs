// Stand-in for SQL Server: splits T-SQL text into tokens and statements (control flow kept apart).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandin
{
    internal enum TK { Word, Ident, Str, Num, Param, SysVar, Op }

    internal sealed class Tok
    {
        public TK K;
        public string T;   // text; for Ident and Str the inner text (Str keeps doubled quotes)
        public string U;   // upper-case text
        public Tok(TK k, string t) { K = k; T = t; U = t.ToUpperInvariant(); }
        public bool Is(string u) { return (K == TK.Word || K == TK.Op) && U == u; }
        public bool IsName { get { return K == TK.Word || K == TK.Ident; } }
    }

    internal abstract class Node { }
    internal sealed class SimpleNode : Node { public List<Tok> T; }
    internal sealed class IfNode : Node { public List<Tok> Cond; public Node Then, Else; }
    internal sealed class BlockNode : Node { public List<Node> Body = new List<Node>(); }

    internal static class TSqlLexer
    {
        static readonly string[] TwoChar = { "<>", "!=", ">=", "<=", "!<", "!>", "+=", "-=", "*=", "/=", "::" };

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2;
                    continue;
                }
                // N'..' and '..' both yield the same Str token, so the Unicode and non-Unicode
                // literal distinction that SQL Server makes is not kept.
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    int j = i + 1;
                    var sb = new StringBuilder();
                    while (j < n)
                    {
                        if (s[j] == '\'')
                        {
                            if (j + 1 < n && s[j + 1] == '\'') { sb.Append("''"); j += 2; continue; }
                            break;
                        }
                        sb.Append(s[j++]);
                    }
                    if (j >= n) throw new SqlStandinException(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                    r.Add(new Tok(TK.Str, sb.ToString()));
                    i = j + 1;
                    continue;
                }
                // Double quotes always delimit an identifier here, as in SQL Server only with
                // QUOTED_IDENTIFIER ON. An unclosed [ or " runs to the end of the text without any
                // error, whereas SQL Server reports one.
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    int j = i + 1;
                    var sb = new StringBuilder();
                    while (j < n)
                    {
                        if (s[j] == close)
                        {
                            if (j + 1 < n && s[j + 1] == close) { sb.Append(close); j += 2; continue; }
                            break;
                        }
                        sb.Append(s[j++]);
                    }
                    r.Add(new Tok(TK.Ident, sb.ToString()));
                    i = j + 1;
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int j = i;
                    if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                    {
                        j += 2;
                        while (j < n && Uri.IsHexDigit(s[j])) j++;
                    }
                    else
                    {
                        while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                        if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || s[j + 1] == '-' || s[j + 1] == '+'))
                        {
                            j += 2;
                            while (j < n && char.IsDigit(s[j])) j++;
                        }
                    }
                    r.Add(new Tok(TK.Num, s.Substring(i, j - i)));
                    i = j;
                    continue;
                }
                if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    int j = i;
                    TK k = TK.Word;
                    if (c == '@')
                    {
                        k = TK.Param;
                        j++;
                        if (j < n && s[j] == '@') { k = TK.SysVar; j++; }
                    }
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '#' || s[j] == '$' || s[j] == '@')) j++;
                    r.Add(new Tok(k, s.Substring(i, j - i)));
                    i = j;
                    continue;
                }
                if (i + 1 < n && Array.IndexOf(TwoChar, s.Substring(i, 2)) >= 0)
                {
                    r.Add(new Tok(TK.Op, s.Substring(i, 2)));
                    i += 2;
                    continue;
                }
                // A $ money prefix, which T-SQL accepts on numeric constants, becomes a lone Op
                // token here.
                r.Add(new Tok(TK.Op, c.ToString()));
                i++;
            }
            return r;
        }

        /// <summary>Splits a script on lines holding only GO.</summary>
        public static List<string> SplitGo(string script)
        {
            var r = new List<string>();
            var sb = new StringBuilder();
            foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
            {
                // A count after GO, as sqlcmd accepts in "GO 5", is not recognised, so such a line
                // stays inside the batch text.
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    if (sb.ToString().Trim().Length > 0) r.Add(sb.ToString());
                    sb.Clear();
                }
                else sb.Append(line).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0) r.Add(sb.ToString());
            return r;
        }

        // --- statements --------------------------------------------------------

        static readonly HashSet<string> Starters = new HashSet<string>
        {
            "IF", "BEGIN", "DECLARE", "EXEC", "EXECUTE", "CREATE", "ALTER", "DROP", "PRINT", "RETURN", "WHILE",
            "TRUNCATE", "COMMIT", "ROLLBACK", "INSERT", "UPDATE", "DELETE", "SELECT", "SET"
        };

        public static List<Node> Parse(List<Tok> t)
        {
            int i = 0;
            var r = ParseList(t, ref i, false);
            if (i < t.Count) throw new SqlStandinException(102, "Incorrect syntax near '" + t[i].T + "'.");
            return r;
        }

        static List<Node> ParseList(List<Tok> t, ref int i, bool untilEnd)
        {
            var r = new List<Node>();
            while (i < t.Count)
            {
                if (t[i].Is(";")) { i++; continue; }
                if (untilEnd && t[i].Is("END")) break;
                r.Add(ParseStmt(t, ref i));
            }
            return r;
        }

        static bool IsTranWord(List<Tok> t, int i)
        {
            return i < t.Count && (t[i].Is("TRAN") || t[i].Is("TRANSACTION"));
        }

        static Node ParseStmt(List<Tok> t, ref int i)
        {
            if (t[i].Is("IF"))
            {
                i++;
                int s = i, depth = 0;
                while (i < t.Count)
                {
                    if (t[i].Is("(")) depth++;
                    else if (t[i].Is(")")) depth--;
                    else if (depth == 0 && t[i].K == TK.Word && Starters.Contains(t[i].U) && i > s) break;
                    i++;
                }
                if (i >= t.Count) throw new SqlStandinException(102, "Incorrect syntax near the end of the batch.");
                var node = new IfNode { Cond = t.GetRange(s, i - s) };
                node.Then = ParseStmt(t, ref i);
                if (i < t.Count && t[i].Is("ELSE"))
                {
                    i++;
                    node.Else = ParseStmt(t, ref i);
                }
                return node;
            }
            if (t[i].Is("BEGIN") && !IsTranWord(t, i + 1))
            {
                i++;
                var b = new BlockNode { Body = ParseList(t, ref i, true) };
                if (i >= t.Count) throw new SqlStandinException(102, "Incorrect syntax: BEGIN without END.");
                i++; // END
                return b;
            }
            int start = i;
            string kind = t[i].U;
            bool seenSet = kind == "SET", seenValues = false;
            int d = 0, caseDepth = 0;
            i++;
            while (i < t.Count)
            {
                var k = t[i];
                if (k.Is("(")) d++;
                else if (k.Is(")")) d--;
                else if (d == 0)
                {
                    if (k.Is(";")) break;
                    if (k.Is("CASE")) caseDepth++;
                    else if (k.Is("END")) { if (caseDepth > 0) caseDepth--; else break; }
                    else if (k.Is("ELSE") && caseDepth == 0) break;
                    else if (k.Is("VALUES")) seenValues = true;
                    else if (k.K == TK.Word && Starters.Contains(k.U) && caseDepth == 0 && !Continues(t, i, kind, ref seenSet, seenValues)) break;
                }
                i++;
            }
            return new SimpleNode { T = t.GetRange(start, i - start) };
        }

        static bool Continues(List<Tok> t, int i, string kind, ref bool seenSet, bool seenValues)
        {
            var k = t[i].U;
            var prev = t[i - 1];
            if ((k == "DELETE" || k == "UPDATE") && prev.Is("ON")) return true;
            if (k == "SELECT")
            {
                if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS")) return true;
                return (kind == "INSERT" && !seenValues) || kind == "CREATE" || kind == "ALTER" || kind == "WITH";
            }
            if (k == "SET" && kind == "UPDATE" && !seenSet) { seenSet = true; return true; }
            if (k == "SET" && (kind == "ALTER" || prev.Is("ON") || prev.Is("NULL") || prev.Is("DEFAULT"))) return true;
            if ((k == "BEGIN" || k == "COMMIT" || k == "ROLLBACK") && kind == "BEGIN") return false;
            return false;
        }
    }
}
