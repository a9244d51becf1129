/*
 * Keeps the fixed list of jobcard types and maps whatever text a card carries onto it. Normalize
 * does the matching, ForNewCard builds the pick list for a new card, and LabelText gives the short
 * form for display. Callers compare against these constants only after Normalize, because stored
 * text may differ in case or spacing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// The job card types: firearm work is an FA repair or an FA build, the rest are
    /// general or cycle repairs.
    /// </summary>
    public static class JobCardTypes
    {
        public const string FirearmRepair = "Firearm Repair";
        public const string GeneralRepair = "General Repair";
        public const string CycleRepair = "Cycle Repair";
        public const string FirearmBuild = "GS Firearm Build";

        /// <summary>Every type a job card can carry.</summary>
        public static readonly string[] All = { FirearmRepair, GeneralRepair, CycleRepair, FirearmBuild };

        /// <summary>The types always offered on a new job card.</summary>
        public static readonly string[] AlwaysOffered = { FirearmRepair, GeneralRepair, FirearmBuild };

        public static List<string> ForNewCard(IEnumerable<string> activeInTable)
        {
            // The list starts with the three always-offered types, then adds each known type found
            // active in the table, once only; cycle repairs can appear only this way. Unknown
            // names and a null table add nothing.
            var offer = new List<string>(AlwaysOffered);
            foreach (var type in activeInTable ?? Enumerable.Empty<string>())
            {
                var normalised = Normalize(type);
                if (normalised != null && !offer.Contains(normalised)) offer.Add(normalised);
            }
            return offer;
        }

        /// <summary>The stored name for a type, whatever case it arrives in, or null
        /// when it isn't one of the known types.</summary>
        public static string Normalize(string type)
        {
            var value = (type ?? "").Trim();
            // Matching ignores case and surrounding spaces, so " cycle repair " gives "Cycle
            // Repair".
            return All.FirstOrDefault(t => string.Equals(t, value, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The short label for a type.</summary>
        public static string LabelText(string type)
        {
            switch (Normalize(type))
            {
                case FirearmRepair: return "FA Repair";
                case GeneralRepair: return "Gen Repair";
                case CycleRepair: return "CY Repair";
                case FirearmBuild: return "FA Build";
                // An unknown type is shown trimmed as given, and null shows as empty.
                default: return (type ?? "").Trim();
            }
        }
    }
}
