// Stand-in for the host program's MelvinixDataLib.NumberPool: document numbers reserved from a pool kept in dbo.NumberPool.
using System;
using System.Data.SqlClient;
using MelvinixShared;

namespace MelvinixDataLib
{
    /// <summary>
    /// A pool of document numbers per type in dbo.NumberPool (State 0 free, 1 reserved, 2 used). A number
    /// is reserved as "number,slot", then marked used once its record exists or handed back (cancelled).
    /// CheckPool tops the pool up from the prefix and last-number settings in dbo.NumberPoolSetting.
    /// </summary>
    public static class NumberPool
    {
        public enum PrefixField { PreFix1, Jobcard, None }

        public enum NumberField { LongField1, Jobcard, ServiceDocketNumber }

        public enum NumberType { Jobcard, ServiceDocket }

        private const int MinFree = 5;
        private const int TopUp = 10;

        private static string Pool(NumberType type)
        {
            return type == NumberType.ServiceDocket ? "ServiceDocket" : "Jobcard";
        }

        // The setting rows the fields name; both spellings of the job-card fields name the same rows.
        private static string Setting(PrefixField field)
        {
            return field == PrefixField.None ? null : "JobcardPrefix";
        }

        private static string Setting(NumberField field)
        {
            return field == NumberField.ServiceDocketNumber ? "ServiceDocketNumber" : "JobcardNumber";
        }

        /// <summary>Makes sure the pool has free numbers, adding the next ones after the last-number setting
        /// (with the prefix in front) when fewer than a handful are left. A connection string targets that
        /// database instead of the main one.</summary>
        public static void CheckPool(PrefixField prefixField, NumberField numberField, NumberType type, string connectionString = null)
        {
            using (var conn = HostDb.Open(connectionString))
            {
                var free = HostDb.Int(HostDb.Scalar(conn, null,
                    "SELECT COUNT(*) FROM dbo.NumberPool WHERE NumberType = @t AND State = 0", "@t", Pool(type)));
                if (free >= MinFree) return;

                using (var tx = conn.BeginTransaction())
                {
                    var prefix = Setting(prefixField) == null ? "" : (HostDb.Str(HostDb.Scalar(conn, tx,
                        "SELECT TextValue FROM dbo.NumberPoolSetting WHERE FieldName = @f", "@f", Setting(prefixField))) ?? "").Trim();
                    var last = HostDb.Scalar(conn, tx,
                        "SELECT NumberValue FROM dbo.NumberPoolSetting WHERE FieldName = @f", "@f", Setting(numberField));
                    if (last == null)
                        throw new InvalidOperationException("The number setting " + Setting(numberField) + " for the " + Pool(type) + " pool is missing.");
                    int from = Convert.ToInt32(last);

                    // Claims the range first: when another workstation moved the counter meanwhile, it tops up instead.
                    if (HostDb.Exec(conn, tx, "UPDATE dbo.NumberPoolSetting SET NumberValue = @n WHERE FieldName = @f AND NumberValue = @o",
                        "@n", from + TopUp, "@f", Setting(numberField), "@o", from) != 1)
                    {
                        tx.Rollback();
                        return;
                    }

                    for (int i = 1; i <= TopUp; i++)
                    {
                        var number = prefix + (from + i);
                        if (HostDb.Int(HostDb.Scalar(conn, tx, "SELECT COUNT(*) FROM dbo.NumberPool WHERE NumberType = @t AND ItemNumber = @n",
                            "@t", Pool(type), "@n", number)) > 0)
                            continue;
                        HostDb.Exec(conn, tx, "INSERT INTO dbo.NumberPool (NumberType, ItemNumber, State) VALUES (@t, @n, 0)",
                            "@t", Pool(type), "@n", number);
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>Reserves the lowest free number and returns "number,slot". Null means the main database;
        /// otherwise the given open connection is used.</summary>
        public static string GetNextItemNumber(NumberType type, SqlConnection conn = null)
        {
            var own = conn == null ? HostDb.Open() : null;
            try
            {
                var c = own ?? conn;
                for (int attempt = 0; attempt < 20; attempt++)
                {
                    var rows = HostDb.Query(c, null,
                        "SELECT TOP 1 Slot, ItemNumber FROM dbo.NumberPool WHERE NumberType = @t AND State = 0 ORDER BY Slot", "@t", Pool(type));
                    if (rows.Count == 0)
                        throw new InvalidOperationException("The " + Pool(type) + " number pool has no free numbers left.");
                    int slot = HostDb.Int(rows[0][0]);
                    // Only one workstation can move a free row to reserved; a lost race tries the next row.
                    if (HostDb.Exec(c, null, "UPDATE dbo.NumberPool SET State = 1, ReservedOn = GETDATE() WHERE Slot = @s AND State = 0", "@s", slot) == 1)
                        return HostDb.Str(rows[0][1]).Trim() + "," + slot;
                }
                throw new InvalidOperationException("No " + Pool(type) + " number could be reserved; please try again.");
            }
            finally
            {
                if (own != null) own.Dispose();
            }
        }

        /// <summary>Marks a reserved number used (its record now exists) on the main database.</summary>
        public static void SetAsUsedPoolNumber(string number, int slot, NumberType type)
        {
            using (var conn = HostDb.Open())
                HostDb.Exec(conn, null,
                    "UPDATE dbo.NumberPool SET State = 2, UsedOn = GETDATE() WHERE Slot = @s AND NumberType = @t AND ItemNumber = @n",
                    "@s", slot, "@t", Pool(type), "@n", (number ?? "").Trim());
        }

        /// <summary>Marks the number in the slot used, on the given open connection.</summary>
        public static void SetAsUsedPoolNumber(int slot, NumberType type, SqlConnection conn)
        {
            HostDb.Exec(conn, null, "UPDATE dbo.NumberPool SET State = 2, UsedOn = GETDATE() WHERE Slot = @s AND NumberType = @t",
                "@s", slot, "@t", Pool(type));
        }

        /// <summary>Hands a reserved (not used) number back to the pool, so it is drawn again next.</summary>
        public static void CancelPoolNumber(string number, int slot, NumberType type, string connectionString = null)
        {
            using (var conn = HostDb.Open(connectionString))
                HostDb.Exec(conn, null,
                    "UPDATE dbo.NumberPool SET State = 0, ReservedOn = NULL WHERE Slot = @s AND NumberType = @t AND ItemNumber = @n AND State = 1",
                    "@s", slot, "@t", Pool(type), "@n", (number ?? "").Trim());
        }
    }
}
