/*
 * Keeps the gunsmith records and the log of items sent to a gunsmith and brought back, and reads
 * customer contact details for the card. A dispatch moves through fixed steps. CreateDispatch
 * opens a note while none is open for the card, and SaveDispatch edits only the fields still open
 * for change. MarkBookedAtGunsmith and SetRemoteStatus record the gunsmith's side,
 * DispatchToGunsmith marks the items gone, and ReceiveFromGunsmith marks them back. Each step that
 * changes the card does so in one transaction, with status moves through ApplyStatus and notes
 * through AddNote, so the log, the card status and the notes agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// The gunsmiths, and the gunsmith dispatch log (JobCardGunsmithOutIn): items sent out to an
    /// external gunsmith and brought back.
    /// </summary>
    public partial class JobCardStore
    {
        public GunsmithInfo GetGunsmith(int id)
        {
            // SELECT * feeds ReadGunsmith, which reads every column by name; an unknown id gives
            // null.
            return Query("SELECT * FROM dbo.FAManGunsmithInfo WHERE ID = @id",
                c => { c.Parameters.Add("@id", SqlDbType.Int).Value = id; },
                ReadGunsmith).FirstOrDefault();
        }

        public List<GunsmithInfo> GetGunsmithInfos()
        {
            return Query("SELECT * FROM dbo.FAManGunsmithInfo ORDER BY GunsmithTradingName", null, ReadGunsmith);
        }

        public int SaveGunsmith(GunsmithInfo g)
        {
            // Rule failures are raised before any SQL runs.
            var problem = GunsmithRules.ValidateGunsmith(g);
            if (problem != null) throw new InvalidOperationException(problem);

            // One binder serves both the update and the insert. Text fields are trimmed, and those
            // with fixed widths are cut to them.
            Action<SqlCommand> bind = c =>
            {
                c.Parameters.Add("@ID", SqlDbType.Int).Value = g.ID;
                PMax(c, "@GunsmithTradingName", (g.GunsmithTradingName ?? "").Trim());
                P(c, "@GunsmithLicense", Cut(g.GunsmithLicense, 20), 20);
                P(c, "@ResponsiblePerson", Cut(g.ResponsiblePerson, 50), 50);
                P(c, "@RespPersonCell", Cut(g.RespPersonCell, 13), 13);
                P(c, "@RespPersonID", Cut(g.RespPersonID, 13), 13);
                P(c, "@RespPersonDesignation", Cut(g.RespPersonDesignation, 50), 50);
                PMax(c, "@GunsmithEMail", (g.GunsmithEMail ?? "").Trim());
                P(c, "@GunsmithPlace", Cut(g.GunsmithPlace, 50), 50);
                P(c, "@SupplierAccount", Cut(g.SupplierAccount, 50), 50);
                PMax(c, "@SupplierName", (g.SupplierName ?? "").Trim());
                P(c, "@CustomerAccount", Cut(g.CustomerAccount, 50), 50);
                PMax(c, "@CustomerName", (g.CustomerName ?? "").Trim());
                c.Parameters.Add("@WebGunSmithID", SqlDbType.Int).Value = g.WebGunSmithID;
                PBool(c, "@IsLinkedBranch", g.IsLinkedBranch);
                P(c, "@BranchCode", Cut(g.BranchCode, 10), 10);
                PMax(c, "@ConnectionString", (g.ConnectionString ?? "").Trim());
                PMax(c, "@ConnectionStringLocal", (g.ConnectionStringLocal ?? "").Trim());
            };

            const string setList =
                "GunsmithTradingName = @GunsmithTradingName, GunsmithLicense = @GunsmithLicense, ResponsiblePerson = @ResponsiblePerson, " +
                "RespPersonCell = @RespPersonCell, RespPersonID = @RespPersonID, RespPersonDesignation = @RespPersonDesignation, " +
                "GunsmithEMail = @GunsmithEMail, GunsmithPlace = @GunsmithPlace, SupplierAccount = @SupplierAccount, SupplierName = @SupplierName, " +
                "CustomerAccount = @CustomerAccount, CustomerName = @CustomerName, WebGunSmithID = @WebGunSmithID, " +
                "IsLinkedBranch = @IsLinkedBranch, BranchCode = @BranchCode, ConnectionString = @ConnectionString, ConnectionStringLocal = @ConnectionStringLocal";

            // A positive ID means an existing record: it is updated in place and its ID returned.
            // Zero or negative means a new record.
            if (g.ID > 0)
            {
                // No row updated means the record was deleted since it was loaded.
                if (Exec("UPDATE dbo.FAManGunsmithInfo SET " + setList + " WHERE ID = @ID", bind) == 0)
                    throw new InvalidOperationException("That gunsmith no longer exists.");
                return g.ID;
            }

            // The insert and SCOPE_IDENTITY run as one batch, so the id returned is the one this
            // insert created.
            return Convert.ToInt32(Scalar(
                "INSERT INTO dbo.FAManGunsmithInfo (GunsmithTradingName, GunsmithLicense, ResponsiblePerson, RespPersonCell, RespPersonID, " +
                "RespPersonDesignation, GunsmithEMail, GunsmithPlace, SupplierAccount, SupplierName, CustomerAccount, CustomerName, " +
                "WebGunSmithID, IsLinkedBranch, BranchCode, ConnectionString, ConnectionStringLocal) VALUES " +
                "(@GunsmithTradingName, @GunsmithLicense, @ResponsiblePerson, @RespPersonCell, @RespPersonID, @RespPersonDesignation, " +
                "@GunsmithEMail, @GunsmithPlace, @SupplierAccount, @SupplierName, @CustomerAccount, @CustomerName, " +
                "@WebGunSmithID, @IsLinkedBranch, @BranchCode, @ConnectionString, @ConnectionStringLocal); SELECT CAST(SCOPE_IDENTITY() AS int)",
                bind));
        }

        // --- customer on the card --------------------------------------------

        /// <summary>The customer's contact details, by customer number.</summary>
        public CustomerContact GetCustomerContact(string customerNumber)
        {
            // The name is JobCardRules.CustomerFullName of Title, Initial and CustomerName.
            return Query("SELECT TOP 1 * FROM dbo.Customer WHERE CustomerNumber = @c",
                c => P(c, "@c", (customerNumber ?? "").Trim(), 50),
                r => new CustomerContact
                {
                    CustomerNumber = Str(r, "CustomerNumber").Trim(),
                    Name = JobCardRules.CustomerFullName(Str(r, "Title"), Str(r, "Initial"), Str(r, "CustomerName")),
                    IdNumber = Str(r, "IdCoNo").Trim(),
                    Address1 = Str(r, "Address1"), Address2 = Str(r, "Address2"), Address3 = Str(r, "Address3"), Address4 = Str(r, "Address4"),
                    AddressCode = Str(r, "AddressCode"),
                    TelHomeCode = Str(r, "TelHomeCode"), TelHomeNumber = Str(r, "TelHomeNumber"),
                    TelWorkCode = Str(r, "TelWorkCode"), TelWorkNumber = Str(r, "TelWorkNumber"),
                    TelFaxCode = Str(r, "TelFaxCode"), TelFaxNumber = Str(r, "TelFaxNumber"), TelCellNumber = Str(r, "TelCellNumber"),
                    Email = Str(r, "EmailAddress")
                }).FirstOrDefault();
        }

        // --- dispatch log -----------------------------------------------------

        /// <summary>The dispatch log for a jobcard, newest first.</summary>
        public List<GunsmithDispatchRecord> GetDispatches(string jobNumber)
        {
            // Newest first by ID, with gunsmith and customer names pulled in by DispatchFrom's
            // joins.
            return Query(
                "SELECT " + DispatchColumns + DispatchFrom + " WHERE D.JobNumber = @j ORDER BY D.ID DESC",
                c => P(c, "@j", jobNumber, 50), ReadDispatch);
        }

        public GunsmithDispatchRecord GetDispatch(int id)
        {
            // Null when the id is unknown.
            return Query("SELECT " + DispatchColumns + DispatchFrom + " WHERE D.ID = @id",
                c => c.Parameters.Add("@id", SqlDbType.Int).Value = id, ReadDispatch).FirstOrDefault();
        }

        /// <summary>The dispatch reception list, filtered as given.</summary>
        public List<GunsmithDispatchRecord> ListDispatches(DateTime? from, DateTime? to, bool notBackOnly, string text)
        {
            // WHERE 1 = 1 lets each filter append its own AND clause.
            var sql = "SELECT TOP 2000 " + DispatchColumns + DispatchFrom + " WHERE 1 = 1";
            // Both bounds apply to the date sent out; the upper bound is exclusive.
            if (from.HasValue) sql += " AND D.DateOut >= @from";
            if (to.HasValue) sql += " AND D.DateOut < @to";
            // Received must be exactly 0; a NULL flag is not treated as open here.
            if (notBackOnly) sql += " AND D.Received = 0";
            if (!string.IsNullOrWhiteSpace(text))
                sql += " AND (D.JobNumber LIKE @t OR D.GunSmithJobNumber LIKE @t OR CAST(G.GunsmithTradingName AS nvarchar(400)) LIKE @t OR CAST(J.CustomerName AS nvarchar(400)) LIKE @t)";
            sql += " ORDER BY D.DateOut DESC, D.ID DESC";

            return Query(sql, c =>
            {
                // from is taken at midnight, and to is moved to midnight of the following day, so
                // any time on the to day itself is included.
                if (from.HasValue) PDate(c, "@from", from.Value.Date);
                if (to.HasValue) PDate(c, "@to", to.Value.Date.AddDays(1));
                if (!string.IsNullOrWhiteSpace(text)) P(c, "@t", "%" + EscapeLike(text.Trim()) + "%", 450);
            }, ReadDispatch);
        }

        /// <summary>
        /// Start a dispatch note. Enforces one-at-a-time per jobcard.
        /// </summary>
        public int CreateDispatch(GunsmithDispatchRecord d, string user)
        {
            // A missing gunsmith is refused before a connection is opened.
            if (d.GunsmithID <= 0) throw new InvalidOperationException("Please pick the gunsmith.");

            return InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // UPDLOCK and HOLDLOCK keep the range locked until commit, so two stations
                // starting a dispatch for the same card cannot both see none open; the second
                // waits, then finds the first's row.
                if (Convert.ToInt32(Scalar(cn, tx,
                    "SELECT COUNT(*) FROM dbo.JobCardGunsmithOutIn WITH (UPDLOCK, HOLDLOCK) WHERE JobNumber = @j AND Received = 0",
                    c => P(c, "@j", d.JobNumber, 50))) > 0)
                {
                    throw new InvalidOperationException("The items on jobcard " + d.JobNumber + " are already with a gunsmith.");
                }

                // New rows start not dispatched, not received and not booked, with ReceivedBy
                // empty and InvoiceCaptured off. Missing incoming notes and gunsmith job number
                // default to NA, and a missing status to NEW.
                var id = Convert.ToInt32(Scalar(cn, tx,
                    "INSERT INTO dbo.JobCardGunsmithOutIn (JobNumber, GunsmithID, FirearmID, NotesOut, DateOut, Dispatched, DispatchedBy, " +
                    "NotesIn, DateIn, Received, ReceivedBy, InvoiceCaptured, GunSmithJobNumber, JobCardCreated, Status) VALUES " +
                    "(@j, @g, @f, @no, @dout, 0, @by, @ni, @din, 0, '', 0, @gsj, 0, @s); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    c =>
                    {
                        P(c, "@j", d.JobNumber, 50);
                        c.Parameters.Add("@g", SqlDbType.Int).Value = d.GunsmithID;
                        c.Parameters.Add("@f", SqlDbType.Int).Value = d.FirearmID;
                        PMax(c, "@no", d.NotesOut ?? "");
                        PDate(c, "@dout", d.DateOut);
                        P(c, "@by", Cut(d.DispatchedBy, 20), 20);
                        PMax(c, "@ni", d.NotesIn ?? "NA");
                        PDate(c, "@din", d.DateIn);
                        // The gunsmith job number column takes 10 characters, so longer values are
                        // cut.
                        P(c, "@gsj", Cut(d.GunSmithJobNumber ?? "NA", 10), 10);
                        P(c, "@s", Cut(d.Status ?? "NEW", 50), 50);
                    }));

                // The card's status is not changed here; that happens when the items actually
                // leave.
                AddNote(cn, tx, d.JobNumber, user, "Gunsmith dispatch note started", false);
                // The new id comes from SCOPE_IDENTITY in the insert batch and is returned after
                // the note is written, inside the same transaction.
                return id;
            });
        }

        /// <summary>Save edits to a dispatch; outgoing fields only change until the items have gone.</summary>
        public void SaveDispatch(GunsmithDispatchRecord d)
        {
            // Each CASE keeps the stored value once the matching step has happened. The gunsmith
            // can change only before dispatch and before booking, and outgoing notes and date only
            // before dispatch. Incoming notes can change only until the items are received. This
            // runs outside a transaction, and an unknown ID updates nothing without error.
            Exec(
                "UPDATE dbo.JobCardGunsmithOutIn SET GunsmithID = CASE WHEN Dispatched = 0 AND JobCardCreated = 0 THEN @g ELSE GunsmithID END, " +
                "NotesOut = CASE WHEN Dispatched = 0 THEN @no ELSE NotesOut END, DateOut = CASE WHEN Dispatched = 0 THEN @dout ELSE DateOut END, " +
                "NotesIn = CASE WHEN Received = 0 THEN @ni ELSE NotesIn END WHERE ID = @id",
                c =>
                {
                    c.Parameters.Add("@id", SqlDbType.Int).Value = d.ID;
                    c.Parameters.Add("@g", SqlDbType.Int).Value = d.GunsmithID;
                    PMax(c, "@no", d.NotesOut ?? "");
                    PDate(c, "@dout", d.DateOut);
                    PMax(c, "@ni", d.NotesIn ?? "");
                });
        }

        /// <summary>Record that the gunsmith has booked these items in as their own jobcard.</summary>
        public void MarkBookedAtGunsmith(int id, string remoteJobNumber, string user)
        {
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The job number is read first because only the dispatch id is passed in, and the
                // note must go on the right card.
                var jobNumber = Convert.ToString(Scalar(cn, tx,
                    "SELECT JobNumber FROM dbo.JobCardGunsmithOutIn WHERE ID = @id",
                    c => c.Parameters.Add("@id", SqlDbType.Int).Value = id)) ?? "";

                // Booking resets the copied status to NEW alongside the remote job number.
                Exec(cn, tx,
                    "UPDATE dbo.JobCardGunsmithOutIn SET GunSmithJobNumber = @n, JobCardCreated = 1, Status = 'NEW' WHERE ID = @id",
                    c =>
                    {
                        // The remote job number is trimmed and cut to 10 characters to fit the
                        // column; the note keeps the full text as given.
                        P(c, "@n", Cut(remoteJobNumber, 10), 10);
                        c.Parameters.Add("@id", SqlDbType.Int).Value = id;
                    });

                AddNote(cn, tx, jobNumber, user, "Booked at the gunsmith as jobcard " + remoteJobNumber, false);
                return true;
            });
        }

        /// <summary>Refresh our copy of the gunsmith's status for one dispatch.</summary>
        public void SetRemoteStatus(int id, string status)
        {
            Exec("UPDATE dbo.JobCardGunsmithOutIn SET Status = @s WHERE ID = @id", c =>
            {
                // The status is normalised and cut to the 50-character column.
                P(c, "@s", Cut(JobStatus.Normalize(status), 50), 50);
                c.Parameters.Add("@id", SqlDbType.Int).Value = id;
            });
        }

        /// <summary>
        /// Record that the items have actually left for the gunsmith, and move the jobcard to TO GUNSMITH.
        /// </summary>
        public void DispatchToGunsmith(int id, string user, byte[] signature)
        {
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The row is re-read inside the transaction, so the checks below see its current
                // state, not what the caller loaded earlier.
                var d = Query(cn, tx, "SELECT " + DispatchColumns + DispatchFrom + " WHERE D.ID = @id",
                    cc => cc.Parameters.Add("@id", SqlDbType.Int).Value = id, ReadDispatch).FirstOrDefault();
                // A vanished note, or one already sent, throws and rolls back before anything is
                // written.
                if (d == null) throw new InvalidOperationException("That dispatch note no longer exists.");
                if (d.Dispatched) throw new InvalidOperationException("These items have already been sent.");

                // DateOut is overwritten with the server's current time, replacing the date
                // entered on the note with the moment the items left.
                Exec(cn, tx,
                    "UPDATE dbo.JobCardGunsmithOutIn SET Dispatched = 1, DispatchedBy = @by, DispatchSignature = @sig, DateOut = GETDATE() WHERE ID = @id",
                    c =>
                    {
                        // The user is normalised by the job card rules and cut to the 20-character
                        // column.
                        P(c, "@by", Cut(JobCardRules.NormalizeUser(user), 20), 20);
                        PBytes(c, "@sig", signature);
                        c.Parameters.Add("@id", SqlDbType.Int).Value = id;
                    });

                // ApplyStatus writes the history row, the card status and its own status note when
                // the card was not already TO GUNSMITH. The line after adds the note naming the
                // gunsmith.
                ApplyStatus(cn, tx, d.JobNumber, user, "TO GUNSMITH", null, null, null);
                AddNote(cn, tx, d.JobNumber, user, "Items sent to " + (d.GunsmithName ?? "the gunsmith").Trim(), false);
                return true;
            });
        }

        /// <summary>
        /// Record that the items are back and move the jobcard to COMPLETE.
        ///
        /// updatedDetail, when given, is saved back onto the jobcard itself as well, so what the
        /// gunsmith found is on the card and not only on the dispatch log.
        /// </summary>
        public void ReceiveFromGunsmith(int id, string user, byte[] signature, string notesIn, string jobCardType, object updatedDetail)
        {
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // Same fresh read as on dispatch, so the order checks below use the current flags.
                var d = Query(cn, tx, "SELECT " + DispatchColumns + DispatchFrom + " WHERE D.ID = @id",
                    cc => cc.Parameters.Add("@id", SqlDbType.Int).Value = id, ReadDispatch).FirstOrDefault();
                if (d == null) throw new InvalidOperationException("That dispatch note no longer exists.");
                // Items must have gone out and not yet come back; receiving twice, or before
                // sending, is refused.
                if (!d.Dispatched) throw new InvalidOperationException("These items haven't been sent yet.");
                if (d.Received) throw new InvalidOperationException("These items have already been received back.");

                Exec(cn, tx,
                    "UPDATE dbo.JobCardGunsmithOutIn SET Received = 1, ReceivedBy = @by, ReceiveSignature = @sig, DateIn = GETDATE(), NotesIn = @ni WHERE ID = @id",
                    c =>
                    {
                        P(c, "@by", Cut(JobCardRules.NormalizeUser(user), 20), 20);
                        PBytes(c, "@sig", signature);
                        // Blank incoming notes are stored as NA.
                        PMax(c, "@ni", string.IsNullOrWhiteSpace(notesIn) ? "NA" : notesIn);
                        c.Parameters.Add("@id", SqlDbType.Int).Value = id;
                    });

                // The detail goes through the same upsert as a card save, inside this transaction,
                // so a failed detail save also undoes the receipt.
                if (updatedDetail != null) SaveDetail(cn, tx, jobCardType, d.JobNumber, updatedDetail);

                // Moving to COMPLETE through ApplyStatus also stamps the card's CompleteDate,
                // unless the card was already COMPLETE.
                ApplyStatus(cn, tx, d.JobNumber, user, "COMPLETE", null, null, null);
                // The note names the gunsmith from the joined row, or says the gunsmith if none
                // was found.
                AddNote(cn, tx, d.JobNumber, user, "Items back from " + (d.GunsmithName ?? "the gunsmith").Trim(), false);
                return true;
            });
        }

        private static GunsmithInfo ReadGunsmith(SqlDataReader r)
        {
            // Every text field is trimmed on the way out, so values saved back through
            // SaveGunsmith lose their padding.
            return new GunsmithInfo
            {
                ID = Int(r, "ID"), GunsmithTradingName = Str(r, "GunsmithTradingName").Trim(), GunsmithLicense = Str(r, "GunsmithLicense").Trim(),
                ResponsiblePerson = Str(r, "ResponsiblePerson").Trim(), RespPersonCell = Str(r, "RespPersonCell").Trim(), RespPersonID = Str(r, "RespPersonID").Trim(),
                RespPersonDesignation = Str(r, "RespPersonDesignation").Trim(), GunsmithEMail = Str(r, "GunsmithEMail").Trim(), GunsmithPlace = Str(r, "GunsmithPlace").Trim(),
                SupplierAccount = Str(r, "SupplierAccount").Trim(), SupplierName = Str(r, "SupplierName").Trim(), CustomerAccount = Str(r, "CustomerAccount").Trim(),
                CustomerName = Str(r, "CustomerName").Trim(), WebGunSmithID = Int(r, "WebGunSmithID"), IsLinkedBranch = Bool(r, "IsLinkedBranch"),
                BranchCode = Str(r, "BranchCode").Trim(), ConnectionString = Str(r, "ConnectionString").Trim(), ConnectionStringLocal = Str(r, "ConnectionStringLocal").Trim()
            };
        }

        private static GunsmithDispatchRecord ReadDispatch(SqlDataReader r)
        {
            // Missing dates become DateTime.MinValue rather than null, so a date not yet set reads
            // as that value.
            return new GunsmithDispatchRecord
            {
                ID = Int(r, "ID"), JobNumber = Str(r, "JobNumber").Trim(), GunsmithID = Int(r, "GunsmithID"), FirearmID = Int(r, "FirearmID"),
                NotesOut = Str(r, "NotesOut"), DateOut = NDate(r, "DateOut") ?? DateTime.MinValue, Dispatched = Bool(r, "Dispatched"),
                DispatchedBy = Str(r, "DispatchedBy").Trim(), DispatchSignature = Bytes(r, "DispatchSignature"), NotesIn = Str(r, "NotesIn"),
                DateIn = NDate(r, "DateIn") ?? DateTime.MinValue, Received = Bool(r, "Received"), ReceivedBy = Str(r, "ReceivedBy").Trim(),
                ReceiveSignature = Bytes(r, "ReceiveSignature"), InvoiceCaptured = Bool(r, "InvoiceCaptured"),
                GunSmithJobNumber = Str(r, "GunSmithJobNumber").Trim(), JobCardCreated = Bool(r, "JobCardCreated"),
                Status = JobStatus.Normalize(Str(r, "Status")), GunsmithName = Str(r, "GunsmithName").Trim(), CustomerName = Str(r, "CustomerName").Trim()
            };
        }
    }
}
