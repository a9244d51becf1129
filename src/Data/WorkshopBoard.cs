/*
 * Builds the workshop board from job cards and their open tasks. Build keeps board-status cards
 * and settles each one's technician, tasks, item text, lateness and days open. It then sorts the
 * rows by the saved queue and numbers them. Visible filters the rows for the viewer, and Move
 * swaps a job with its visible neighbour in the full order. MoveTo and ChangeNote classify a
 * hand-over and word its note. TechnicianOf gives every name one uppercase form so all these
 * comparisons agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// One card on the Workshop board.
    ///
    /// <see cref="Position"/> is set by <see cref="WorkshopBoard.Build"/> as the
    /// board is ordered: it is the job's place in that list.
    /// </summary>
    public class BoardJob
    {
        /// <summary>
        /// One-based, and rewritten by every Build to the row's index plus one.
        /// </summary>
        public int Position { get; set; }
        public string JobNumber { get; set; }
        public string JobCardType { get; set; }
        public string Status { get; set; }
        public string JobCardStatus { get; set; }
        public string CustomerName { get; set; }

        /// <summary>Item · make model · serial, or the card type when none of them is known.</summary>
        public string Item { get; set; }
        public string Fault { get; set; }
        public string Technician { get; set; }

        /// <summary>The open tasks' names.</summary>
        public string Tasks { get; set; }
        public bool HasOpenTasks { get; set; }

        public DateTime? Booked { get; set; }
        public DateTime? ExpectedDone { get; set; }
        public DateTime? CustomerDate { get; set; }
        public bool Alert { get; set; }
        public int DaysOpen { get; set; }

        /// <summary>The promise date has passed and the job is still open.</summary>
        public bool Late { get; set; }

        /// <summary>
        /// The null that TechnicianOf gives for no technician shows as "Not assigned".
        /// </summary>
        public string TechnicianText => Technician ?? "Not assigned";
    }

    /// <summary>
    /// The Workshop board, on its own.
    ///
    /// It owns the board's rules — which statuses appear, who may see whose
    /// work, how a job moves up or down the list, and what moving it to
    /// another technician means — so the form is screen code and this is
    /// checkable.
    /// </summary>
    public static class WorkshopBoard
    {
        /// <summary>The statuses a board card may carry.</summary>
        public static readonly string[] BoardStatuses = { "NEW", "OPEN", "WIP" };

        /// <summary>The filter value for work not yet given to a technician.</summary>
        public const string Unassigned = "(not assigned)";

        /// <summary>
        /// The technician a job is assigned to: a blank value or "None" means
        /// no technician.
        /// </summary>
        public static string TechnicianOf(string stored)
        {
            // Null, blank and "None" in any case give null; anything else is trimmed and
            // uppercased, so " bob " becomes "BOB".
            var s = (stored ?? "").Trim();
            return (s.Length == 0 || string.Equals(s, "None", StringComparison.OrdinalIgnoreCase))
                ? null
                : s.ToUpperInvariant();
        }

        /// <summary>
        /// The board's rows, in the order the board presents them.
        /// </summary>
        /// <param name="queue">
        /// Job number → position. Jobs not in it are unranked and sort after
        /// the ranked ones.
        /// </param>
        public static List<BoardJob> Build(IEnumerable<JobCardListItem> cards,
                                           IEnumerable<WorkInProgressRow> openTasks,
                                           IDictionary<string, int> queue,
                                           DateTime today)
        {
            // With no queue every row is unranked, so booked date and then job number decide the
            // order.
            queue = queue ?? new Dictionary<string, int>();

            // Technician and tasks come from the job's own tasks where there
            // are any; the job-card header is the fallback.
            var tasksByJob = (openTasks ?? Enumerable.Empty<WorkInProgressRow>())
                .GroupBy(t => t.JobNumber, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.ToList(), StringComparer.OrdinalIgnoreCase);

            var rows = new List<BoardJob>();
            foreach (var c in cards ?? Enumerable.Empty<JobCardListItem>())
            {
                // Cards whose normalized status is not exactly one of BoardStatuses are left off
                // the board.
                var status = JobStatus.Normalize(c.Status);
                if (!BoardStatuses.Contains(status))
                    continue;

                // The lookup ignores case, so card "j10" gets tasks stored under "J10"; a job with
                // no open tasks gets an empty list.
                tasksByJob.TryGetValue(c.JobNumber, out var tasks);
                tasks = tasks ?? new List<WorkInProgressRow>();

                var technician = TechnicianOf(c.Technician);
                // The most recently started task's technician wins, when it
                // has one.
                var onTask = tasks.OrderByDescending(t => t.Since ?? DateTime.MinValue)
                    .FirstOrDefault();
                // Undated tasks count as the earliest. If the latest task has no technician, the
                // header's technician is kept, even when an older task names one.
                if (onTask != null && TechnicianOf(onTask.Technician) != null)
                    technician = TechnicianOf(onTask.Technician);

                // The expected completion date beats the customer's date. Expected the 3rd,
                // requested the 10th and today the 5th gives Late true; with neither date Late
                // stays false.
                var promise = c.ExpComDate ?? c.CustReqDate;
                // DaysOpen is clamped at 0, so a booking dated in the future never shows negative
                // days.
                rows.Add(new BoardJob
                {
                    JobNumber       = c.JobNumber,
                    JobCardType     = c.JobCardType,
                    Status          = status,
                    JobCardStatus   = c.JobCardStatus,
                    CustomerName    = c.CustomerName,
                    Item            = ItemText(c),
                    Fault           = c.Fault,
                    Technician      = technician,
                    Tasks           = string.Join(", ", tasks.Select(t => t.Task)
                        .Where(t => !string.IsNullOrWhiteSpace(t)).Distinct()),
                    HasOpenTasks    = tasks.Count > 0,
                    Booked          = c.JobDate,
                    ExpectedDone    = c.ExpComDate,
                    CustomerDate    = c.CustReqDate,
                    Alert           = c.Alert,
                    Late            = promise.HasValue && promise.Value.Date < today.Date,
                    DaysOpen        = c.JobDate.HasValue
                        ? Math.Max(0, (today.Date - c.JobDate.Value.Date).Days) : 0,
                });
            }

            // Ranked jobs come first by queue position, then unranked ones by booked date with
            // undated last, then by job number ignoring case. Queue {B:2, A:5} with unranked C
            // gives B, A, C.
            var ordered = rows
                .OrderBy(j => queue.TryGetValue(j.JobNumber, out var pos) ? 0 : 1)
                .ThenBy(j => queue.TryGetValue(j.JobNumber, out var pos) ? pos : 0)
                .ThenBy(j => j.Booked ?? DateTime.MaxValue)
                .ThenBy(j => j.JobNumber, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Positions need not match queue values: in that example B and A become 1 and 2.
            for (var i = 0; i < ordered.Count; i++)
                ordered[i].Position = i + 1;

            return ordered;
        }

        private static string ItemText(JobCardListItem c)
        {
            var parts = new List<string>();
            var what = string.Join(" ", new[] { c.Make, c.Model }
                .Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));
            if (!string.IsNullOrWhiteSpace(c.Item))
                parts.Add(c.Item.Trim());
            if (what.Length > 0)
                parts.Add(what);
            if (!string.IsNullOrWhiteSpace(c.SerialNumber) && c.SerialNumber.Trim() != "TBA")
                parts.Add("S/N " + c.SerialNumber.Trim());
            // Item "Rifle", make "X", model "Y" and serial "12" give "Rifle · X Y · S/N 12". A
            // serial of "TBA" is dropped, and with none of these the card type shows.
            return parts.Count > 0 ? string.Join(" · ", parts) : (c.JobCardType ?? "");
        }

        /// <summary>
        /// Which of the board's jobs the viewer sees.
        ///
        /// A technician who is not a manager sees only their own work. For a
        /// manager, <paramref name="picked"/>: null shows everyone's; a
        /// technician shows theirs; <see cref="Unassigned"/> shows work not yet
        /// given to anyone.
        /// </summary>
        public static List<BoardJob> Visible(IEnumerable<BoardJob> jobs, bool isManager, string currentUser, string picked)
        {
            var all = (jobs ?? Enumerable.Empty<BoardJob>()).ToList();

            // A non-manager's pick is ignored, and their own name is normalized before matching.
            if (!isManager)
            {
                var me = TechnicianOf(currentUser);
                return all.Where(j => j.Technician == me).ToList();
            }

            if (picked == null)
                return all;

            // This check runs before normalizing, which would turn the filter value into a name no
            // job carries.
            if (picked == Unassigned)
                return all.Where(j => j.Technician == null).ToList();

            var tech = TechnicianOf(picked);
            return all.Where(j => j.Technician == tech).ToList();
        }

        /// <summary>
        /// One job up or down one place in the order: It returns the new order, or null when the
        /// job is not shown or is already at the end of the shown rows.
        ///
        /// The swap is made in the whole order, but the neighbour is the next row the viewer
        /// sees, never a hidden one.
        ///
        /// <paramref name="visible"/> is the shown jobs in show order. <paramref name="job"/> is
        /// matched case-insensitively.
        /// </summary>
        public static List<string> Move(IList<string> order, IList<string> visible, string job,
                                        MoveDirection direction)
        {
            // Both lists are copied, so the caller's lists are never changed and the result is a
            // new list.
            var placed = new List<string>(order ?? new List<string>());
            var shown = new List<string>(visible ?? new List<string>());

            var at = shown.FindIndex(x => string.Equals(x, job, StringComparison.OrdinalIgnoreCase));
            if (at < 0)
                return null;

            // The neighbour comes from the shown list. With order [A, H, B] and shown [A, B],
            // moving B up swaps it with A to give [B, H, A], leaving hidden H in place.
            var neighbour = direction == MoveDirection.Up ? at - 1 : at + 1;
            if (neighbour < 0 || neighbour >= shown.Count)
                return null;

            var a = placed.FindIndex(x => string.Equals(x, job, StringComparison.OrdinalIgnoreCase));
            var b = placed.FindIndex(x => string.Equals(x, shown[neighbour], StringComparison.OrdinalIgnoreCase));
            // A job that is shown but absent from the full order fails with null.
            if (a < 0 || b < 0)
                return null;

            var swap = placed[a];
            placed[a] = placed[b];
            placed[b] = swap;
            return placed;
        }

        public static BoardMove MoveTo(BoardJob job, string toTechnician)
        {
            var target = TechnicianOf(toTechnician);
            // Dropping a job on its current technician is no move. The null check comes first, so
            // job.Technician is never read on a null job.
            if (job == null || target == job.Technician)
                return BoardMove.None;

            if (target == null)
                return BoardMove.NotAllowed;

            // Reassign needs both open tasks and a technician; otherwise the drop is a fresh
            // assignment.
            if (!job.HasOpenTasks || job.Technician == null)
                return BoardMove.Assign;

            return BoardMove.Reassign;
        }

        /// <summary>The note recording that a job was given to a technician, with the reason if any.</summary>
        public static string ChangeNote(string fromTech, string toTech, string reason)
        {
            // With no previous technician this gives "Assigned to BOB". With one and the reason "
            // parts late ", it gives "Reassigned from AL to BOB: parts late".
            var note = fromTech == null
                ? "Assigned to " + toTech
                : "Reassigned from " + fromTech + " to " + toTech;

            return string.IsNullOrWhiteSpace(reason) ? note : note + ": " + reason.Trim();
        }
    }

    /// <summary>
    /// None means there is nothing to do; NotAllowed is a drop onto no technician.
    /// </summary>
    public enum BoardMove { None, Reassign, Assign, NotAllowed }

    /// <summary>Which way one job moves in the order.</summary>
    public enum MoveDirection { Up, Down }
}
