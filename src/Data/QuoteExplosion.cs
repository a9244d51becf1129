/*
 * Plans, without writing anything, what an accepted quotation does to a jobcard. Plan walks the
 * quote lines in order and expands assembly lines through the components lookup. It passes each
 * resulting item to Add, which marks it a task, a new part or more of a part already present. Part
 * numbers on the jobcard seed a set that Add grows, so a part repeated later in the same quote
 * becomes a part-required addition. Plan also builds the numbered customer note.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// One quotation line, with what the stock master says about the part it
    /// names.
    /// </summary>
    public class QuoteLineInfo
    {
        /// <summary>The line's part number — the matching key.</summary>
        public string PartNumber;
        public string Description;
        /// <summary>
        /// May be fractional; Plan rounds it to whole units.
        /// </summary>
        public double Quantity;

        /// <summary>The line's cost price.</summary>
        public double CostPrice;

        public double Total;
        public bool LabourItem;
        public bool NonStock;
        public bool Serialised;

        /// <summary>The part is an assembly — explode it into its components.</summary>
        public bool BOM;
    }

    /// <summary>One component of an assembly, for exploding it into a quote.</summary>
    public class AssemblyComponentInfo
    {
        public string PartNumber;
        public string Description;
        /// <summary>
        /// The quantity for one assembly; Plan multiplies it by the quote line's quantity.
        /// </summary>
        public double Qty;
        public double Cost;
        public double Total;
        public bool LabourItem;
        public bool NonStock;
        public bool Serialised;
    }

    /// <summary>
    /// One change a quotation makes to a jobcard, planned here and written by
    /// the form.
    /// </summary>
    public class QuoteLineChange
    {
        public QuoteLineAction Action;

        /// <summary>The part number, trimmed.</summary>
        public string PartNumber;
        public string Description;

        /// <summary>Whole units the line asks for.</summary>
        public int Required;

        /// <summary>The cost of one unit.</summary>
        public double UnitPrice;

        /// <summary>The line's total.</summary>
        public double Total;

        public bool Serialised;
    }

    public enum QuoteLineAction
    {
        /// <summary>A task / labour / non-stock line.</summary>
        AddTask,
        /// <summary>A part not in part required yet.</summary>
        AddPart,
        /// <summary>A part already in part required.</summary>
        AddToPartRequired,
    }

    /// <summary>
    /// What applying one quotation makes of a jobcard: the changes, and the
    /// note that ties the jobcard back to the quote.
    /// </summary>
    public class QuoteApplication
    {
        /// <summary>
        /// Kept in quote order, with an assembly's components in the order the lookup returns them.
        /// </summary>
        public List<QuoteLineChange> Changes = new List<QuoteLineChange>();

        /// <summary>
        /// The note for the jobcard's notes: "FROM Quotation : " and the quote
        /// number, then one numbered line per quote line with its description,
        /// each on its own line.
        /// </summary>
        public string CustomerNotes = "";
    }

    /// <summary>
    /// Plans applying a quotation to a jobcard: assembly lines are exploded
    /// into their components, with the line's quantity (at least 1) times
    /// each component's quantity and total; part numbers already on the
    /// jobcard or earlier in the quote are added to part required.
    /// </summary>
    public static class QuoteExplosion
    {
        /// <summary>
        /// Everything applying the quotation would do to the jobcard.
        /// </summary>
        public static QuoteApplication Plan(
            string quoteNumber,
            IEnumerable<QuoteLineInfo> lines,
            Func<string, IEnumerable<AssemblyComponentInfo>> components,
            IEnumerable<string> existingParts)
        {
            var result = new QuoteApplication();

            // Parts already on the jobcard, and parts new within this quote,
            // are matched by their trimmed part number ignoring case.
            var parts = new HashSet<string>((existingParts ?? Enumerable.Empty<string>()).Select(Key),
                                            StringComparer.OrdinalIgnoreCase);

            // A null quote number gives just "FROM Quotation : ".
            var note = new List<string> { "FROM Quotation : " + (quoteNumber ?? "").Trim() };
            var itemNumber = 1;

            foreach (var line in lines ?? Enumerable.Empty<QuoteLineInfo>())
            {
                // Skipped lines add no change and no note line, and use up no note number.
                if (line == null || string.IsNullOrWhiteSpace(line.PartNumber))
                    continue;

                if (line.BOM)
                {
                    // A missing lookup, or one returning null, plans nothing for the assembly, but
                    // its note line is still written.
                    foreach (var c in components?.Invoke(line.PartNumber) ?? Enumerable.Empty<AssemblyComponentInfo>())
                    {
                        // Line quantity 2 and component quantity 1.5 give 3 units. Line quantity
                        // 0.4 counts as 1, so 1.5 rounds to 2. The total scales the same way, but
                        // the unit cost does not.
                        var qty = Quantity(c.Qty * Math.Max(1, line.Quantity));
                        var total = c.Total * Math.Max(1, line.Quantity);
                        Add(result, parts, c.PartNumber, c.Description, qty, c.Cost, total,
                            c.LabourItem || c.NonStock, c.Serialised);
                    }
                }
                else
                {
                    // A plain line keeps its own cost and total and gets no minimum of 1, so
                    // quantity 0.3 plans 0 units.
                    Add(result, parts, line.PartNumber, line.Description, Quantity(line.Quantity),
                        line.CostPrice, line.Total, line.LabourItem || line.NonStock, line.Serialised);
                }

                // An assembly gets one note line under its own description, not one per component.
                note.Add(itemNumber + " : " + (line.Description ?? "").Trim());
                itemNumber++;
            }

            // Quote "Q1" with one line "Stock" gives "\r\nFROM Quotation : Q1\r\n1 : Stock\r\n".
            result.CustomerNotes = "\r\n" + string.Join("\r\n", note) + "\r\n";
            return result;
        }

        private static void Add(QuoteApplication result, HashSet<string> parts,
                                string partNumber, string description, int qty,
                                double cost, double total, bool isTask, bool serialised)
        {
            var change = new QuoteLineChange
            {
                PartNumber  = (partNumber ?? "").Trim(),
                Description = description ?? "",
                Required    = qty,
                UnitPrice   = cost,
                Total       = total,
                Serialised  = serialised,
            };

            // Tasks are tested first and never enter the set, so a labour line does not make a
            // later stock line with the same number count as existing.
            if (isTask)
                change.Action = QuoteLineAction.AddTask;
            else if (parts.Contains(Key(partNumber)))
                change.Action = QuoteLineAction.AddToPartRequired;
            else
            {
                // The first sighting registers the key, so "ab1" twice in one quote plans AddPart
                // then AddToPartRequired. If "AB1 " is already on the jobcard, both become
                // AddToPartRequired.
                change.Action = QuoteLineAction.AddPart;
                parts.Add(Key(partNumber));
            }

            result.Changes.Add(change);
        }

        /// <summary>
        /// Rounds to whole units, halves away from zero.
        /// </summary>
        private static int Quantity(double q)
        {
            // 2.5 gives 3, -2.5 gives -3, and 2.4 gives 2.
            return (int)Math.Round(q, MidpointRounding.AwayFromZero);
        }

        // Part numbers match by their trimmed text.
        private static string Key(string partNumber)
        {
            // Only trimming happens here; the set's comparer supplies the case-blind match.
            return (partNumber ?? "").Trim();
        }
    }
}
