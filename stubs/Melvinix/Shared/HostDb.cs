// Stand-in for the host program's MelvinixShared assembly: the SqlClient helpers its data classes share.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MelvinixDataLib;

namespace MelvinixShared
{
    /// <summary>Opens connections to the main database (or a given one) and runs parameterised T-SQL.
    /// Arguments come in pairs: "@name", value (null is sent as NULL). Rows are read by position.</summary>
    public static class HostDb
    {
        public static SqlConnection Open(string connectionString = null)
        {
            var cs = string.IsNullOrWhiteSpace(connectionString) ? DbConfig.MainConnectionString : connectionString;
            if (string.IsNullOrWhiteSpace(cs))
                throw new InvalidOperationException("No connection string for the company database (FA_DB) is configured.");
            var conn = new SqlConnection(cs);
            conn.Open();
            return conn;
        }

        public static SqlCommand Command(SqlConnection conn, SqlTransaction tx, string sql, object[] args)
        {
            var cmd = new SqlCommand(sql, conn, tx);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                var p = cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
                if (args[i + 1] is byte[]) p.SqlDbType = SqlDbType.VarBinary;
                if (args[i + 1] == null) p.SqlDbType = SqlDbType.NVarChar;
            }
            return cmd;
        }

        public static List<object[]> Query(SqlConnection conn, SqlTransaction tx, string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var cmd = Command(conn, tx, sql, args))
            using (var r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    for (int i = 0; i < row.Length; i++)
                        if (row[i] == DBNull.Value) row[i] = null;
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>Rows from the main database.</summary>
        public static List<object[]> QueryMain(string sql, params object[] args)
        {
            using (var conn = Open())
                return Query(conn, null, sql, args);
        }

        public static int Exec(SqlConnection conn, SqlTransaction tx, string sql, params object[] args)
        {
            using (var cmd = Command(conn, tx, sql, args))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(SqlConnection conn, SqlTransaction tx, string sql, params object[] args)
        {
            using (var cmd = Command(conn, tx, sql, args))
            {
                var v = cmd.ExecuteScalar();
                return v == DBNull.Value ? null : v;
            }
        }

        public static string Str(object v)
        {
            return v == null ? null : Convert.ToString(v);
        }

        public static int Int(object v)
        {
            return v == null ? 0 : Convert.ToInt32(v);
        }

        public static DateTime? Date(object v)
        {
            return v == null ? (DateTime?)null : Convert.ToDateTime(v);
        }
    }
}
