/*
 * Plain data for one jobcard status code: its id and text, whether entry offers it, and how many
 * jobcards use it.
 */
namespace BralaTia.Data
{
    /// <summary>
    /// One row of jsp_statuscode: a status code defined for jobcards.
    /// </summary>
    public class StatusCodeRow
    {
        public int ID { get; set; }
        public string Code { get; set; }

        /// <summary>
        /// Whether jobcard entry offers this status.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>How many jobcards carry this code right now.</summary>
        public int InUse { get; set; }
    }
}
