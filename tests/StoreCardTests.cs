/*
 * Exercises JobCardStore directly against the database supplied by the StoreDb fixture. Each test
 * creates cards under numbers from the fixture, drives them through the store's create, save,
 * search, status, quote, note and order calls, and checks both the returned objects and raw rows
 * read back with db.Scalar. Card and Rifle are shared builders that the screen tests also use.
 * Along the way the tests show that the store matches job numbers ignoring case and trailing
 * spaces, stores user names in upper case and returns status history newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    /// <summary>Cards through the store as the card, list and WIP screens call it.</summary>
    [Collection("store")]
    public class StoreCardTests
    {
        /// <summary>
        /// Supplied by xUnit as the fixture of the store collection; tests in one collection do not
        /// run in parallel.
        /// </summary>
        readonly StoreDb db;
        JobCardStore S { get { return db.Store; } }
        public StoreCardTests(StoreDb db) { this.db = db; }

        /// <summary>
        /// Builds a header with fixed values; customer is overridable so the search tests can put
        /// awkward characters in the name.
        /// </summary>
        internal static JobCardRecord Card(string job, string type, string customer = "Ann Smith")
        {
            return new JobCardRecord
            {
                JobNumber = job, JobCardType = type, CustomerNumber = "C100", CustomerName = customer, JobCardStatus = "BOOKED IN",
                BillType = "Chargeable", Location = "Front Desk", DateTime = DateTime.Now, Fault = "Does not work", Priority = 2, TelCellNumber = "0821234567"
            };
        }

        /// <summary>
        /// Serial varies per card so a search can find a card by it.
        /// </summary>
        internal static FirearmRepairDetail Rifle(string serial)
        {
            return new FirearmRepairDetail { SerialNumber = serial, OwnerLicenseNumber = "LIC1", Make = "Howa", Model = "1500", ProductType = "Rifle", MagQty = 2, Scope = true, LicenseExpiryDate = new DateTime(2030, 1, 2) };
        }

        [Fact]
        public void CreateCard_WritesHeaderHistoryAndTask_AndRefusesATakenNumber()
        {
            var job = db.Next("JC");
            S.CreateJobCard(Card(job, "Firearm Repair"), Rifle("SN-" + job), "tester");

            // A lower-case number with a trailing space still finds the card.
            var jc = S.GetJobCard(job.ToLowerInvariant() + " ");
            Assert.NotNull(jc);
            Assert.Equal(job, jc.JobNumber);
            // Status starts as NEW even though the header was built with JobCardStatus set; the
            // two are separate fields.
            Assert.Equal("NEW", jc.Status);
            Assert.Equal("Ann Smith", jc.CustomerName);
            Assert.Equal((short)2, jc.Priority);
            // The user passed as "tester" is stored upper-cased.
            Assert.Equal("TESTER", jc.CreateUser);
            var h = S.GetStatusHistory(job);
            Assert.Equal("NEW", Assert.Single(h).Status);
            Assert.Equal("TESTER", h[0].User);
            Assert.NotNull(h[0].Date);
            // Creating a card also creates exactly one task.
            Assert.Single(S.GetTasks(job));

            var f = (FirearmRepairDetail)S.GetDetail("Firearm Repair", job);
            Assert.Equal("SN-" + job, f.SerialNumber);
            Assert.Equal((short)2, f.MagQty);
            Assert.True(f.Scope);
            Assert.Equal(new DateTime(2030, 1, 2), f.LicenseExpiryDate);

            // The same number in lower case counts as taken; the check on the next line shows that
            // a longer number is not matched by prefix.
            var ex = Assert.Throws<InvalidOperationException>(() => S.CreateJobCard(Card(job.ToLowerInvariant(), "Firearm Repair"), Rifle("X"), "tester"));
            Assert.Contains("already exists", ex.Message);
            Assert.Null(S.GetJobCard(job + "X"));
        }

        [Fact]
        public void SaveCard_UpdatesEachDetailType_AndNotesTheStatusCodeChange()
        {
            var g = db.Next("JG");
            S.CreateJobCard(Card(g, "General Repair"), new GeneralRepairDetail { ItemDescription = "Kettle" }, "tester");
            var jc = S.GetJobCard(g);
            // Changing the status code on save must also leave a note naming the new code.
            jc.JobCardStatus = "WAITING PARTS";
            jc.Fault = "Leaks";
            S.SaveJobCard(jc, new GeneralRepairDetail { ItemDescription = "Big kettle" }, "tester");
            jc = S.GetJobCard(g);
            Assert.Equal("WAITING PARTS", jc.JobCardStatus);
            Assert.Equal("Leaks", jc.Fault);
            Assert.Contains("WAITING PARTS", jc.Notes);
            Assert.Equal("Big kettle", ((GeneralRepairDetail)S.GetDetail("General Repair", g)).ItemDescription);

            var c = db.Next("JY");
            S.CreateJobCard(Card(c, "Cycle Repair"), new CycleRepairDetail { Make = "Giant", SerialNumber = "CY1", EstimatedCost = 120.5, Brakes = true }, "tester");
            // Brakes is not set in the saved detail and reads back false, so the detail is
            // replaced, not merged.
            S.SaveJobCard(S.GetJobCard(c), new CycleRepairDetail { Make = "Giant", SerialNumber = "CY1", EstimatedCost = 99.25, Chain = true, Other = true }, "tester");
            var cy = (CycleRepairDetail)S.GetDetail("Cycle Repair", c);
            Assert.Equal(99.25, cy.EstimatedCost);
            Assert.True(cy.Chain && cy.Other);
            Assert.False(cy.Brakes);

            var b = db.Next("JB");
            S.CreateJobCard(Card(b, "GS Firearm Build"), new FirearmBuildDetail { BuildReference = "M21", Calibre = ".308", GunsmithID = 4, BarrelFluting = true }, "tester");
            S.SaveJobCard(S.GetJobCard(b), new FirearmBuildDetail { BuildReference = "M21B", Calibre = "6.5", GunsmithID = 4, ThreadingCap = true }, "tester");
            var bd = (FirearmBuildDetail)S.GetDetail("GS Firearm Build", b);
            Assert.Equal("M21B", bd.BuildReference);
            Assert.Equal(4, bd.GunsmithID);
            Assert.True(bd.ThreadingCap);
            Assert.False(bd.BarrelFluting);
            // Still one build row after saving: the save updates the row instead of inserting
            // another.
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.JobCardFABuild WHERE JobNumber = @j", "@j", b)));
        }

        [Fact]
        public void Search_AppliesEachFilter()
        {
            var tag = db.Next("Q") + "Z";
            var a = tag + "A";
            var b = tag + "B";
            var c = tag + "C";
            // Had % and _ been wildcards, the second name would match the search "50%_x" as well;
            // only the first matching shows the text is taken literally.
            var ca = Card(a, "Firearm Repair", "Rate 50%_x off");
            ca.DateTime = DateTime.Today.AddDays(-10);
            S.CreateJobCard(ca, Rifle("SERIAL-" + tag), "tester");
            var cb = Card(b, "General Repair", "Rate 50ab x off");
            cb.Location = "Back Room";
            cb.JobCardStatus = "URGENT";
            S.CreateJobCard(cb, new GeneralRepairDetail { ItemDescription = "Lamp" }, "tester");
            S.CreateJobCard(Card(c, "Cycle Repair"), new CycleRepairDetail { SerialNumber = "BIKE" }, "tester");
            // Opening c moves it to OPEN, which the status filter below relies on.
            S.MarkOpened(c, "tester");
            var task = S.GetAssignableTasks(b).First();
            // Assigning b gives the technician filter something to find.
            S.AssignTechnician(b, "boss", "Mike", task.ID, task.Description);

            // Keeps only this test's cards and sorts them, so rows from other tests cannot disturb
            // the comparisons.
            Func<JobCardFilter, List<string>> find = f => S.Search(f).Select(x => x.JobNumber).Where(x => x.StartsWith(tag)).OrderBy(x => x).ToList();
            Assert.Equal(new[] { a, b, c }, find(new JobCardFilter { Text = tag }));
            Assert.Equal(new[] { a }, find(new JobCardFilter { Text = "50%_x" }));
            Assert.Equal(new[] { a }, find(new JobCardFilter { Text = "serial-" + tag.ToLowerInvariant() }));
            // Status values match ignoring case; only c has been opened without being assigned.
            Assert.Equal(new[] { c }, find(new JobCardFilter { Text = tag, Statuses = new List<string> { "open" } }));
            // An empty status list returns nothing, whereas leaving Statuses unset does not
            // filter.
            Assert.Empty(find(new JobCardFilter { Text = tag, Statuses = new List<string>() }));
            Assert.Equal(new[] { a, c }, find(new JobCardFilter { Text = tag, Types = new List<string> { "Firearm Repair", "cycle repair" } }));
            Assert.Equal(new[] { b }, find(new JobCardFilter { Text = tag, Location = "back room" }));
            Assert.Equal(new[] { b }, find(new JobCardFilter { Text = tag, JobCardStatus = "Urgent" }));
            Assert.Equal(new[] { b }, find(new JobCardFilter { Text = tag, Technician = "mike" }));
            // a is dated ten days back, so only b and c fall in yesterday to today; the next
            // range, eleven to two days back, holds only a.
            Assert.Equal(new[] { b, c }, find(new JobCardFilter { Text = tag, From = DateTime.Today.AddDays(-1), To = DateTime.Today }));
            Assert.Equal(new[] { a }, find(new JobCardFilter { Text = tag, From = DateTime.Today.AddDays(-11), To = DateTime.Today.AddDays(-2) }));

            var item = S.Search(new JobCardFilter { Text = a }).Single();
            Assert.Equal("SERIAL-" + tag, item.SerialNumber);
            Assert.Equal("Howa", item.Make);
            Assert.Equal("Lamp", S.Search(new JobCardFilter { Text = b }).Single().Item);
            // MaxRows caps the result even when several cards match.
            Assert.Single(S.Search(new JobCardFilter { Text = tag, MaxRows = 1 }));
        }

        [Fact]
        public void StatusMoves_AssignCompleteInvoice_KeepHistoryNotesAndWip()
        {
            var j = db.Next("JS");
            S.CreateJobCard(Card(j, "General Repair"), new GeneralRepairDetail { ItemDescription = "Radio" }, "tester");
            // The first open returns the new status; opening again returns null.
            Assert.Equal("OPEN", S.MarkOpened(j, "tester"));
            Assert.Null(S.MarkOpened(j, "tester"));

            var task = Assert.Single(S.GetAssignableTasks(j));
            S.AssignTechnician(j, "boss", "Mike", task.ID, task.Description);
            Assert.Empty(S.GetAssignableTasks(j));
            // The technician is matched ignoring case and trailing spaces.
            Assert.True(S.TechnicianHasOpenTask(j, "MIKE "));
            Assert.Equal("Mike", S.GetTechnicianOnTask(j, task.ID));
            // A task that already has a technician cannot be assigned again.
            Assert.Throws<InvalidOperationException>(() => S.AssignTechnician(j, "boss", "Sue", task.ID, task.Description));
            var card = S.GetJobCard(j);
            Assert.Equal("WIP", card.Status);
            Assert.Equal("Mike", card.Technician);
            Assert.Contains("Assigned", card.Notes);
            Assert.Contains(S.GetWorkInProgress(null), w => w.JobNumber == j && w.Technician == "Mike");
            Assert.Contains(S.GetWorkInProgress("MIKE"), w => w.JobNumber == j);
            Assert.Equal("Mike", S.GetTasks(j).Single().Technician);

            // A running time row with WIP set, so completion can be seen clearing it.
            db.Exec("INSERT INTO dbo.JobTechTimes (JobNumber, Technician, StartTime, WIP) VALUES (@j, 'Mike', @t, 1)", "@j", j, "@t", DateTime.Now);
            S.CompleteJob(j, "boss", false, false);
            card = S.GetJobCard(j);
            Assert.Equal("COMPLETE", card.Status);
            Assert.NotNull(card.CompleteDate);
            Assert.DoesNotContain(S.GetWorkInProgress(null), w => w.JobNumber == j);
            Assert.True(S.GetTasks(j).Single().Completed);
            Assert.Equal(false, db.Scalar("SELECT WIP FROM dbo.JobTechTimes WHERE JobNumber = @j", "@j", j));

            db.Exec("INSERT INTO dbo.InvoiceHeader (InvoiceNumber, JobNumber, TransactionClosed) VALUES (@i, @j, 1)", "@i", "I1" + j, "@j", j);
            db.Exec("INSERT INTO dbo.InvoiceHeader (InvoiceNumber, JobNumber, TransactionClosed) VALUES (@i, @j, NULL)", "@i", "I2" + j, "@j", j);
            // With one closed invoice and one whose flag is NULL, the job still counts as closed.
            Assert.True(S.IsInvoiceClosed(j));
            // The invoice number is stored trimmed.
            S.MarkInvoiced(j, "boss", " INV9 ", true);
            S.ChangeStatus(j, "boss", "DISPATCHED", "Collected by owner");
            card = S.GetJobCard(j);
            Assert.Equal("INV9", card.InvoiceNumber);
            Assert.Equal("DISPATCHED", card.Status);
            Assert.NotNull(card.CollectDate);
            Assert.Contains("Collected by owner", card.Notes);
            // History is newest first; the invoicing call adds both INVOICED and AWAITING DEL
            // between COMPLETE and DISPATCHED.
            Assert.Equal(new[] { "DISPATCHED", "AWAITING DEL", "INVOICED", "COMPLETE", "WIP", "OPEN", "NEW" },
                S.GetStatusHistory(j).Select(h => h.Status).ToArray());
            // Newer entries come earlier in the notes text.
            Assert.True(card.Notes.IndexOf("DISPATCHED") < card.Notes.IndexOf("COMPLETE"));
        }

        [Fact]
        public void CustomerContact_WithABlankInitial_HasOneSpaceBetweenTitleAndName()
        {
            var cust = db.Next("CT");
            // A single-space initial must not leave a double space in the contact name.
            db.Exec("INSERT INTO dbo.Customer (CustomerNumber, Title, Initial, CustomerName) VALUES (@c, 'Mr', ' ', 'Botha')", "@c", cust);
            Assert.Equal("Mr Botha", S.GetCustomerContact(cust).Name);
        }

        [Fact]
        public void AcceptedQuote_IsAppliedOnce_AndNotesReachTheCustomer()
        {
            var j = db.Next("JQ");
            var q = "Q" + j;
            var cust = "CU" + j;
            db.Exec("INSERT INTO dbo.Customer (CustomerNumber, CustomerName, Notes) VALUES (@c, 'Bob', 'old')", "@c", cust);
            var jc = Card(j, "General Repair");
            jc.CustomerNumber = cust;
            S.CreateJobCard(jc, new GeneralRepairDetail { ItemDescription = "Safe" }, "tester");
            // The job number is stored with a trailing space and the quote marked accepted, with
            // no part of it applied yet.
            db.Exec("INSERT INTO dbo.JobCardQuotes (JobNumber, QuoteNumber, Accepted, PartsUpdated, LabourUpdated, NotesUpdated) VALUES (@j, @q, 1, 0, 0, 0)", "@j", j + " ", "@q", q);
            // LAB1 is a labour item and P1 a serialised stock part.
            db.Exec("INSERT INTO dbo.Inventory (PartNumber, LabourItem, NonStockItem, Serialised, BOM) VALUES ('LAB1', 1, 0, 0, 0), ('P1', 0, 0, 1, 0)");
            // The two P1 lines, 2 and 3, merge into one part needing 5; LAB1 becomes a task; the
            // zero-quantity NONE line adds nothing.
            db.Exec("INSERT INTO dbo.QuoteLine (QuoteNumber, PartNumber, Description, Quantity, CostPrice, DiscountedTotal) VALUES (@q, 'LAB1', 'Strip and clean', 1, 100, 100), (@q, 'P1', 'Spring', 2, 10, 20), (@q, 'P1', 'Spring', 3, 10, 30), (@q, 'NONE', 'Nothing', 0, 0, 0)", "@q", q);

            Assert.Equal(new[] { q }, S.ApplyAcceptedQuotes(j).ToArray());
            // Once applied the quote's flags are set, so a second call applies nothing.
            Assert.Empty(S.ApplyAcceptedQuotes(j));
            var part = Assert.Single(S.GetParts(j));
            Assert.Equal(5, part.Required);
            Assert.True(part.IsSerialised);
            Assert.Contains(S.GetTasks(j), t => t.PartNumber == "LAB1");
            // The task created with the card plus the labour task from the quote.
            Assert.Equal(2, S.GetTasks(j).Count);
            var link = Assert.Single(S.GetQuotes(j));
            Assert.True(link.PartsUpdated && link.LabourUpdated && link.NotesUpdated);

            // A note flagged true is appended to the customer's own notes after the earlier text.
            S.AddNote(j, "tester", "Ready Friday", true);
            var notes = Convert.ToString(db.Scalar("SELECT Notes FROM dbo.Customer WHERE CustomerNumber = @c", "@c", cust));
            Assert.StartsWith("old", notes);
            Assert.Contains("Ready Friday", notes);
            S.AddOrder(j, "PO1", "S1");
            // The order number matches ignoring case and trailing spaces, so this adds no second
            // order.
            S.AddOrder(j, "po1 ", "S1");
            Assert.Equal("PO1", Assert.Single(S.GetOrders(j)).OrderNumber);
        }
    }
}
