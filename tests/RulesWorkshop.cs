/*
 * Checks WorkshopRules for service dockets: validation messages, seeding a new docket from a job
 * card and its detail, and marking a docket returned. A docket from NewDocket is expected to fail
 * ValidateDocket until a supplier is chosen, so the two are tested together. Now is fixed so date
 * fields compare exactly.
 */
using System;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    public class RulesWorkshopTests
    {
        private static readonly DateTime Now = new DateTime(2024, 3, 10, 16, 45, 0);

        [Fact]
        public void ValidateDocketNeedsAJobcardAndAWholeSupplier()
        {
            // The checks run in order: missing docket, blank job number, then supplier, which
            // needs both a number and a non-blank name.
            Assert.Equal("There is no service docket to save.", WorkshopRules.ValidateDocket(null));
            Assert.Equal("A service docket belongs to a jobcard.", WorkshopRules.ValidateDocket(new ServiceDocketRecord { JobNumber = " " }));
            Assert.Equal("Please pick the supplier the item goes to.",
                WorkshopRules.ValidateDocket(new ServiceDocketRecord { JobNumber = "J1", SupplierName = "Fixit" }));
            Assert.Equal("Please pick the supplier the item goes to.",
                WorkshopRules.ValidateDocket(new ServiceDocketRecord { JobNumber = "J1", SupplierNumber = "S1", SupplierName = "  " }));
            Assert.Null(WorkshopRules.ValidateDocket(new ServiceDocketRecord { JobNumber = "J1", SupplierNumber = "S1", SupplierName = "Fixit" }));
        }

        [Fact]
        public void NewDocketIsSeededFromTheCardAndItsFirearmDetail()
        {
            var card = new JobCardRecord { JobNumber = "J1", CustomerName = " Jane " };
            // The serial is 35 characters behind padding; the docket keeps 30 after trimming, and
            // Model is trimmed too.
            var detail = new FirearmRepairDetail { SerialNumber = "  " + new string('9', 35), Model = " M1 " };
            var d = WorkshopRules.NewDocket("SD5", card, detail, " bob ", Now);

            // RequestDate keeps the full time while CourierDate takes only its date. The user is
            // trimmed and upper-cased, and Notes is empty for a firearm detail.
            Assert.Equal(new object[] { "SD5", "J1", Now, "BOB", "Jane", Now.Date, new string('9', 30), "M1", "" },
                new object[] { d.ServiceDocketNumber, d.JobNumber, d.RequestDate, d.UserName, d.CustomerName, d.CourierDate, d.SerialNumber, d.Model, d.Notes });
            // String concatenation turns null into empty text, so this assert holds whether each
            // field is null or empty.
            Assert.Equal("", d.Courier + d.TrackingNo + d.InvoiceNumber + d.ReturnedDate + d.ReturnedUser + d.PurchaseDate + d.WarrantyPeriod + d.PrintedBy);
            Assert.Null(d.SupplierNumber);
            Assert.False(d.Closed);
            Assert.Equal("Please pick the supplier the item goes to.", WorkshopRules.ValidateDocket(d));
        }

        [Fact]
        public void NewDocketTakesSerialModelOrNotesByDetailClass()
        {
            // Joins serial, model and notes with bars so each detail class is checked in one
            // compare.
            Func<object, string> item = detail =>
            {
                var d = WorkshopRules.NewDocket("SD1", new JobCardRecord { JobNumber = "J1" }, detail, "bob", Now);
                return d.SerialNumber + "|" + d.Model + "|" + d.Notes;
            };
            Assert.Equal("C9|X5|", item(new CycleRepairDetail { SerialNumber = "C9", Model = "X5" }));
            // A build detail puts Calibre in Model and drops ActionType. A general repair's
            // description goes to Notes, and a null detail leaves all three empty.
            Assert.Equal("TBA|308|", item(new FirearmBuildDetail { SerialNumber = "TBA", Calibre = "308", ActionType = "Bolt" }));
            Assert.Equal("||Kettle", item(new GeneralRepairDetail { ItemDescription = "Kettle" }));
            Assert.Equal("||", item(null));

            // With no card or user the docket is still built, with empty text in their place, and
            // validation then stops at the job number.
            var orphan = WorkshopRules.NewDocket("SD2", null, null, null, Now);
            Assert.Equal("||", orphan.JobNumber + "|" + orphan.CustomerName + "|" + orphan.UserName);
            Assert.Equal("A service docket belongs to a jobcard.", WorkshopRules.ValidateDocket(orphan));
        }

        [Fact]
        public void MarkReturnedClosesTheDocketWithTimeAndUser()
        {
            var d = new ServiceDocketRecord { JobNumber = "J1", ReturnedDate = "", ReturnedUser = "" };
            WorkshopRules.MarkReturned(d, " ann ", Now);
            Assert.True(d.Closed);
            // ReturnedDate holds the current-culture text of the time.
            Assert.Equal(Now.ToString(), d.ReturnedDate);
            Assert.Equal("ANN", d.ReturnedUser);
        }
    }
}
