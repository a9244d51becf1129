/*
 * Checks QuoteExplosion.Plan, which turns quote lines into job card changes plus a customer note
 * listing the lines. Changes renders each change as one invariant-culture string, so a single
 * array compare covers action, part, quantity, price, total and the serial flag. Labour and
 * non-stock lines become tasks, new part numbers become AddPart and repeats become
 * AddToPartRequired. BOM lines are replaced by their components from the lookup.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    public class RulesQuoteExplosionTests
    {
        private static string[] Changes(QuoteApplication plan)
        {
            // Invariant culture keeps 0.3 printing as 0.3 on any machine; SN is appended only for
            // serialised changes.
            return plan.Changes.Select(c => string.Format(CultureInfo.InvariantCulture, "{0} {1} x{2} @{3} ={4}{5}",
                c.Action, c.PartNumber, c.Required, c.UnitPrice, c.Total, c.Serialised ? " SN" : "")).ToArray();
        }

        [Fact]
        public void PlainLinesBecomeTasksNewPartsOrMoreOfAPart()
        {
            var lines = new[]
            {
                new QuoteLineInfo { PartNumber = "LAB1", Description = "Labour", Quantity = 1, CostPrice = 50, Total = 50, LabourItem = true },
                new QuoteLineInfo { PartNumber = "FRT", Description = "Freight", Quantity = 1, CostPrice = 9, Total = 9, NonStock = true },
                new QuoteLineInfo { PartNumber = " ab1 ", Description = " Spring ", Quantity = 1, CostPrice = 4, Total = 6 },
                null,
                new QuoteLineInfo { PartNumber = " ", Description = "Blank" },
                new QuoteLineInfo { PartNumber = "P2", Description = "Pin", Quantity = 2.5, CostPrice = 1, Total = 3, Serialised = true },
                new QuoteLineInfo { PartNumber = "p2 ", Description = "Pin again", Quantity = 0.3, CostPrice = 1, Total = 0.3 },
                new QuoteLineInfo { PartNumber = "LAB1", Description = "Labour part", Quantity = 1, CostPrice = 2, Total = 2 },
            };

            // The fourth argument lists parts already on the card. Its padded AB1 matches the
            // line's ab1, so matching trims and ignores case, while the output keeps the line's
            // own trimmed spelling.
            var plan = QuoteExplosion.Plan(" Q1 ", lines, null, new[] { "AB1 " });

            // Traced: the null line and the blank part number drop out of both the changes and the
            // note. P2 at 2.5 gives x3, so halves round up. p2 at 0.3 gives x0 but keeps its 0.3
            // total, and it matches the P2 added two rows earlier. LAB1 as a plain part is a new
            // part, because the earlier LAB1 task is not counted.
            Assert.Equal(new[]
            {
                "AddTask LAB1 x1 @50 =50",
                "AddTask FRT x1 @9 =9",
                "AddToPartRequired ab1 x1 @4 =6",
                "AddPart P2 x3 @1 =3 SN",
                "AddToPartRequired p2 x0 @1 =0.3",
                "AddPart LAB1 x1 @2 =2",
            }, Changes(plan));
            // The quote number is trimmed, and descriptions are trimmed and numbered from 1.
            Assert.Equal("\r\nFROM Quotation : Q1\r\n1 : Labour\r\n2 : Freight\r\n3 : Spring\r\n4 : Pin\r\n5 : Pin again\r\n6 : Labour part\r\n",
                plan.CustomerNotes);
        }

        [Fact]
        public void AssembliesExplodeIntoComponentsScaledByTheLineQuantity()
        {
            var kit = new[]
            {
                new AssemblyComponentInfo { PartNumber = "C1", Qty = 1.5, Cost = 10, Total = 15, Serialised = true },
                new AssemblyComponentInfo { PartNumber = "FIT", Qty = 1, Cost = 5, Total = 5, LabourItem = true },
                new AssemblyComponentInfo { PartNumber = "SHIP", Qty = 1, Cost = 3, Total = 3, NonStock = true },
            };
            var lookup = new Dictionary<string, AssemblyComponentInfo[]>
            {
                { "KIT", kit },
                { "KIT2", new[] { new AssemblyComponentInfo { PartNumber = "c1", Qty = 1.5, Cost = 10, Total = 15 } } },
                { "GONE", null },
            };
            var lines = new[]
            {
                new QuoteLineInfo { PartNumber = "KIT", Description = "Kit", Quantity = 2, CostPrice = 99, Total = 99, BOM = true },
                new QuoteLineInfo { PartNumber = "KIT2", Description = "Small kit", Quantity = 0.4, BOM = true },
                new QuoteLineInfo { PartNumber = "GONE", Description = "Old kit", Quantity = 1, BOM = true },
            };

            // Traced: KIT at quantity 2 doubles each component. C1 needs 1.5 × 2 = 3 at unit cost
            // 10 for 30, and the labour and non-stock components become tasks; the kit line's own
            // 99 is not used. KIT2 at 0.4 yields x2 and =15 rather than 0.6 and 6, and it matches
            // C1 from the first kit. GONE has a null component list and adds nothing.
            var plan = QuoteExplosion.Plan("Q2", lines, p => lookup[p], null);

            Assert.Equal(new[]
            {
                "AddPart C1 x3 @10 =30 SN",
                "AddTask FIT x2 @5 =10",
                "AddTask SHIP x2 @3 =6",
                "AddToPartRequired c1 x2 @10 =15",
            }, Changes(plan));
            // The note lists the kit lines themselves, including one that had no components.
            Assert.Equal("\r\nFROM Quotation : Q2\r\n1 : Kit\r\n2 : Small kit\r\n3 : Old kit\r\n", plan.CustomerNotes);
        }

        [Fact]
        public void NoLookupAndNoQuoteNumberStillWriteTheNote()
        {
            // With no lookup, a BOM line is not exploded and yields no change; a null quote number
            // leaves the header empty after the colon.
            var plan = QuoteExplosion.Plan(null, new[] { new QuoteLineInfo { PartNumber = "KIT", Description = "Kit", BOM = true } }, null, null);
            Assert.Empty(plan.Changes);
            Assert.Equal("\r\nFROM Quotation : \r\n1 : Kit\r\n", plan.CustomerNotes);
        }
    }
}
