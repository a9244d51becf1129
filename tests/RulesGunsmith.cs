/*
 * Pure rule checks on GunsmithRules, with no database: when a card may be sent to a gunsmith,
 * which dispatch actions are open at each leg of the trip, and how a card and its detail are
 * copied to the gunsmith and taken back on return. Every call gets its inputs and a fixed clock,
 * so results can be compared field by field. Inputs carry stray spaces and mixed case to show that
 * types, statuses and phone numbers are trimmed and matched without regard to case.
 */
using System;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    public class RulesGunsmithTests
    {
        /// <summary>
        /// A fixed instant stands in for the clock, so note entries and the remote card's date can
        /// be compared exactly.
        /// </summary>
        private static readonly DateTime Now = new DateTime(2024, 3, 10, 9, 15, 0);

        [Fact]
        public void WhyNotSendableGivesTheFirstRefusal()
        {
            var card = new JobCardRecord { JobCardType = "Firearm Repair", Status = "wip" };
            // A null card with the first flag on but the second off gives the switched-off
            // refusal. With the flags the other way round it asks for a save, so the switched-off
            // check wins over the unsaved card. The later cases show type and status matched after
            // trimming and ignoring case. The "already with a gunsmith" refusal depends on the
            // second argument, and the same card passes once it is false.
            Assert.Equal("Sending jobcards to an external gunsmith isn't switched on for you.", GunsmithRules.WhyNotSendable(null, true, false));
            Assert.Equal("Save the jobcard first.", GunsmithRules.WhyNotSendable(null, false, true));
            Assert.Equal("Cycle repairs can't be sent to a gunsmith.",
                GunsmithRules.WhyNotSendable(new JobCardRecord { JobCardType = " cycle repair ", Status = "DISPATCHED" }, true, true));
            Assert.Equal("The items on this jobcard are already with a gunsmith.", GunsmithRules.WhyNotSendable(card, true, true));
            Assert.Null(GunsmithRules.WhyNotSendable(card, false, true));
            Assert.Null(GunsmithRules.WhyNotSendable(new JobCardRecord { JobCardType = "Boat", Status = null }, false, true));
        }

        [Theory]
        [InlineData(" dispatched")]
        [InlineData("Awaiting Del")]
        [InlineData("INVOICED")]
        public void FinishedCardsAreNotSendable(string status)
        {
            var card = new JobCardRecord { JobCardType = "GS Firearm Build", Status = status };
            // Statuses are trimmed and compared without case, so " dispatched" and "INVOICED" both
            // count as finished.
            Assert.Equal("This jobcard is finished.", GunsmithRules.WhyNotSendable(card, false, true));
        }

        [Fact]
        public void NoRecordAllowsNothingAndAnUnsavedOneOnlySaving()
        {
            // A null dispatch gives an empty action list even with every flag on.
            Assert.Equal("", Flags.On(GunsmithRules.ActionsFor(null, true, true, true, true)));
            var fresh = GunsmithRules.NewDispatch(new JobCardRecord { JobNumber = "J1" }, 1, 2, "bob", Now);
            // Expected values are comma-separated action names in a fixed order. A fresh, unsaved
            // dispatch allows only saving and changing the gunsmith.
            Assert.Equal("Save,ChangeGunsmith", Flags.On(GunsmithRules.ActionsFor(fresh, true, true, true, true)));
        }

        [Theory]
        [InlineData(false, false, false, "NEW", false, true, false, "Save,ChangeGunsmith,Dispatch")]
        [InlineData(false, false, false, "NEW", false, false, false, "Save,ChangeGunsmith")]
        [InlineData(false, false, false, "NEW", true, true, false, "Save,ChangeGunsmith,BookAtGunsmith")]
        [InlineData(false, false, true, " open ", true, true, true, "Save,SendBuildChanges,Dispatch,CheckStatus")]
        [InlineData(false, false, true, "wip", true, true, true, "Save,Dispatch,CheckStatus")]
        [InlineData(false, false, true, "NEW", true, true, false, "Save,Dispatch,CheckStatus")]
        [InlineData(true, false, true, " dispatched", true, true, true, "CheckStatus,Receive,PrintNote")]
        [InlineData(true, false, true, "WIP", true, true, true, "CheckStatus,PrintNote")]
        [InlineData(true, false, false, "NEW", false, true, false, "Receive,PrintNote")]
        [InlineData(true, true, true, "DISPATCHED", true, true, true, "PrintNote")]
        public void ActionsFollowTheTripsLegs(bool dispatched, bool received, bool created, string status,
                                              bool linked, bool mayDispatch, bool isBuild, string expected)
        {
            // Arguments run dispatched, received, created, status, linked, may-dispatch, is-build.
            // Tracing the rows: an uncreated, linked record offers BookAtGunsmith in place of
            // Dispatch. Once created, ChangeGunsmith goes and CheckStatus appears. A build with
            // status " open " adds SendBuildChanges, but "wip" does not. After dispatch, Save and
            // Dispatch go, and Receive shows only for a " dispatched" or uncreated record. After
            // receipt only PrintNote is left.
            var d = new GunsmithDispatchRecord { Dispatched = dispatched, Received = received, JobCardCreated = created, Status = status };
            Assert.Equal(expected, Flags.On(GunsmithRules.ActionsFor(d, false, linked, mayDispatch, isBuild)));
        }

        private static JobCardRecord Ours()
        {
            // A branch card with untidy values: a type with a leading space, a blank JobCardStatus
            // and a home number padded with spaces. The order number ends up on an "ID number"
            // line.
            return new JobCardRecord
            {
                JobNumber = "J1", JobCardType = " firearm repair", Fault = "Jams", Remarks = "R", BillType = "WARRANTY",
                JobCardStatus = " ", Status = "WIP", CustomerNumber = "C001", CustomerName = "Jane Doe", OrderNumber = "8001015009087",
                TelCellNumber = "0821", TelHomeCode = "011", TelHomeNumber = " 5551234 ", Customer_Notes = "cn", Warehouse = "W1",
                CustReqDate = new DateTime(2024, 4, 1), ExpComDate = new DateTime(2024, 3, 20), Other = "None", Priority = 3,
                Location = "Safe", InvoiceNumber = "INV1", CreateUser = "BOB"
            };
        }

        private static string Lines(params string[] lines)
        {
            return string.Join(Environment.NewLine, lines);
        }

        [Fact]
        public void RemoteJobCardIsBilledToTheGunsmithAccountWhenNoContactIsGiven()
        {
            var gunsmith = new GunsmithInfo { CustomerAccount = "BR01", CustomerName = "Branch One" };
            // With no account contact, the remote card is billed to the gunsmith's account and
            // numbered G77. Our job number goes into OrderNumber, the status becomes NEW, the
            // priority is 0, the invoice number is empty and the creator is SYS. Phone numbers are
            // not copied into the phone fields but listed in Other, where the home code and the
            // trimmed number are joined as "011 5551234".
            var r = GunsmithRules.RemoteJobCard(Ours(), gunsmith, null, "G77", null, Now);

            Assert.Equal(new object[] { "G77", Now, "Firearm Repair", "Jams", "R", "J1", "WARRANTY", "FROM BRANCH", "NEW", (short)0, "None" },
                new object[] { r.JobNumber, r.DateTime, r.JobCardType, r.Fault, r.Remarks, r.OrderNumber, r.BillType, r.JobCardStatus, r.Status, r.Priority, r.Location });
            Assert.Equal(new object[] { "BR01", "Branch One", null, null, "cn", "W1", "", "SYS" },
                new object[] { r.CustomerNumber, r.CustomerName, r.Address1, r.TelCellNumber, r.Customer_Notes, r.Warehouse, r.InvoiceNumber, r.CreateUser });
            Assert.Equal(new DateTime(2024, 4, 1), r.CustReqDate);
            Assert.Equal(new DateTime(2024, 3, 20), r.ExpComDate);
            Assert.Equal(JobCardRules.NoteEntry(Now, "SYS", "Booked by branch jobcard J1 for Jane Doe"), r.Notes);
            Assert.Equal(Lines("Customer: Jane Doe (C001)", "ID number: 8001015009087", "Cell: 0821", "Home tel: 011 5551234", "Branch jobcard: J1"), r.Other);
            Assert.True(GunsmithRules.IsBookedByBranch(r));
        }

        [Fact]
        public void RemoteJobCardTakesOurAccountContactAndTheEndCustomer()
        {
            var ours = Ours();
            ours.JobCardStatus = "URGENT";
            var account = new CustomerContact { CustomerNumber = " ACC9 ", Name = "Our Shop", Address1 = "1 Main", TelCellNumber = "083" };
            var end = new CustomerContact { Name = " Sam ", IdNumber = "ID5", TelHomeNumber = "None", Email = "s@x.co" };
            // The account contact supplies billing: its number is trimmed to "ACC9", and its
            // address and cell are used. A non-blank JobCardStatus is kept. The end customer's
            // trimmed name heads Other and the note, but the number in brackets stays ours. A home
            // number of "None" gives no "Home tel" line, the email adds one, and the cell still
            // comes from our card.
            var r = GunsmithRules.RemoteJobCard(ours, new GunsmithInfo { CustomerAccount = "BR01", CustomerName = "Branch One" }, account, "G78", end, Now);

            Assert.Equal(new[] { "ACC9", "Our Shop", "1 Main", "083", "URGENT" },
                new[] { r.CustomerNumber, r.CustomerName, r.Address1, r.TelCellNumber, r.JobCardStatus });
            Assert.Equal(JobCardRules.NoteEntry(Now, "SYS", "Booked by branch jobcard J1 for Sam"), r.Notes);
            Assert.Equal(Lines("Customer: Sam (C001)", "ID number: ID5", "Cell: 0821", "Email: s@x.co", "Branch jobcard: J1"), r.Other);
        }

        [Fact]
        public void RemoteJobCardOfABranchBookedCardReadsNoIdNumberFromTheOrderNumber()
        {
            var ours = Ours();
            ours.Other = "Customer: Someone";
            ours.OrderNumber = "B55";
            ours.CustomerName = null;
            ours.TelCellNumber = ours.TelHomeNumber = null;
            // Because Other already starts with "Customer:", the order number "B55" is not shown
            // as an ID number. A null name leaves "Customer: (C001)" and a note without the " for"
            // part, and null phones give no phone lines.
            var r = GunsmithRules.RemoteJobCard(ours, new GunsmithInfo { CustomerAccount = "BR01" }, null, "G79", null, Now);

            Assert.Equal(JobCardRules.NoteEntry(Now, "SYS", "Booked by branch jobcard J1"), r.Notes);
            Assert.Equal(Lines("Customer: (C001)", "Branch jobcard: J1"), r.Other);
        }

        [Fact]
        public void RemoteDetailCopiesSentTypesUnderTheRemoteNumber()
        {
            var fa = new FirearmRepairDetail { ID = 4, JobNumber = "J1", SerialNumber = "S1", Make = "CZ", MagQty = 2, Scope = true, OwnerLicenseNumber = "L1" };
            // The copy is a new object with ID 0 and the remote job number, and other fields are
            // carried over. The original keeps "J1".
            var fc = Assert.IsType<FirearmRepairDetail>(GunsmithRules.RemoteDetail(fa, "G7"));
            Assert.NotSame(fa, fc);
            Assert.Equal(new object[] { 0, "G7", "S1", "CZ", (short?)2, true, "L1" },
                new object[] { fc.ID, fc.JobNumber, fc.SerialNumber, fc.Make, fc.MagQty, fc.Scope, fc.OwnerLicenseNumber });
            Assert.Equal("J1", fa.JobNumber);

            var gc = Assert.IsType<GeneralRepairDetail>(GunsmithRules.RemoteDetail(new GeneralRepairDetail { JobNumber = "J1", ItemDescription = "Kettle" }, "G7"));
            Assert.Equal("G7 Kettle", gc.JobNumber + " " + gc.ItemDescription);

            var build = new FirearmBuildDetail { id = 9, JobNumber = "J1", GSJobNumber = "NA", GunsmithID = 3, CustomerNumber = "C1", GSCustomerNumber = "BR01",
                BuildReference = "J1", Calibre = "308", BarrelFluting = true, SerialNumber = "TBA" };
            // For a build, both JobNumber and GSJobNumber become the remote number and id resets
            // to 0. GunsmithID, both customer numbers and BuildReference are kept as they were.
            var bc = Assert.IsType<FirearmBuildDetail>(GunsmithRules.RemoteDetail(build, "G7"));
            Assert.Equal(new object[] { 0, "G7", "G7", 3, "C1", "BR01", "J1", "308", true, "TBA" },
                new object[] { bc.id, bc.JobNumber, bc.GSJobNumber, bc.GunsmithID, bc.CustomerNumber, bc.GSCustomerNumber, bc.BuildReference, bc.Calibre, bc.BarrelFluting, bc.SerialNumber });

            // Cycle repairs and a null detail give no remote copy.
            Assert.Null(GunsmithRules.RemoteDetail(new CycleRepairDetail { SerialNumber = "C1" }, "G7"));
            Assert.Null(GunsmithRules.RemoteDetail(null, "G7"));
        }

        [Fact]
        public void DetailAfterReturnTakesBackAFilledSerialOrTheWholeBuildSpec()
        {
            var ours = new FirearmRepairDetail { JobNumber = "J1", SerialNumber = "TBA", Model = "M1" };
            // A blank returned serial gives null and leaves our "TBA" untouched.
            Assert.Null(GunsmithRules.DetailAfterReturn(ours, new FirearmRepairDetail { SerialNumber = "  ", Model = "M2" }));
            Assert.Equal("TBA", ours.SerialNumber);
            // A filled serial is trimmed and copied onto our own object, which is returned. Model
            // and job number stay ours.
            Assert.Same(ours, GunsmithRules.DetailAfterReturn(ours, new FirearmRepairDetail { SerialNumber = " SN9 ", Model = "M2" }));
            Assert.Equal("SN9 M1 J1", ours.SerialNumber + " " + ours.Model + " " + ours.JobNumber);

            var build = new FirearmBuildDetail { JobNumber = "J1", GSJobNumber = "G7", GunsmithID = 3, Calibre = "308", Finish = "Blued", SerialNumber = "TBA" };
            var theirs = new FirearmBuildDetail { JobNumber = "G7", GunsmithID = 0, Calibre = "6.5", Finish = null, SerialNumber = "B123", ThreadingCap = true };
            // For builds, the whole spec comes back, including a null Finish and the ThreadingCap
            // flag. JobNumber, GSJobNumber and GunsmithID stay ours even though the returned
            // values differ.
            Assert.Same(build, GunsmithRules.DetailAfterReturn(build, theirs));
            Assert.Equal(new object[] { "J1", "G7", 3, "6.5", null, "B123", true },
                new object[] { build.JobNumber, build.GSJobNumber, build.GunsmithID, build.Calibre, build.Finish, build.SerialNumber, build.ThreadingCap });

            // Mismatched detail types, and cycle repairs, give null.
            Assert.Null(GunsmithRules.DetailAfterReturn(new FirearmRepairDetail(), new FirearmBuildDetail { SerialNumber = "X" }));
            Assert.Null(GunsmithRules.DetailAfterReturn(new CycleRepairDetail(), new CycleRepairDetail { SerialNumber = "X" }));
        }
    }
}
