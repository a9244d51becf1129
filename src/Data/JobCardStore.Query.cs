/*
 * Backs the workshop board: it gathers the cards in board statuses, the open work-in-progress rows
 * and the saved queue positions, and hands them together to the board builder. The queue is a
 * table of job number and position that is rewritten whole whenever the board is reordered.
 * Reassigning a technician moves the open WIP rows, the card's Technician field and an explanatory
 * note in one transaction, so the board never shows a half-moved job.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace BralaTia.Data
{
    /// <summary>
    /// The workshop board and its queue, against FA_DB.
    /// </summary>
    public partial class JobCardStore
    {
        private const string JobCardColumns =
            "ID, JobNumber, [DateTime], JobCardType, Fault, Remarks, OrderNumber, BillType, JobCardStatus, Technician, Status, " +
            "Priority, Location, CompleteDate, CustomerNumber, [Fault Code], [Technician Notes], [Customer Notes], Notes, Alert, " +
            "LabourDescription, CustomerName, Address1, Address2, Address3, Address4, AddressCode, TelHomeCode, TelHomeNumber, " +
            "TelWorkCode, TelWorkNumber, TelFaxCode, TelFaxNumber, TelCellNumber, InvoiceNumber, QuoteNumber, Warehouse, " +
            "IsFromInvoice, Signature, CustReqDate, ExpComDate, CreateUser, CollectDate, CollectSignature, Other";

        /// <summary>Everything the board shows.</summary>
        public List<BoardJob> GetBoardJobs(DateTime today)
        {
            // Up to 5000 cards whose status is one of the board's; GetWorkInProgress(null) brings
            // every technician's open blocks.
            var rows = Search(new JobCardFilter { Statuses = new List<string>(WorkshopBoard.BoardStatuses), MaxRows = 5000 });
            return WorkshopBoard.Build(rows, GetWorkInProgress(null), GetQueue(), today);
        }

        /// <summary>Who is holding which place in the queue.</summary>
        public Dictionary<string, int> GetQueue()
        {
            var map = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (var row in Query("SELECT JobNumber, Position FROM dbo.JobCardQueue",
                null, r => new { Job = Str(r, "JobNumber").Trim(), Pos = Int(r, "Position") }))
            {
                // Indexer assignment, so if a job appears twice the row read last wins instead of
                // throwing.
                map[row.Job] = row.Pos;
            }
            return map;
        }

        /// <summary>
        /// Rewrite the queue from the board's order: the whole table is cleared and the given
        /// jobs are written back in order.
        /// </summary>
        public void SaveQueueOrder(System.Collections.Generic.IList<string> jobNumbers, string user)
        {
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The exclusive table lock is held until the transaction ends, so other sessions
                // reading under normal locking wait rather than see the queue half-written.
                Exec(cn, tx, "DELETE FROM dbo.JobCardQueue WITH (TABLOCKX)", null);
                for (var i = 0; i < jobNumbers.Count; i++)
                {
                    // Positions are 1-based: the first job in the list is stored as 1, the third
                    // as 3.
                    var position = i + 1;
                    var job = jobNumbers[i];
                    Exec(cn, tx,
                        "INSERT INTO dbo.JobCardQueue (JobNumber, Position, MovedBy, MovedOn) " +
                        "VALUES (@j, @p, @u, GETDATE())",
                        c =>
                        {
                            P(c, "@j", job, 50);
                            c.Parameters.Add("@p", SqlDbType.Int).Value = position;
                            P(c, "@u", Cut(JobCardRules.NormalizeUser(user), 30), 30);
                        });
                }
                return true;
            });
        }

        /// <summary>
        /// Hand a job to a different technician.
        ///
        /// One transaction:
        ///   - the old technician's open WIP rows on the card move to the new one
        ///   - the card's Technician field follows it
        ///   - a note that it happened, with the reason, is left on the card
        /// Returns the number of WIP rows moved.
        /// </summary>
        public int ReassignTechnician(string jobNumber, string user, string fromTechnician, string toTechnician, string reason)
        {
            var to = WorkshopBoard.TechnicianOf(toTechnician);
            // The target is required. The source may be unknown; then no WIP rows move, and only
            // the card field and the note change.
            if (to == null) throw new InvalidOperationException("Pick the technician to give the job to.");

            var from = WorkshopBoard.TechnicianOf(fromTechnician);

            return InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                var moved = 0;

                if (from != null)
                {
                    // The stored name is trimmed and upper-cased before it is compared with from;
                    // moved is the count of history rows updated.
                    moved = Exec(cn, tx,
                        "UPDATE dbo.StatusHistory SET Technician = @to " +
                        "WHERE JobNumber = @j AND Status = 'WIP' AND Completed = 0 AND UPPER(LTRIM(RTRIM(Technician))) = @from",
                        c =>
                        {
                            P(c, "@to", Cut(to, 30), 30);
                            P(c, "@j", jobNumber, 50);
                            P(c, "@from", from, 30);
                        });
                }

                // The card column takes 20 characters while StatusHistory takes 30, hence the two
                // different cuts of the same name.
                Exec(cn, tx, "UPDATE dbo.JobCard SET Technician = @to WHERE JobNumber = @j",
                    c => { P(c, "@to", Cut(to, 20), 20); P(c, "@j", jobNumber, 50); });

                AddNote(cn, tx, jobNumber, user, WorkshopBoard.ChangeNote(from, to, reason), null);
                return moved;
            });
        }
    }
}
