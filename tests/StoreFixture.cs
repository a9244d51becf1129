using System;
using System.Configuration;
using System.Data.SqlClient;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    /// <summary>A fresh catalog per run, with the module's own tables made by JobCardSchema.Ensure.</summary>
    public sealed class StoreDb
    {
        public readonly string Cs;
        public readonly JobCardStore Store;
        int _seq;

        public StoreDb()
        {
            var b = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["FA_DB"].ConnectionString);
            b.InitialCatalog = "FA_T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Cs = b.ConnectionString;
            JobCardSchema.Ensure(Cs);
            Store = new JobCardStore(Cs);
        }

        /// <summary>A job number no other test uses.</summary>
        public string Next(string prefix) { return prefix + System.Threading.Interlocked.Increment(ref _seq); }

        /// <summary>Rows other modules write, by parameterized SQL.</summary>
        public int Exec(string sql, params object[] nameValues) { return ExecOn(Cs, sql, nameValues); }

        public object Scalar(string sql, params object[] nameValues) { return Run(Cs, sql, nameValues, cmd => cmd.ExecuteScalar()); }

        /// <summary>The same on any catalog, such as the program's own FA_DB.</summary>
        public static int ExecOn(string cs, string sql, params object[] nameValues) { return (int)Run(cs, sql, nameValues, cmd => cmd.ExecuteNonQuery()); }

        static object Run(string cs, string sql, object[] nameValues, Func<SqlCommand, object> run)
        {
            using (var cn = new SqlConnection(cs))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
                cn.Open();
                return run(cmd);
            }
        }
    }

    [CollectionDefinition("store")]
    public class StoreCollection : ICollectionFixture<StoreDb> { }
}
