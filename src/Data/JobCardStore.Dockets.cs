/*
 * Reads and writes service dockets, the records of items sent to a supplier for repair, and keeps
 * the linked job card's notes in step. Creation and edits both pass the docket through the
 * workshop rules first. They then run inside InTransaction, so the docket row and its card note
 * land together. BindDocket is the one place that shapes docket values into parameters, trimming
 * and cutting each to its column width, and ReadDocket is its mirror for reads. The list search
 * shares the LIKE escaping used by the job card search.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// Service dockets -- the paperwork that goes out with an item sent off for repair.
    /// </summary>
    public partial class JobCardStore
    {
        private const string DocketColumns =
            "ServiceDocketNumber, JobNumber, RequestDate, UserName, CustomerName, SupplierNumber, SupplierName, " +
            "Address1, Address2, Address3, Address4, AddressCode, SerialNumber, Model, PurchaseDate, WarrantyPeriod, " +
            "CourierDate, Courier, TrackingNo, InvoiceNumber, InvoiceAmount, ReturnedDate, ReturnedUser, Notes, " +
            "PrintedBy, ReturnedForCredit, Closed";

        public ServiceDocketRecord GetDocket(string docketNumber)
        {
            // The number is trimmed before matching; an unknown number gives null.
            return Query("SELECT TOP 1 " + DocketColumns + " FROM dbo.ServiceDocket WHERE ServiceDocketNumber = @n",
                c => P(c, "@n", (docketNumber ?? "").Trim(), 30),
                ReadDocket).FirstOrDefault();
        }

        public List<ServiceDocketRecord> ListDockets(bool includeClosed, string text)
        {
            // WHERE 1 = 1 lets each optional filter be appended as an AND clause without tracking
            // whether it is the first.
            var sql = "SELECT TOP 2000 " + DocketColumns + " FROM dbo.ServiceDocket WHERE 1 = 1";
            if (!includeClosed) sql += " AND Closed = 0";
            if (!string.IsNullOrWhiteSpace(text))
                sql += " AND (ServiceDocketNumber LIKE @t OR JobNumber LIKE @t OR CustomerName LIKE @t " +
                       "OR CAST(SupplierName AS nvarchar(400)) LIKE @t OR SupplierNumber LIKE @t " +
                       "OR SerialNumber LIKE @t OR Model LIKE @t OR TrackingNo LIKE @t)";
            // Newest request first; the docket number breaks ties on the same request date.
            sql += " ORDER BY RequestDate DESC, ServiceDocketNumber DESC";

            return Query(sql, c =>
            {
                // The text is trimmed, its LIKE wildcards escaped, and it is wrapped in % so it
                // matches anywhere in any listed column. Blank text adds no @t parameter, matching
                // the SQL built above.
                if (!string.IsNullOrWhiteSpace(text)) P(c, "@t", "%" + EscapeLike(text.Trim()) + "%", 450);
            }, ReadDocket);
        }

        public void CreateDocket(ServiceDocketRecord d)
        {
            // Validation happens before any connection is opened, so a rejected docket costs no
            // database work.
            var problem = WorkshopRules.ValidateDocket(d);
            if (problem != null) throw new InvalidOperationException(problem);

            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // checked here as well, under a lock, so two stations can't raise the same number
                if (Convert.ToInt32(Scalar(cn, tx,
                    "SELECT COUNT(*) FROM dbo.ServiceDocket WITH (UPDLOCK, HOLDLOCK) WHERE ServiceDocketNumber = @n",
                    c => P(c, "@n", d.ServiceDocketNumber, 30))) > 0)
                {
                    throw new InvalidOperationException("Service docket " + d.ServiceDocketNumber + " already exists.");
                }

                // Every column goes through BindDocket, so the stored values are trimmed and cut
                // exactly as on later saves.
                Exec(cn, tx,
                    "INSERT INTO dbo.ServiceDocket (ServiceDocketNumber, JobNumber, RequestDate, UserName, CustomerName, " +
                    "SupplierNumber, SupplierName, Address1, Address2, Address3, Address4, AddressCode, SerialNumber, Model, " +
                    "PurchaseDate, WarrantyPeriod, CourierDate, Courier, TrackingNo, InvoiceNumber, InvoiceAmount, ReturnedDate, " +
                    "ReturnedUser, Notes, PrintedBy, ReturnedForCredit, Closed) VALUES " +
                    "(@ServiceDocketNumber, @JobNumber, @RequestDate, @UserName, @CustomerName, " +
                    "@SupplierNumber, @SupplierName, @Address1, @Address2, @Address3, @Address4, @AddressCode, @SerialNumber, @Model, " +
                    "@PurchaseDate, @WarrantyPeriod, @CourierDate, @Courier, @TrackingNo, @InvoiceNumber, @InvoiceAmount, @ReturnedDate, " +
                    "@ReturnedUser, @Notes, @PrintedBy, @ReturnedForCredit, @Closed)",
                    c => BindDocket(c, d));

                // The card note is not copied to the customer's notes (false).
                AddNote(cn, tx, d.JobNumber, d.UserName,
                    "Service docket " + d.ServiceDocketNumber + " raised for " + (d.SupplierName ?? "").Trim(), false);
                return true;
            });
        }

        public void SaveDocket(ServiceDocketRecord d, string user)
        {
            var problem = WorkshopRules.ValidateDocket(d);
            if (problem != null) throw new InvalidOperationException(problem);

            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // UPDLOCK holds the row until commit, so a concurrent save waits and then reads
                // the closed flag this save leaves. A missing docket gives null, read as false,
                // and the update below then finds no row.
                var wasClosed = Convert.ToBoolean(Scalar(cn, tx,
                    "SELECT Closed FROM dbo.ServiceDocket WITH (UPDLOCK) WHERE ServiceDocketNumber = @n",
                    c => P(c, "@n", d.ServiceDocketNumber, 30)) ?? false);

                // The SET list starts at SupplierNumber, so JobNumber, RequestDate, UserName and
                // CustomerName keep the values set at creation, and PrintedBy changes only through
                // MarkDocketPrinted.
                if (Exec(cn, tx,
                    "UPDATE dbo.ServiceDocket SET SupplierNumber = @SupplierNumber, SupplierName = @SupplierName, " +
                    "Address1 = @Address1, Address2 = @Address2, Address3 = @Address3, Address4 = @Address4, AddressCode = @AddressCode, " +
                    "SerialNumber = @SerialNumber, Model = @Model, PurchaseDate = @PurchaseDate, WarrantyPeriod = @WarrantyPeriod, " +
                    "CourierDate = @CourierDate, Courier = @Courier, TrackingNo = @TrackingNo, InvoiceNumber = @InvoiceNumber, " +
                    "InvoiceAmount = @InvoiceAmount, ReturnedDate = @ReturnedDate, ReturnedUser = @ReturnedUser, Notes = @Notes, " +
                    "ReturnedForCredit = @ReturnedForCredit, Closed = @Closed WHERE ServiceDocketNumber = @ServiceDocketNumber",
                    c => BindDocket(c, d)) == 0)
                {
                    // Zero rows updated means the docket was deleted since it was loaded; throwing
                    // rolls back the transaction.
                    throw new InvalidOperationException("Service docket " + d.ServiceDocketNumber + " no longer exists.");
                }

                // The note is written only on the open-to-closed step; saving an already closed
                // docket, or reopening one, adds nothing.
                if (d.Closed && !wasClosed)
                {
                    AddNote(cn, tx, d.JobNumber, user,
                        "Service docket " + d.ServiceDocketNumber + " item back from " + (d.SupplierName ?? "").Trim(), false);
                }
                return true;
            });
        }

        public void MarkDocketPrinted(string docketNumber, string user)
        {
            Exec("UPDATE dbo.ServiceDocket SET PrintedBy = @u WHERE ServiceDocketNumber = @n", c =>
            {
                // The user name is normalised by the job card rules and cut to the column's 30
                // characters.
                P(c, "@u", Cut(JobCardRules.NormalizeUser(user), 30), 30);
                P(c, "@n", docketNumber, 30);
            });
        }

        /// <summary>The supplier's name and address, for copying onto a new service docket.</summary>
        public SupplierInfo GetSupplierById(int id)
        {
            // Looked up by numeric ID, not by SupplierNumber; the number and name are trimmed, and
            // the address lines are kept as stored.
            return Query("SELECT TOP 1 SupplierNumber, SupplierName, Address1, Address2, Address3, Address4, AddressCode FROM dbo.Supplier WHERE ID = @id",
                c => c.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = id,
                r => new SupplierInfo
                {
                    SupplierNumber = Str(r, "SupplierNumber").Trim(), SupplierName = Str(r, "SupplierName").Trim(),
                    Address1 = Str(r, "Address1"), Address2 = Str(r, "Address2"), Address3 = Str(r, "Address3"),
                    Address4 = Str(r, "Address4"), AddressCode = Str(r, "AddressCode")
                }).FirstOrDefault();
        }

        private static void BindDocket(SqlCommand c, ServiceDocketRecord d)
        {
            // Each value is trimmed and cut to its column width before binding, so overlong input
            // is shortened instead of rejected: a 40-character tracking number is stored as its
            // first 30.
            P(c, "@ServiceDocketNumber", Cut(d.ServiceDocketNumber, 30), 30);
            P(c, "@JobNumber", Cut(d.JobNumber, 30), 30);
            PDate(c, "@RequestDate", d.RequestDate);
            P(c, "@UserName", Cut(d.UserName, 30), 30);
            P(c, "@CustomerName", Cut(d.CustomerName, 50), 50);
            P(c, "@SupplierNumber", Cut(d.SupplierNumber, 20), 20);
            // SupplierName and Notes are bound as nvarchar(max) and are not cut.
            PMax(c, "@SupplierName", d.SupplierName);
            P(c, "@Address1", Cut(d.Address1, 50), 50);
            P(c, "@Address2", Cut(d.Address2, 50), 50);
            P(c, "@Address3", Cut(d.Address3, 50), 50);
            P(c, "@Address4", Cut(d.Address4, 50), 50);
            P(c, "@AddressCode", Cut(d.AddressCode, 50), 50);
            P(c, "@SerialNumber", Cut(d.SerialNumber, 30), 30);
            P(c, "@Model", Cut(d.Model, 30), 30);
            // PurchaseDate and ReturnedDate are text columns here, so they go through the string
            // binder, while RequestDate and CourierDate are real dates.
            P(c, "@PurchaseDate", Cut(d.PurchaseDate, 30), 30);
            P(c, "@WarrantyPeriod", Cut(d.WarrantyPeriod, 30), 30);
            PDate(c, "@CourierDate", d.CourierDate);
            P(c, "@Courier", Cut(d.Courier, 30), 30);
            P(c, "@TrackingNo", Cut(d.TrackingNo, 30), 30);
            P(c, "@InvoiceNumber", Cut(d.InvoiceNumber, 30), 30);
            // A missing invoice amount is stored as NULL rather than 0.
            c.Parameters.Add("@InvoiceAmount", System.Data.SqlDbType.Float).Value = d.InvoiceAmount.HasValue ? (object)d.InvoiceAmount.Value : DBNull.Value;
            P(c, "@ReturnedDate", Cut(d.ReturnedDate, 30), 30);
            P(c, "@ReturnedUser", Cut(d.ReturnedUser, 50), 50);
            PMax(c, "@Notes", d.Notes);
            P(c, "@PrintedBy", Cut(d.PrintedBy, 30), 30);
            PBool(c, "@ReturnedForCredit", d.ReturnedForCredit);
            PBool(c, "@Closed", d.Closed);
        }

        private static ServiceDocketRecord ReadDocket(SqlDataReader r)
        {
            // Mirrors BindDocket: codes and names are trimmed, address lines and Notes keep their
            // spacing, and missing dates and amounts stay null.
            return new ServiceDocketRecord
            {
                ServiceDocketNumber = Str(r, "ServiceDocketNumber").Trim(),
                JobNumber = Str(r, "JobNumber").Trim(),
                RequestDate = NDate(r, "RequestDate"),
                UserName = Str(r, "UserName").Trim(),
                CustomerName = Str(r, "CustomerName").Trim(),
                SupplierNumber = Str(r, "SupplierNumber").Trim(),
                SupplierName = Str(r, "SupplierName").Trim(),
                Address1 = Str(r, "Address1"), Address2 = Str(r, "Address2"), Address3 = Str(r, "Address3"), Address4 = Str(r, "Address4"),
                AddressCode = Str(r, "AddressCode"),
                SerialNumber = Str(r, "SerialNumber").Trim(),
                Model = Str(r, "Model").Trim(),
                PurchaseDate = Str(r, "PurchaseDate").Trim(),
                WarrantyPeriod = Str(r, "WarrantyPeriod").Trim(),
                CourierDate = NDate(r, "CourierDate"),
                Courier = Str(r, "Courier").Trim(),
                TrackingNo = Str(r, "TrackingNo").Trim(),
                InvoiceNumber = Str(r, "InvoiceNumber").Trim(),
                InvoiceAmount = NDbl(r, "InvoiceAmount"),
                ReturnedDate = Str(r, "ReturnedDate").Trim(),
                ReturnedUser = Str(r, "ReturnedUser").Trim(),
                Notes = Str(r, "Notes"),
                PrintedBy = Str(r, "PrintedBy").Trim(),
                ReturnedForCredit = Bool(r, "ReturnedForCredit"),
                Closed = Bool(r, "Closed")
            };
        }
    }
}
