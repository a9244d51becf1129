/*
 * A plain id and name pair for one storage location.
 */
namespace BralaTia.Data
{
    /// <summary>One row of jsp_location — a storage location.</summary>
    public class LocationRow
    {
        public int ID { get; set; }
        public string Location { get; set; }
    }
}
