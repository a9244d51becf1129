/*
 * Lists the status texts a jobcard's Status column may hold, and makes incoming text comparable
 * with them. Callers compare Normalize's result against these constants, which are all upper case
 * so that the comparison can match.
 */

namespace BralaTia.Data
{
    /// <summary>
    /// The work-progress states a job card moves through, as stored in the job card's
    /// Status column.
    /// </summary>
    public static class JobStatus
    {
        public const string New = "NEW";
        public const string Open = "OPEN";
        public const string Wip = "WIP";
        public const string Complete = "COMPLETE";
        public const string Invoiced = "INVOICED";
        public const string AwaitingDelivery = "AWAITING DEL";
        public const string Dispatched = "DISPATCHED";

        /// <summary>A firearms job out at a gunsmith.</summary>
        public const string ToGunsmith = "TO GUNSMITH";

        /// <summary>Every status a job card can carry.</summary>
        public static readonly string[] All =
        {
            New, Open, Wip, Complete, Invoiced, AwaitingDelivery, Dispatched, ToGunsmith
        };

        /// <summary>The statuses of a job card that has not been dispatched yet.</summary>
        public static readonly string[] Active =
        {
            New, Open, Wip, Complete, Invoiced, AwaitingDelivery, ToGunsmith
        };

        public static string Normalize(string status)
        {
            // Trims and upper-cases with the invariant culture; null becomes empty, which matches
            // no status.
            return (status ?? "").Trim().ToUpperInvariant();
        }
    }
}
