/*
 * Provides the job card search, status counts and work-in-progress view, and maintains the
 * location list, the job card status codes and the external gunsmith setting. Search builds its
 * WHERE clause from the filter as a list of SQL fragments plus a matching list of parameter
 * binders, which run together once the command exists. Every value is therefore sent as a
 * parameter and never spliced into the text. Cards copy location and status values as free text
 * rather than holding keys. So renaming a location also rewrites the cards under it, and deleting
 * a status code is refused while any card still uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace BralaTia.Data
{
    /// <summary>
    /// Lookup tables, searches, and the work-in-progress view.
    /// </summary>
    public partial class JobCardStore
    {
        // --- searching --------------------------------------------------------

        /// <summary>
        /// One row per jobcard, with the specialist table's identifying bits pulled onto it by an
        /// OUTER APPLY driven off JobCardType -- so a firearm job shows its serial number, a cycle
        /// job its bicycle serial, and a general repair shows a description instead of a blank.
        /// </summary>
        public List<JobCardListItem> Search(JobCardFilter filter)
        {
            // A null filter behaves as an empty one: no conditions and the default row limit.
            filter = filter ?? new JobCardFilter();

            var where = new List<string>();
            var binds = new List<Action<SqlCommand>>();

            if (filter.From.HasValue)
            {
                where.Add("J.[DateTime] >= @from");
                // From counts from its own midnight, inclusive. To is moved to midnight of the
                // next day and used as an exclusive bound, so the whole To day is included.
                binds.Add(c => PDate(c, "@from", filter.From.Value.Date));
            }
            if (filter.To.HasValue)
            {
                where.Add("J.[DateTime] < @to");
                binds.Add(c => PDate(c, "@to", filter.To.Value.Date.AddDays(1)));
            }

            // A null Statuses list adds no condition, but a list with no usable entries matches
            // nothing. Statuses are normalised first and compared against the trimmed, upper-cased
            // column.
            AddIn(where, binds, "UPPER(LTRIM(RTRIM(J.Status)))", "@st",
                filter.Statuses == null ? null : new List<string>(filter.Statuses.Select(JobStatus.Normalize)), 15);
            AddIn(where, binds, "LTRIM(RTRIM(J.JobCardType))", "@ty", filter.Types, 100);

            // Location, JobCardStatus and Technician each must match exactly after trimming both
            // sides.
            if (!string.IsNullOrWhiteSpace(filter.Location))
            {
                where.Add("LTRIM(RTRIM(J.Location)) = @loc");
                binds.Add(c => P(c, "@loc", filter.Location.Trim(), 100));
            }
            if (!string.IsNullOrWhiteSpace(filter.JobCardStatus))
            {
                where.Add("LTRIM(RTRIM(J.JobCardStatus)) = @jcs");
                binds.Add(c => P(c, "@jcs", filter.JobCardStatus.Trim(), 100));
            }
            if (!string.IsNullOrWhiteSpace(filter.Technician))
            {
                where.Add("LTRIM(RTRIM(J.Technician)) = @tech");
                binds.Add(c => P(c, "@tech", filter.Technician.Trim(), 20));
            }

            if (!string.IsNullOrWhiteSpace(filter.Text))
            {
                where.Add("(J.JobNumber LIKE @txt OR J.CustomerNumber LIKE @txt OR CAST(J.CustomerName AS nvarchar(400)) LIKE @txt " +
                           "OR J.TelCellNumber LIKE @txt OR D.SerialNumber LIKE @txt OR D.Make LIKE @txt OR D.Model LIKE @txt OR J.InvoiceNumber LIKE @txt)");
                // The search text is escaped for LIKE and wrapped in %. It is also matched against
                // the serial, make and model that the OUTER APPLY below pulls from the detail
                // tables.
                binds.Add(c => P(c, "@txt", "%" + EscapeLike(filter.Text.Trim()) + "%", 450));
            }

            var sql = new StringBuilder();
            // TOP takes a parameter, so the row limit is bound like any other value.
            sql.Append("SELECT TOP (@max) J.JobNumber, J.[DateTime], J.JobCardType, J.Status, J.JobCardStatus, J.BillType, J.Location, J.Technician, ");
            sql.Append("J.CustomerNumber, CAST(J.CustomerName AS nvarchar(400)) AS CustomerName, J.TelCellNumber, J.InvoiceNumber, J.CustReqDate, ");
            sql.Append("J.ExpComDate, J.CompleteDate, CAST(J.Fault AS nvarchar(400)) AS Fault, J.Alert, J.Priority, D.SerialNumber, D.Make, D.Model, D.Item ");
            sql.Append("FROM dbo.JobCard J OUTER APPLY (");
            // one detail row per card at most; matched on JobCardType so a stray row in another
            // table can't shadow the right one
            sql.Append("SELECT TOP 1 X.SerialNumber, X.Make, X.Model, X.Item FROM (");
            // Each detail table is tagged with an Ord number, one per card type.
            sql.Append("SELECT F.SerialNumber, F.Make, F.Model, F.ProductType AS Item, 1 AS Ord FROM dbo.JobCardFirearms F WHERE F.JobNumber = J.JobNumber ");
            sql.Append("UNION ALL SELECT C.SerialNumber, C.Make, C.Model, '' AS Item, 2 FROM dbo.JobCardCycles C WHERE C.JobNumber = J.JobNumber ");
            // Build rows put the calibre in the model column and show Build plus the build
            // reference as the item.
            sql.Append("UNION ALL SELECT CAST(B.SerialNumber AS nvarchar(100)), '', B.Calibre, 'Build ' + B.BuildReference, 3 FROM dbo.JobCardFABuild B WHERE B.JobNumber = J.JobNumber ");
            sql.Append("UNION ALL SELECT '', '', '', CAST(G.ItemDescription AS nvarchar(400)), 4 FROM dbo.JobCardGeneralRepair G WHERE G.JobNumber = J.JobNumber");
            // A card of a known type keeps only the detail row whose Ord matches its type. For an
            // unrecognised type, the ELSE lets every row through, and ORDER BY Ord picks the
            // firearm row first, then cycle, build and general. A card with no detail row still
            // appears, with blank serial, make and model.
            sql.Append(") X WHERE X.Ord = CASE LTRIM(RTRIM(J.JobCardType)) WHEN 'Firearm Repair' THEN 1 WHEN 'Cycle Repair' THEN 2 WHEN 'GS Firearm Build' THEN 3 WHEN 'General Repair' THEN 4 ELSE X.Ord END ");
            sql.Append("ORDER BY X.Ord) D");
            // With no conditions the WHERE is omitted entirely.
            if (where.Count > 0) sql.Append(" WHERE ").Append(string.Join(" AND ", where));
            sql.Append(" ORDER BY J.[DateTime] DESC, J.ID DESC");

            return Query(sql.ToString(), c =>
            {
                // MaxRows of zero or less falls back to 2000 rows.
                c.Parameters.Add("@max", SqlDbType.Int).Value = filter.MaxRows <= 0 ? 2000 : filter.MaxRows;
                // The binders run only now, once the command exists, in the order their fragments
                // were added.
                foreach (var b in binds) b(c);
            }, r => new JobCardListItem
            {
                JobNumber = Str(r, "JobNumber").Trim(),
                JobDate = NDate(r, "DateTime"),
                JobCardType = Str(r, "JobCardType").Trim(),
                Status = JobStatus.Normalize(Str(r, "Status")),
                JobCardStatus = Str(r, "JobCardStatus").Trim(),
                BillType = Str(r, "BillType").Trim(),
                Location = Str(r, "Location").Trim(),
                Technician = Str(r, "Technician").Trim(),
                CustomerNumber = Str(r, "CustomerNumber").Trim(),
                CustomerName = Str(r, "CustomerName").Trim(),
                Cell = Str(r, "TelCellNumber").Trim(),
                InvoiceNumber = Str(r, "InvoiceNumber").Trim(),
                CustReqDate = NDate(r, "CustReqDate"),
                ExpComDate = NDate(r, "ExpComDate"),
                CompleteDate = NDate(r, "CompleteDate"),
                Fault = Str(r, "Fault").Trim(),
                Alert = Bool(r, "Alert"),
                Priority = NShort(r, "Priority") ?? 0,
                SerialNumber = Str(r, "SerialNumber").Trim(),
                Make = Str(r, "Make").Trim(),
                Model = Str(r, "Model").Trim(),
                Item = Str(r, "Item").Trim()
            });
        }

        /// <summary>Count of jobcards by status.</summary>
        public Dictionary<string, int> CountByStatus()
        {
            // Case-insensitive keys, though the SQL already upper-cases and trims, so padded or
            // mixed-case statuses are counted together.
            var counts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (var row in Query(
                "SELECT UPPER(LTRIM(RTRIM(Status))) AS S, COUNT(*) AS N FROM dbo.JobCard GROUP BY UPPER(LTRIM(RTRIM(Status)))",
                null, r => new { S = Str(r, "S"), N = Int(r, "N") }))
            {
                // A NULL status groups under an empty-string key.
                counts[row.S] = row.N;
            }
            return counts;
        }

        // --- work in progress -------------------------------------------------

        /// <summary>
        /// Everything currently being worked on, optionally for one technician. Driven off
        /// StatusHistory's WIP rows still marked Completed = 0, so a job nobody has started
        /// won't appear; dispatched and awaiting-delivery cards are left out.
        /// </summary>
        public List<WorkInProgressRow> GetWorkInProgress(string technician)
        {
            // A card with several open WIP rows, one per technician or task, appears once for
            // each, oldest start first. Only a null technician skips the filter; an empty string
            // filters to rows whose technician is blank.
            return Query(
                "SELECT J.JobNumber, J.[DateTime], J.JobCardType, J.Status, J.CustomerNumber, CAST(J.CustomerName AS nvarchar(400)) AS CustomerName, " +
                "J.Priority, J.Alert, H.Technician, H.Task, H.[Date] AS Since, J.CustReqDate, J.ExpComDate " +
                "FROM dbo.StatusHistory H JOIN dbo.JobCard J ON J.JobNumber = H.JobNumber " +
                "WHERE H.Status = 'WIP' AND H.Completed = 0 AND UPPER(LTRIM(RTRIM(J.Status))) NOT IN ('DISPATCHED', 'AWAITING DEL')" +
                (technician == null ? "" : " AND LTRIM(RTRIM(H.Technician)) = @tech") +
                " ORDER BY H.[Date], J.JobNumber",
                c => { if (technician != null) P(c, "@tech", technician.Trim(), 30); },
                r => new WorkInProgressRow
                {
                    JobNumber = Str(r, "JobNumber").Trim(), JobDate = NDate(r, "DateTime"), JobCardType = Str(r, "JobCardType").Trim(),
                    Status = JobStatus.Normalize(Str(r, "Status")), CustomerNumber = Str(r, "CustomerNumber").Trim(), CustomerName = Str(r, "CustomerName").Trim(),
                    Priority = NShort(r, "Priority"), Alert = Bool(r, "Alert"), Technician = Str(r, "Technician").Trim(), Task = Str(r, "Task").Trim(),
                    Since = NDate(r, "Since"), CustReqDate = NDate(r, "CustReqDate"), ExpComDate = NDate(r, "ExpComDate")
                });
        }

        // --- configuration ----------------------------------------------------

        public List<LocationRow> GetLocationRows()
        {
            // Raw rows with ids for the configuration screen; the trimmed, deduplicated names in
            // GetLocations are what pickers use.
            return Query("SELECT ID, Location FROM dbo.JobCardLocations ORDER BY Location", null,
                r => new LocationRow { ID = Int(r, "ID"), Location = Str(r, "Location").Trim() });
        }

        public void AddLocation(string location)
        {
            // The new name is checked against every existing location, with a 50-character limit.
            var problem = WorkshopRules.ValidateListName(location, GetLocationRows().Select(x => x.Location), 50, "location");
            if (problem != null) throw new InvalidOperationException(problem);

            Exec("INSERT INTO dbo.JobCardLocations (Location) VALUES (@l)", c => P(c, "@l", location.Trim(), 50));
        }

        public void RenameLocation(int id, string newName)
        {
            // The row being renamed is left out of the clash check, so keeping its current name
            // does not clash with itself.
            var problem = WorkshopRules.ValidateListName(newName, GetLocationRows().Where(x => x.ID != id).Select(x => x.Location), 50, "location");
            if (problem != null) throw new InvalidOperationException(problem);

            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The old name is read inside the transaction before the update, since it is
                // needed to find the cards that carry it.
                var old = (Convert.ToString(Scalar(cn, tx, "SELECT Location FROM dbo.JobCardLocations WHERE ID = @id",
                    c => c.Parameters.Add("@id", SqlDbType.Int).Value = id)) ?? "").Trim();

                Exec(cn, tx, "UPDATE dbo.JobCardLocations SET Location = @l WHERE ID = @id", c =>
                {
                    P(c, "@l", newName.Trim(), 50);
                    c.Parameters.Add("@id", SqlDbType.Int).Value = id;
                });

                // cards still parked under the old name should follow it
                if (old.Length > 0)
                {
                    // Cards match on the trimmed old name, so padded values move too; an unknown
                    // id leaves old empty and skips this step.
                    Exec(cn, tx, "UPDATE dbo.JobCard SET Location = @new WHERE LTRIM(RTRIM(Location)) = @old", c =>
                    {
                        P(c, "@new", newName.Trim(), 100);
                        P(c, "@old", old, 100);
                    });
                }
                return true;
            });
        }

        /// <summary>Delete a location. No reference check here -- cards carry free text, not a key.</summary>
        public void DeleteLocation(int id)
        {
            // Cards that carry the deleted name keep it as text.
            Exec("DELETE FROM dbo.JobCardLocations WHERE ID = @id", c => c.Parameters.Add("@id", SqlDbType.Int).Value = id);
        }

        public List<StatusCodeRow> GetStatusCodeRows()
        {
            // InUse counts cards whose JobCardStatus equals the code after trimming, so the screen
            // can show which codes are still in use.
            return Query(
                "SELECT C.ID, LTRIM(RTRIM(C.Code)) AS Code, ISNULL(C.Active, 0) AS Active, " +
                "(SELECT COUNT(*) FROM dbo.JobCard J WHERE LTRIM(RTRIM(J.JobCardStatus)) = LTRIM(RTRIM(C.Code))) AS InUse " +
                "FROM dbo.Codes C WHERE C.CodeType = 'JobCardStatus' ORDER BY C.Code",
                null, r => new StatusCodeRow { ID = Int(r, "ID"), Code = Str(r, "Code"), Active = Bool(r, "Active"), InUse = Int(r, "InUse") });
        }

        public void AddStatusCode(string code)
        {
            // Checked against every existing code, with a 30-character limit.
            var problem = WorkshopRules.ValidateListName(code, GetStatusCodeRows().Select(x => x.Code), 30, "status");
            if (problem != null) throw new InvalidOperationException(problem);

            // The other columns get fixed placeholder values, and the new code starts active.
            Exec(
                "INSERT INTO dbo.Codes (CodeType, Code, Active, CodeText, CodeNo1, CodeNo2, CodeNo3, ModDate, CoreListTarget, LinkGroup, WebLinkID) " +
                "VALUES ('JobCardStatus', @c, 1, 'NONE', '0', '0', '0', @m, 0, 'NONE', 'NONE')",
                c =>
                {
                    // Codes are stored upper-case, so waiting parts becomes WAITING PARTS. ModDate
                    // is text holding the local time, formatted by the current culture.
                    P(c, "@c", code.Trim().ToUpperInvariant(), 30);
                    P(c, "@m", DateTime.Now.ToString(), 20);
                });
        }

        public void SetStatusCodeActive(int id, bool active)
        {
            // The CodeType condition keeps this from touching a code of another type that has this
            // id.
            Exec("UPDATE dbo.Codes SET Active = @a, ModDate = @m WHERE ID = @id AND CodeType = 'JobCardStatus'", c =>
            {
                PBool(c, "@a", active);
                P(c, "@m", DateTime.Now.ToString(), 20);
                c.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = id;
            });
        }

        /// <summary>
        /// Delete a status code. Jobcards carry the code as text, not a key, so refuse while any
        /// card is still on it.
        /// </summary>
        public void DeleteStatusCode(int id)
        {
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The count and the delete share one transaction, so the check and the delete
                // happen as one unit.
                var used = Convert.ToInt32(Scalar(cn, tx,
                    "SELECT COUNT(*) FROM dbo.JobCard J JOIN dbo.Codes C ON LTRIM(RTRIM(J.JobCardStatus)) = LTRIM(RTRIM(C.Code)) " +
                    "WHERE C.ID = @id AND C.CodeType = 'JobCardStatus'",
                    c => c.Parameters.Add("@id", SqlDbType.Int).Value = id));
                if (used > 0) throw new InvalidOperationException(used + " jobcard(s) have this status, so it can't be deleted. Switch it off instead.");

                Exec(cn, tx, "DELETE FROM dbo.Codes WHERE ID = @id AND CodeType = 'JobCardStatus'",
                    c => c.Parameters.Add("@id", SqlDbType.Int).Value = id);
                return true;
            });
        }

        public bool GetAllowExternalGunsmith()
        {
            // Only the first config row by id is read; no row or a NULL value means not allowed.
            var value = Scalar("SELECT TOP 1 AllowExternalGunsmith FROM dbo.JobcardConfig ORDER BY id", null);
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        public void SetAllowExternalGunsmith(bool allow)
        {
            // Every existing config row is updated; a row is inserted only when the table is
            // empty.
            Exec(
                "IF EXISTS (SELECT 1 FROM dbo.JobcardConfig) UPDATE dbo.JobcardConfig SET AllowExternalGunsmith = @a " +
                "ELSE INSERT INTO dbo.JobcardConfig (AllowExternalGunsmith) VALUES (@a)",
                c => PBool(c, "@a", allow));
        }

        private static void AddIn(List<string> where, List<Action<SqlCommand>> binds, string column, string prefix, List<string> values, int size)
        {
            if (values == null) return;
            // Blanks are dropped, values trimmed, and duplicates removed ignoring case, keeping
            // the first spelling: Cycle Repair with a trailing space, cycle repair and a lone
            // space become just Cycle Repair.
            var distinct = values.Where(v => !string.IsNullOrWhiteSpace(v)).Select(v => v.Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            // An empty result adds 1 = 0, so the query returns nothing rather than dropping the
            // filter.
            if (distinct.Count == 0) { where.Add("1 = 0"); return; }

            var names = new List<string>();
            for (var i = 0; i < distinct.Count; i++)
            {
                // Parameters are numbered from the prefix, as @ty0, @ty1 and so on; n and v are
                // declared inside the loop so each binder captures its own pair.
                var n = prefix + i;
                var v = distinct[i];
                names.Add(n);
                binds.Add(c => P(c, n, v, size));
            }
            where.Add(column + " IN (" + string.Join(", ", names) + ")");
        }

        private static string EscapeLike(string text)
        {
            // Brackets are escaped first, because doing it later would re-escape the brackets
            // added for % and _. Example: 50%_off becomes 50[%][_]off.
            return text.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        }
    }
}
