// Stand-in for SQL Server: the contract between the TDS front end (TdsServer*.cs) and the engine
// that runs translated T-SQL on PostgreSQL (Engine*.cs).
using System;
using System.Collections.Generic;
using System.Data;

namespace SqlServerStandin
{
    /// <summary>One parameter of an RPC sp_executesql call. Value is DBNull.Value or a CLR value:
    /// string, int, short, byte, long, bool, double, decimal, DateTime, byte[], Guid.</summary>
    public sealed class SqlParam
    {
        public string Name;      // with the leading @
        public SqlDbType Type;
        public object Value;
    }

    /// <summary>A column of a result set. ClrType is one of string, int, short, byte, long, bool,
    /// double, decimal, DateTime, byte[], Guid; the TDS side chooses the wire type from it.</summary>
    public sealed class ResultColumn
    {
        public string Name;
        public Type ClrType;
    }

    /// <summary>What one statement gave: a result set (Columns not null) or only a row count.
    /// RowCount is -1 when the statement counts no rows (DDL, SET, BEGIN ...).</summary>
    public sealed class StatementResult
    {
        public List<ResultColumn> Columns;
        public List<object[]> Rows;
        public int RowCount = -1;
    }

    /// <summary>An error SQL Server would raise; the TDS side sends it as an ERROR token.</summary>
    public sealed class SqlStandinException : Exception
    {
        public int Number { get; }
        public SqlStandinException(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>One client connection's session on one catalog (Initial Catalog = one PostgreSQL database).</summary>
    public interface ICatalogSession : IDisposable
    {
        /// <summary>Runs a batch (one or more T-SQL statements) and returns each statement's result in order.
        /// Throws SqlStandinException (or any exception) on failure.</summary>
        List<StatementResult> Execute(string sql, IList<SqlParam> parameters);
        void BeginTransaction();
        void Commit();
        void Rollback();
        bool InTransaction { get; }
    }
}
