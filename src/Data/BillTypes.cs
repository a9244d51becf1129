/*
 * Lists the fixed bill types for a jobcard, with Chargeable also available as a named constant.
 */
namespace BralaTia.Data
{
    /// <summary>The ways a job card can be billed.</summary>
    public static class BillTypes
    {
        public const string Chargeable = "Chargeable";

        public static readonly string[] All =
        {
            Chargeable, "Extended Warranty", "No Charge", "Repeat Job", "Warranty"
        };
    }
}
