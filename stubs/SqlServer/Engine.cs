// Stand-in for SQL Server: the engine; each catalog is a PostgreSQL database running translated T-SQL.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Npgsql;

namespace SqlServerStandin
{
    public static class Engine
    {
        static string _pg;
        static List<string> _schemaFiles = new List<string>();
        static readonly HashSet<string> Ready = new HashSet<string>();
        static readonly object InitLock = new object();

        /// <summary>Original spelling of every name the schema scripts and statements use, by lower case.</summary>
        internal static readonly ConcurrentDictionary<string, string> Names = new ConcurrentDictionary<string, string>();

        public static void Configure(string pgConnectionString, IList<string> schemaFiles)
        {
            _pg = pgConnectionString;
            _schemaFiles = schemaFiles.Where(File.Exists).ToList();
            foreach (var f in _schemaFiles)
                LearnNames(TSqlLexer.Lex(File.ReadAllText(f)), Names);
        }

        /// <summary>
        /// A catalog that does not exist yet is created in PostgreSQL on its first open in this
        /// process, and the schema scripts are then run into it. SQL Server does not create
        /// databases this way: a login whose Initial Catalog names an unknown database is refused
        /// with error 4060.
        /// </summary>
        public static ICatalogSession Open(string catalog)
        {
            string db = (string.IsNullOrWhiteSpace(catalog) ? "master" : catalog.Trim()).ToLowerInvariant();
            lock (InitLock)
            {
                if (!Ready.Contains(db))
                {
                    EnsureCatalog(db);
                    Ready.Add(db);
                }
            }
            return new CatalogSession(ConnectionString(db), catalog);
        }

        internal static void LearnNames(List<Tok> toks, IDictionary<string, string> map)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                var k = toks[i];
                if (k.K == TK.Ident || (k.K == TK.Word && !(i + 1 < toks.Count && toks[i + 1].Is("("))))
                    map[k.T.ToLowerInvariant()] = k.T;
            }
        }

        static string ConnectionString(string db)
        {
            var b = new NpgsqlConnectionStringBuilder(_pg)
            {
                Database = db,
                SearchPath = "dbo,public,pg_catalog",
                IncludeErrorDetail = true,
                CommandTimeout = 60
            };
            var tz = TimeZoneInfo.Local.Id;
            if (tz.Contains("/") || tz == "UTC") b.Timezone = tz;
            return b.ConnectionString;
        }

        static void EnsureCatalog(string db)
        {
            var admin = new NpgsqlConnectionStringBuilder(_pg) { Database = "postgres", Pooling = false };
            using (var cn = new NpgsqlConnection(admin.ConnectionString))
            {
                cn.Open();
                using (var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", cn))
                {
                    cmd.Parameters.Add(new NpgsqlParameter { Value = db });
                    if (cmd.ExecuteScalar() == null)
                    {
                        using (var c2 = new NpgsqlCommand("CREATE DATABASE \"" + db.Replace("\"", "\"\"") + "\" ENCODING 'UTF8' TEMPLATE template0", cn))
                            c2.ExecuteNonQuery();
                    }
                }
            }
            // its own unpooled connection, so the pooled ones load their types after citext exists
            var init = new NpgsqlConnectionStringBuilder(ConnectionString(db)) { Pooling = false };
            using (var s = new CatalogSession(init.ConnectionString, db))
            {
                if (s.Scalar("SELECT to_regclass('public.standin_schema') IS NULL") is bool b && b)
                {
                    s.Raw(EnginePrelude.Sql);
                    s.ReloadTypes();
                }
                foreach (var f in _schemaFiles)
                {
                    var text = File.ReadAllText(f);
                    string hash;
                    using (var sha = SHA256.Create())
                        hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
                    var name = Path.GetFileName(f);
                    var applied = s.Scalar("SELECT hash FROM public.standin_schema WHERE file = '" + name.Replace("'", "''") + "'") as string;
                    if (applied == hash)
                        continue;
                    // an earlier version of the script ran here: its seed rows stand, so only the new tables are made
                    bool earlier = applied != null;
                    foreach (var batch in TSqlLexer.SplitGo(text))
                    {
                        if (earlier && batch.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0 && !l.StartsWith("--"))?.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase) == true)
                            continue;
                        try
                        {
                            s.Execute(batch, new List<SqlParam>());
                        }
                        catch (SqlStandinException ex) when (ex.Number == 2714)
                        {
                            // already there from an earlier version of the script
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("schema " + name + " on " + db + ": " + ex.Message);
                        }
                    }
                    s.Raw("DELETE FROM public.standin_schema WHERE file = '" + name.Replace("'", "''") + "'; INSERT INTO public.standin_schema VALUES ('"
                        + name.Replace("'", "''") + "', '" + hash + "')");
                }
            }
        }
    }
}
