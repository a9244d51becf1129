/*
 * Fixed part number and description text that mark a general task line.
 */
namespace BralaTia.Data
{
    /// <summary>The part number and description of a general task line.</summary>
    public static class GeneralTask
    {
        public const string PartNumber = "GENTask";
        public const string Description = "General Task";
    }
}
