/*
 * Holds the connection setup, the shared query, scalar and command helpers, the parameter binders
 * and column readers that every part of this class uses, plus the single-card reads. Each public
 * read opens its own connection through Open and closes it on return. The static overloads take a
 * connection and transaction, so a write can chain several statements in one unit. InTransaction
 * is where a write either joins an ambient System.Transactions scope or gets a local
 * SqlTransaction, which commits only if the work returns without throwing. Readers turn database
 * nulls into empty strings, zeros, false or null nullables, so callers can trim and compare
 * without checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MelvinixDataLib;

namespace BralaTia.Data
{
    /// <summary>
    /// Reads and writes the jobcard and everything hanging off it, against FA_DB.
    ///
    /// Rules live in JobCardRules; the SQL lives here and in the sibling partials.
    /// </summary>
    public partial class JobCardStore
    {
        /// <summary>
        /// Null means the shared connection string is read on every Open rather than captured here.
        /// </summary>
        private readonly string _connectionString;

        public JobCardStore() : this(null) { }

        public JobCardStore(string connectionString)
        {
            // null falls through to DbConfig at the point a connection is opened
            _connectionString = connectionString;
        }

        private SqlConnection Open()
        {
            // Each call returns a new, already open connection; the caller owns it and must
            // dispose it.
            var cn = new SqlConnection(_connectionString ?? DbConfig.MainConnectionString);
            cn.Open();
            return cn;
        }

        // --- gunsmith dispatch log --------------------------------------------

        private const string DispatchColumns =
            "D.ID, D.JobNumber, D.GunsmithID, D.FirearmID, D.NotesOut, D.DateOut, D.Dispatched, D.DispatchedBy, " +
            "D.DispatchSignature, D.NotesIn, D.DateIn, D.Received, D.ReceivedBy, D.ReceiveSignature, D.InvoiceCaptured, " +
            "D.GunSmithJobNumber, D.JobCardCreated, D.Status, CAST(G.GunsmithTradingName AS nvarchar(400)) AS GunsmithName, " +
            "CAST(J.CustomerName AS nvarchar(400)) AS CustomerName";

        /// <summary>
        /// The left joins keep a dispatch row even when its gunsmith or job card row is gone; the
        /// name columns then read as empty strings through Str.
        /// </summary>
        private const string DispatchFrom =
            " FROM dbo.JobCardGunsmithOutIn D " +
            "LEFT JOIN dbo.FAManGunsmithInfo G ON G.ID = D.GunsmithID " +
            "LEFT JOIN dbo.JobCard J ON J.JobNumber = D.JobNumber";

        // --- jobcard ----------------------------------------------------------

        /// <summary>The jobcard header, or null if it isn't there.</summary>
        public JobCardRecord GetJobCard(string jobNumber)
        {
            // TOP 1 plus FirstOrDefault give the first matching row, or null when the job number
            // is unknown.
            return Query(
                "SELECT TOP 1 " + JobCardColumns + " FROM dbo.JobCard WHERE JobNumber = @j",
                c => P(c, "@j", jobNumber, 50),
                ReadJobCard)
                .FirstOrDefault();
        }

        /// <summary>
        /// The sub-object for the card's type, or null if none has been written for it yet.
        /// Cast to the right class at the call site; nothing in here needs to know which one.
        /// </summary>
        public object GetDetail(string type, string jobNumber)
        {
            // The connection lives only for this one read.
            using (var cn = Open())
            {
                // Passing a null transaction runs the read as a plain command on this connection.
                return GetDetail(cn, null, type, jobNumber);
            }
        }

        /// <summary>
        /// Takes a connection and transaction so the read can run inside a caller's unit of work.
        /// </summary>
        private object GetDetail(SqlConnection cn, SqlTransaction tx, string type, string jobNumber)
        {
            // One binder shared by every branch; each detail table is keyed by JobNumber.
            Action<SqlCommand> bind = c => P(c, "@j", jobNumber, 50);

            // An unknown type falls to default and returns null, which callers cannot tell apart
            // from a card whose detail row is missing.
            switch (JobCardTypes.Normalize(type))
            {
                case "Firearm Repair":
                    // ORDER BY ID with TOP 1 picks the oldest row if a card has several.
                    return Query(cn, tx, "SELECT TOP 1 * FROM dbo.JobCardFirearms WHERE JobNumber = @j ORDER BY ID", bind, ReadFirearm).FirstOrDefault();

                case "General Repair":
                    return Query(cn, tx, "SELECT TOP 1 * FROM dbo.JobCardGeneralRepair WHERE JobNumber = @j ORDER BY ID", bind,
                        r => new GeneralRepairDetail { ID = Int(r, "ID"), JobNumber = Str(r, "JobNumber"), ItemDescription = Str(r, "ItemDescription") }).FirstOrDefault();

                case "Cycle Repair":
                    return Query(cn, tx, "SELECT TOP 1 * FROM dbo.JobCardCycles WHERE JobNumber = @j ORDER BY ID", bind, ReadCycle).FirstOrDefault();

                case "GS Firearm Build":
                    // This table's key column is the lower-case id, matching ReadBuild.
                    return Query(cn, tx, "SELECT TOP 1 * FROM dbo.JobCardFABuild WHERE JobNumber = @j ORDER BY id", bind, ReadBuild).FirstOrDefault();

                default:
                    return null;
            }
        }

        // --- labour / parts / history ----------------------------------------

        public List<JobTaskRow> GetTasks(string jobNumber)
        {
            // The Technician column comes from the latest WIP history row for that task, completed
            // or not, so a finished task still shows who last worked it; with no such row it reads
            // as an empty string.
            return Query(
                "SELECT L.ID, L.PartNumber, L.Description, L.Required, L.Used, L.UnitPrice, L.Total, L.Assigned, L.Completed, " +
                "(SELECT TOP 1 H.Technician FROM dbo.StatusHistory H WHERE H.JobNumber = L.JobNumber AND H.TaskID = L.ID AND H.Status = 'WIP' ORDER BY H.ID DESC) AS Technician " +
                "FROM dbo.JobCLabour L WHERE L.JobNumber = @j ORDER BY L.ID",
                c => P(c, "@j", jobNumber, 20),
                r => new JobTaskRow
                {
                    ID = Int(r, "ID"), PartNumber = Str(r, "PartNumber"), Description = Str(r, "Description"),
                    Required = NInt(r, "Required"), Used = NInt(r, "Used"), UnitPrice = NDbl(r, "UnitPrice"), Total = NDbl(r, "Total"),
                    Assigned = Bool(r, "Assigned"), Completed = Bool(r, "Completed"), Technician = Str(r, "Technician")
                });
        }

        public List<JobPartRow> GetParts(string jobNumber)
        {
            // Required and Used stay nullable so a blank quantity is kept apart from zero.
            return Query(
                "SELECT ID, PartNumber, Description, Required, Used, UnitPrice, Total, IsSerialised FROM dbo.JobCParts WHERE JobNumber = @j ORDER BY ID",
                c => P(c, "@j", jobNumber, 20),
                r => new JobPartRow
                {
                    ID = Int(r, "ID"), PartNumber = Str(r, "PartNumber"), Description = Str(r, "Description"),
                    Required = NInt(r, "Required"), Used = NInt(r, "Used"), UnitPrice = NDbl(r, "UnitPrice"), Total = NDbl(r, "Total"),
                    IsSerialised = Bool(r, "IsSerialised")
                });
        }

        public List<StatusHistoryRow> GetStatusHistory(string jobNumber)
        {
            // Newest first, by ID rather than by date.
            return Query(
                "SELECT ID, [User], Status, [Date], Technician, Task, TaskID, Completed FROM dbo.StatusHistory WHERE JobNumber = @j ORDER BY ID DESC",
                c => P(c, "@j", jobNumber, 50),
                r => new StatusHistoryRow
                {
                    ID = Int(r, "ID"), User = Str(r, "User"), Status = Str(r, "Status"), Date = NDate(r, "Date"),
                    Technician = Str(r, "Technician"), Task = Str(r, "Task"), TaskID = NInt(r, "TaskID"), Completed = Bool(r, "Completed")
                });
        }

        public List<QuoteLinkRow> GetQuotes(string jobNumber)
        {
            // The column is trimmed in SQL and the parameter in code, so padded job numbers still
            // match.
            return Query(
                "SELECT QuoteNumber, Accepted, PartsUpdated, LabourUpdated, NotesUpdated FROM dbo.JobCardQuotes WHERE LTRIM(RTRIM(JobNumber)) = @j ORDER BY ID",
                c => P(c, "@j", (jobNumber ?? "").Trim(), 50),
                r => new QuoteLinkRow
                {
                    QuoteNumber = Str(r, "QuoteNumber").Trim(), Accepted = Bool(r, "Accepted"),
                    PartsUpdated = Bool(r, "PartsUpdated"), LabourUpdated = Bool(r, "LabourUpdated"), NotesUpdated = Bool(r, "NotesUpdated")
                });
        }

        public List<OrderLinkRow> GetOrders(string jobNumber)
        {
            // The job number is bound at 20 characters, the same width used for the parts and
            // labour tables.
            return Query(
                "SELECT OrderNumber, SupplierNumber, Received FROM dbo.JobCardOrders WHERE JobNumber = @j ORDER BY OrderNumber",
                c => P(c, "@j", jobNumber, 20),
                r => new OrderLinkRow { OrderNumber = Str(r, "OrderNumber").Trim(), SupplierNumber = Str(r, "SupplierNumber").Trim(), Received = Bool(r, "Received") });
        }

        public string GetServiceDocketNumber(string jobNumber)
        {
            // No docket makes ExecuteScalar return null, and the ?? turns that into an empty
            // string, the same result Convert.ToString gives for DBNull.
            return Convert.ToString(Scalar(
                "SELECT TOP 1 ServiceDocketNumber FROM dbo.ServiceDocket WHERE JobNumber = @j",
                c => P(c, "@j", jobNumber, 30)) ?? "").Trim();
        }

        // --- guards -----------------------------------------------------------

        /// <summary>Is there an open gunsmith dispatch on this card? One at a time, please.</summary>
        public bool HasOpenGunsmithDispatch(string jobNumber)
        {
            // A NULL Received counts as not yet back here, so a row with no receipt flag still
            // blocks a new dispatch.
            return Convert.ToInt32(Scalar(
                "SELECT COUNT(*) FROM dbo.JobCardGunsmithOutIn WHERE JobNumber = @j AND ISNULL(Received, 0) = 0",
                c => P(c, "@j", jobNumber, 50))) > 0;
        }

        public bool IsInvoiceClosed(string jobNumber)
        {
            // Sorting TransactionClosed descending puts a closed invoice first, so with one open
            // and one closed invoice on the card the answer is true.
            var value = Scalar(
                "SELECT TOP 1 TransactionClosed FROM dbo.InvoiceHeader WHERE JobNumber = @j ORDER BY TransactionClosed DESC",
                c => P(c, "@j", jobNumber, 50));
            // No invoice row or a NULL flag both give false.
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        public string GetTechnicianOnTask(string jobNumber, int taskId)
        {
            // Latest open WIP row for the task; null when nobody is on it.
            var value = Scalar(
                "SELECT TOP 1 Technician FROM dbo.StatusHistory WHERE JobNumber = @j AND TaskID = @t AND Status = 'WIP' AND Completed = 0 ORDER BY ID DESC",
                c => { P(c, "@j", jobNumber, 50); c.Parameters.Add("@t", System.Data.SqlDbType.Int).Value = taskId; });
            return value == null || value == DBNull.Value ? null : Convert.ToString(value).Trim();
        }

        /// <summary>
        /// Has this person got an open WIP block on this card already? Per technician, not per
        /// job -- several people can be on the same card at once.
        /// </summary>
        public bool TechnicianHasOpenTask(string jobNumber, string technician)
        {
            // A blank name short-circuits to false without a query.
            if (string.IsNullOrWhiteSpace(technician)) return false;
            // Only the parameter is trimmed; the stored Technician must equal it as written, under
            // the column's collation.
            return Convert.ToInt32(Scalar(
                "SELECT COUNT(*) FROM dbo.StatusHistory WHERE JobNumber = @j AND Technician = @tech AND Status = 'WIP' AND Completed = 0",
                c =>
                {
                    P(c, "@j", jobNumber, 50);
                    P(c, "@tech", technician.Trim(), 30);
                })) > 0;
        }

        // --- lookups ---------------------------------------------------------

        public List<string> GetActiveTypes()
        {
            // make sure the GS Firearm Build row exists, switched off if it has to be added
            Exec("IF NOT EXISTS (SELECT 1 FROM dbo.JobCardTypes WHERE LTRIM(RTRIM(JobCardType)) = @t) " +
                 "INSERT INTO dbo.JobCardTypes (JobCardType, IsActive) VALUES (@t, 0)",
                c => P(c, "@t", "GS Firearm Build", 50));

            // The insert above runs on every call and adds the row inactive, so it stays out of
            // this list until someone switches it on.
            return Query("SELECT LTRIM(RTRIM(JobCardType)) AS T FROM dbo.JobCardTypes WHERE IsActive = 1 ORDER BY JobCardType",
                null, r => Str(r, "T"));
        }

        public List<string> GetLocations()
        {
            // DISTINCT after trimming merges names that differ only by padding; blank and null
            // locations are left out.
            return Query("SELECT DISTINCT LTRIM(RTRIM(Location)) AS L FROM dbo.JobCardLocations WHERE ISNULL(LTRIM(Location), '') <> '' ORDER BY L",
                null, r => Str(r, "L"));
        }

        public List<string> GetStatusCodes()
        {
            // Only active JobCardStatus codes, trimmed, deduplicated and non-blank.
            return Query(
                "SELECT DISTINCT LTRIM(RTRIM(Code)) AS C FROM dbo.Codes WHERE CodeType = 'JobCardStatus' AND Active = 1 AND ISNULL(LTRIM(Code), '') <> '' ORDER BY C",
                null, r => Str(r, "C"));
        }

        public List<string> GetTechnicians()
        {
            // Active users flagged as technicians; names are trimmed so they compare with the
            // Technician fields elsewhere.
            return Query(
                "SELECT Username FROM dbo.vUserRights WHERE Active = 1 AND Technician = 1 ORDER BY Username",
                null, r => Str(r, "Username").Trim());
        }

        public List<GunsmithChoice> GetGunsmiths()
        {
            return Query("SELECT ID, GunsmithTradingName FROM dbo.FAManGunsmithInfo ORDER BY GunsmithTradingName",
                null, r => new GunsmithChoice { ID = Int(r, "ID"), Name = Str(r, "GunsmithTradingName").Trim() });
        }

        /// <summary>
        /// The tasks on a jobcard nobody is working on, for pointing a technician at one. A card
        /// with no tasks at all gets a general task first.
        /// </summary>
        public List<TaskChoice> GetAssignableTasks(string jobNumber)
        {
            // Runs outside a transaction and before the select, so a card with no labour rows gets
            // one GENTask line with quantity 1 and zero price, which then appears below.
            Exec("IF NOT EXISTS (SELECT 1 FROM dbo.JobCLabour WHERE JobNumber = @j) " +
                 "INSERT INTO dbo.JobCLabour (JobNumber, PartNumber, Description, Required, Used, UnitPrice, Total, Assigned, Completed) " +
                 "VALUES (@j, @p, @d, 1, 0, 0, 0, 0, 0)",
                c =>
                {
                    P(c, "@j", jobNumber, 20);
                    P(c, "@p", GeneralTask.PartNumber, 50);
                    P(c, "@d", GeneralTask.Description, 255);
                });
            // A labour row is offered only if no uncompleted WIP history row points at it, so a
            // task someone is timing is hidden.
            return Query(
                "SELECT L.ID, L.Description FROM dbo.JobCLabour L WHERE L.JobNumber = @j " +
                "AND NOT EXISTS (SELECT 1 FROM dbo.StatusHistory H WHERE H.JobNumber = L.JobNumber AND H.TaskID = L.ID AND H.Status = 'WIP' AND H.Completed = 0) " +
                "ORDER BY L.ID",
                c => P(c, "@j", jobNumber, 20),
                r => new TaskChoice { ID = Int(r, "ID"), Description = Str(r, "Description") });
        }

        // --- plumbing shared by the parts ------------------------------------

        internal List<T> Query<T>(string sql, Action<SqlCommand> bind, Func<SqlDataReader, T> map)
        {
            // The connection is disposed after the list is fully read, so callers never hold an
            // open reader.
            using (var cn = Open())
            {
                return Query(cn, null, sql, bind, map);
            }
        }

        /// <summary>
        /// Runs on the caller's connection and transaction; tx must be the one active on cn when a
        /// local transaction exists.
        /// </summary>
        internal static List<T> Query<T>(SqlConnection cn, SqlTransaction tx, string sql, Action<SqlCommand> bind, Func<SqlDataReader, T> map)
        {
            var list = new List<T>();
            // The transaction is passed to the command explicitly, because SqlClient rejects a
            // command on a connection with a pending local transaction unless the command carries
            // it.
            using (var cmd = new SqlCommand(sql, cn, tx))
            {
                // bind may be null for statements with no parameters.
                if (bind != null) bind(cmd);
                // map is called once per row while the reader is open, and may read only columns
                // that the select returns.
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) list.Add(map(reader));
                }
            }
            return list;
        }

        internal object Scalar(string sql, Action<SqlCommand> bind)
        {
            // Opens its own connection; use the static overload to read inside a transaction.
            using (var cn = Open())
            {
                return Scalar(cn, null, sql, bind);
            }
        }

        /// <summary>
        /// Returns the first column of the first row: null when no row came back, DBNull when that
        /// value is NULL, so callers check both.
        /// </summary>
        internal static object Scalar(SqlConnection cn, SqlTransaction tx, string sql, Action<SqlCommand> bind)
        {
            using (var cmd = new SqlCommand(sql, cn, tx))
            {
                if (bind != null) bind(cmd);
                return cmd.ExecuteScalar();
            }
        }

        internal int Exec(string sql, Action<SqlCommand> bind)
        {
            // Outside a transaction, each call commits on its own as soon as the statement
            // finishes.
            using (var cn = Open())
            {
                return Exec(cn, null, sql, bind);
            }
        }

        /// <summary>
        /// Returns the affected-row count, which SaveDocket and SaveGunsmith use to detect a row
        /// that has vanished.
        /// </summary>
        internal static int Exec(SqlConnection cn, SqlTransaction tx, string sql, Action<SqlCommand> bind)
        {
            using (var cmd = new SqlCommand(sql, cn, tx))
            {
                if (bind != null) bind(cmd);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Run a write under its own connection and transaction -- unless the caller already has a
        /// System.Transactions ambient one, in which case the connection runs inside that and no
        /// local transaction is started.
        /// </summary>
        internal T InTransaction<T>(Func<SqlConnection, SqlTransaction, T> work)
        {
            using (var cn = Open())
            {
                // Inside an ambient scope, the connection opened above enlists in it by default.
                // No local transaction is started, and commit or rollback is left to the scope's
                // owner.
                if (System.Transactions.Transaction.Current != null)
                {
                    return work(cn, null);
                }

                using (var tx = cn.BeginTransaction())
                {
                    // If work throws, Commit is skipped and disposing tx rolls everything back.
                    var result = work(cn, tx);
                    tx.Commit();
                    return result;
                }
            }
        }

        // --- small binders ----------------------------------------------------

        internal static void P(SqlCommand c, string name, string value, int size)
        {
            // A null string is sent as empty text, never as NULL; the declared size sets the
            // parameter's length.
            c.Parameters.Add(name, SqlDbType.NVarChar, size).Value = value ?? "";
        }

        internal static void PMax(SqlCommand c, string name, string value)
        {
            // Size -1 declares nvarchar(max) for long text columns.
            c.Parameters.Add(name, SqlDbType.NVarChar, -1).Value = value ?? "";
        }

        internal static void PDate(SqlCommand c, string name, DateTime? value)
        {
            // A missing date is sent as NULL, unlike the string binders.
            c.Parameters.Add(name, SqlDbType.DateTime).Value = value.HasValue ? (object)value.Value : DBNull.Value;
        }

        internal static void PBool(SqlCommand c, string name, bool value)
        {
            c.Parameters.Add(name, SqlDbType.Bit).Value = value;
        }

        internal static void PBytes(SqlCommand c, string name, byte[] value)
        {
            // Null bytes become NULL, which clears a stored image.
            c.Parameters.Add(name, SqlDbType.Image).Value = value ?? (object)DBNull.Value;
        }

        internal static string Str(IDataRecord r, string col)
        {
            var v = r[col];
            // Database NULL becomes an empty string, so callers can Trim the result without a null
            // check.
            return v == DBNull.Value ? "" : Convert.ToString(v);
        }

        internal static int Int(IDataRecord r, string col)
        {
            var v = r[col];
            // NULL reads as 0; use NInt where 0 and missing must differ.
            return v == DBNull.Value ? 0 : Convert.ToInt32(v);
        }

        internal static int? NInt(IDataRecord r, string col)
        {
            var v = r[col];
            // Keeps NULL apart from 0 for quantities and ids that may be blank.
            return v == DBNull.Value ? (int?)null : Convert.ToInt32(v);
        }

        internal static short? NShort(IDataRecord r, string col)
        {
            var v = r[col];
            // Used for values such as Priority, which the writes bind as SmallInt.
            return v == DBNull.Value ? (short?)null : Convert.ToInt16(v);
        }

        internal static double Dbl(IDataRecord r, string col)
        {
            var v = r[col];
            return v == DBNull.Value ? 0 : Convert.ToDouble(v);
        }

        internal static double? NDbl(IDataRecord r, string col)
        {
            var v = r[col];
            // Prices and totals read as null rather than 0 when blank.
            return v == DBNull.Value ? (double?)null : Convert.ToDouble(v);
        }

        internal static bool Bool(IDataRecord r, string col)
        {
            var v = r[col];
            return v != DBNull.Value && Convert.ToBoolean(v);
        }

        internal static DateTime? NDate(IDataRecord r, string col)
        {
            var v = r[col];
            // A NULL date stays null, so a card with no completion date keeps CompleteDate empty.
            return v == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(v);
        }

        internal static byte[] Bytes(IDataRecord r, string col)
        {
            var v = r[col];
            // NULL gives null; any other value is cast directly to a byte array.
            return v == DBNull.Value ? null : (byte[])v;
        }

        // --- readers ---------------------------------------------------------

        private static JobCardRecord ReadJobCard(SqlDataReader r)
        {
            // Text columns that act as keys or codes are trimmed, free text such as Fault and
            // Notes keeps its spacing, and Status is normalised so comparisons with status names
            // line up.
            return new JobCardRecord
            {
                ID = Int(r, "ID"),
                JobNumber = Str(r, "JobNumber").Trim(),
                DateTime = NDate(r, "DateTime"),
                JobCardType = Str(r, "JobCardType").Trim(),
                Fault = Str(r, "Fault"),
                Remarks = Str(r, "Remarks"),
                OrderNumber = Str(r, "OrderNumber"),
                BillType = Str(r, "BillType").Trim(),
                JobCardStatus = Str(r, "JobCardStatus").Trim(),
                Technician = Str(r, "Technician").Trim(),
                Status = JobStatus.Normalize(Str(r, "Status")),
                Priority = NShort(r, "Priority"),
                Location = Str(r, "Location").Trim(),
                CompleteDate = NDate(r, "CompleteDate"),
                CustomerNumber = Str(r, "CustomerNumber").Trim(),
                Fault_Code = Str(r, "Fault Code"),
                Technician_Notes = Str(r, "Technician Notes"),
                Customer_Notes = Str(r, "Customer Notes"),
                Notes = Str(r, "Notes"),
                Alert = Bool(r, "Alert"),
                LabourDescription = Str(r, "LabourDescription"),
                CustomerName = Str(r, "CustomerName"),
                Address1 = Str(r, "Address1"),
                Address2 = Str(r, "Address2"),
                Address3 = Str(r, "Address3"),
                Address4 = Str(r, "Address4"),
                AddressCode = Str(r, "AddressCode"),
                TelHomeCode = Str(r, "TelHomeCode"),
                TelHomeNumber = Str(r, "TelHomeNumber"),
                TelWorkCode = Str(r, "TelWorkCode"),
                TelWorkNumber = Str(r, "TelWorkNumber"),
                TelFaxCode = Str(r, "TelFaxCode"),
                TelFaxNumber = Str(r, "TelFaxNumber"),
                TelCellNumber = Str(r, "TelCellNumber"),
                InvoiceNumber = Str(r, "InvoiceNumber").Trim(),
                QuoteNumber = Str(r, "QuoteNumber").Trim(),
                Warehouse = Str(r, "Warehouse"),
                IsFromInvoice = Bool(r, "IsFromInvoice"),
                Signature = Bytes(r, "Signature"),
                CustReqDate = NDate(r, "CustReqDate"),
                ExpComDate = NDate(r, "ExpComDate"),
                CreateUser = Str(r, "CreateUser").Trim(),
                CollectDate = NDate(r, "CollectDate"),
                CollectSignature = Bytes(r, "CollectSignature"),
                Other = Str(r, "Other")
            };
        }

        private static FirearmRepairDetail ReadFirearm(SqlDataReader r)
        {
            // MagQty stays nullable; CalibreCode reads NULL as 0.
            return new FirearmRepairDetail
            {
                ID = Int(r, "ID"), JobNumber = Str(r, "JobNumber"), Location = Str(r, "Location"), SerialNumber = Str(r, "SerialNumber"),
                ProductType = Str(r, "ProductType"), Make = Str(r, "Make"), Model = Str(r, "Model"), Calibre = Str(r, "Calibre"),
                CalibreCode = Int(r, "CalibreCode"), Magazines = Bool(r, "Magazines"), MagQty = NShort(r, "MagQty"),
                Swivel = Bool(r, "Swivel"), Sling = Bool(r, "Sling"), Scope = Bool(r, "Scope"), ScopeType = Str(r, "ScopeType"),
                ScopeSerialNumber = Str(r, "ScopeSerialNumber"), Riflebag = Bool(r, "Riflebag"), Silencer = Bool(r, "Silencer"),
                Other = Str(r, "Other"), OwnerLicenseNumber = Str(r, "OwnerLicenseNumber"),
                LicenseIssueDate = NDate(r, "LicenseIssueDate"), LicenseExpiryDate = NDate(r, "LicenseExpiryDate")
            };
        }

        private static CycleRepairDetail ReadCycle(SqlDataReader r)
        {
            // EstimatedCost reads NULL as 0 and each checklist flag reads NULL as false.
            return new CycleRepairDetail
            {
                ID = Int(r, "ID"), JobNumber = Str(r, "JobNumber"), Make = Str(r, "Make"), Model = Str(r, "Model"), SerialNumber = Str(r, "SerialNumber"),
                PrelimInspection = Str(r, "PrelimInspection"), EstimatedCost = Dbl(r, "EstimatedCost"),
                CleanBicycle = Bool(r, "CleanBicycle"), CheckWheels = Bool(r, "CheckWheels"), Tyres = Bool(r, "Tyres"),
                Brakes = Bool(r, "Brakes"), Pedals = Bool(r, "Pedals"), Saddle = Bool(r, "Saddle"), Reflectors = Bool(r, "Reflectors"),
                BottomBracket = Bool(r, "BottomBracket"), Barstem = Bool(r, "Barstem"), Chain = Bool(r, "Chain"),
                Derailleurs = Bool(r, "Derailleurs"), Axles = Bool(r, "Axles"), Headset = Bool(r, "Headset"), Other = Bool(r, "Other"),
                WorkRecommended = Str(r, "WorkRecommended")
            };
        }

        private static FirearmBuildDetail ReadBuild(SqlDataReader r)
        {
            // Column names follow the table, including the lower-case id.
            return new FirearmBuildDetail
            {
                id = Int(r, "id"), JobNumber = Str(r, "JobNumber"), GunsmithID = Int(r, "GunsmithID"), GSJobNumber = Str(r, "GSJobNumber"),
                BuildReference = Str(r, "BuildReference"), CustomerNumber = Str(r, "CustomerNumber"), GSCustomerNumber = Str(r, "GSCustomerNumber"),
                AdditionalRequests = Str(r, "AdditionalRequests"), Calibre = Str(r, "Calibre"), BarrelLength = Str(r, "BarrelLength"),
                BarrelProfile = Str(r, "BarrelProfile"), TwistRate = Str(r, "TwistRate"), BarrelFluting = Bool(r, "BarrelFluting"),
                ThreadingCap = Bool(r, "ThreadingCap"), HunterType = Str(r, "HunterType"), ActionType = Str(r, "ActionType"),
                StockChassisType = Str(r, "StockChassisType"), TriggerPreference = Str(r, "TriggerPreference"), MuzzleDevice = Str(r, "MuzzleDevice"),
                OpticsRequirement = Str(r, "OpticsRequirement"), AccessoryMounts = Str(r, "AccessoryMounts"), Finish = Str(r, "Finish"),
                ComponentSerials = Str(r, "ComponentSerials"), OptionalExtras = Str(r, "OptionalExtras"), SerialNumber = Str(r, "SerialNumber")
            };
        }
    }
}
