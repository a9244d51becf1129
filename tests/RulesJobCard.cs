/*
 * Checks the job card rules in JobCardRules, JobStatus and JobCardTypes by calling them with plain
 * values and comparing what they return. Action sets are compared as the comma-joined names of
 * their true bool fields, built by Flags.On. One string assert therefore covers every flag at
 * once, and a flag turned on by mistake fails as surely as one left off. The other tests cover
 * validation messages, status steps, note and SMS text, product labels and type lists. Each test
 * builds its own inputs.
 */
using System;
using System.Linq;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    /// <summary>Names of the true bool fields of an actions object, in declaration order.</summary>
    internal static class Flags
    {
        /// <summary>
        /// Type.GetFields with no binding flags returns public fields only, so a flag declared as a
        /// property is never listed. The type check runs before the cast because &amp;&amp;
        /// short-circuits, so non-bool fields are skipped rather than cast. An object with no true
        /// flags gives an empty string.
        /// </summary>
        public static string On(object actions)
        {
            return string.Join(",", actions.GetType().GetFields()
                .Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(actions))
                .Select(f => f.Name));
        }
    }

    public class RulesJobCardTests
    {
        /// <summary>
        /// The six flags a new card is expected to offer: saving and editing only, with no workflow
        /// action such as Assign or Invoice.
        /// </summary>
        private const string Edits = "Save,EditFaultAndDates,EditCustomer,EditCustomerNotes,EditBillType,EditDetail";

        /// <summary>
        /// The second argument marks the card as new. With COMPLETE status, an invoice number and
        /// every right it still yields only Edits, so newness is expected to outrank status, rights
        /// and invoice.
        /// </summary>
        [Fact]
        public void NewCardAllowsOnlySavingAndEditingWhateverTheStatus()
        {
            var a = JobCardRules.ActionsFor("COMPLETE", true, false, "INV1", JobCardRights.All);
            Assert.Equal(Edits, Flags.On(a));
        }

        /// <summary>
        /// Statuses arrive padded and in mixed case, so the rules are expected to trim and ignore
        /// case. Along the rows, NEW and OPEN match. WIP gives up EditCustomer and gains Complete.
        /// COMPLETE trades the customer edits and Assign, Quote and Order for Invoice and CloseJob.
        /// INVOICED keeps four flags, AWAITING DEL adds Dispatch, and DISPATCHED leaves only
        /// ViewDispatchNote.
        /// </summary>
        [Theory]
        [InlineData(" new ", "Save,EditFaultAndDates,EditCustomer,EditCustomerNotes,EditBillType,EditDetail,Assign,Quote,Order,ServiceDocket")]
        [InlineData("Open", "Save,EditFaultAndDates,EditCustomer,EditCustomerNotes,EditBillType,EditDetail,Assign,Quote,Order,ServiceDocket")]
        [InlineData("wip", "Save,EditFaultAndDates,EditCustomerNotes,EditBillType,EditDetail,Assign,Quote,Order,Complete,ServiceDocket")]
        [InlineData("COMPLETE", "Save,EditFaultAndDates,EditBillType,EditDetail,Invoice,CloseJob,ServiceDocket")]
        [InlineData("INVOICED", "Save,EditFaultAndDates,EditBillType,ServiceDocket")]
        [InlineData("awaiting del", "Save,EditFaultAndDates,EditBillType,Dispatch,ServiceDocket")]
        [InlineData("DISPATCHED", "ViewDispatchNote")]
        public void ActionsFollowTheStatusWithEveryRight(string status, string expected)
        {
            // The empty invoice number keeps ViewInvoice out of every expected list.
            Assert.Equal(expected, Flags.On(JobCardRules.ActionsFor(status, false, false, "", JobCardRights.All)));
        }

        /// <summary>
        /// Null rights and a default JobCardRights get the same treatment: only flags needing no
        /// right remain. CloseJob survives at COMPLETE, so closing is expected to need no right.
        /// </summary>
        [Fact]
        public void WithoutRightsOnlyUngatedActionsRemain()
        {
            Assert.Equal("Save,EditCustomerNotes,EditDetail,ServiceDocket", Flags.On(JobCardRules.ActionsFor("WIP", false, false, null, null)));
            Assert.Equal("Save,EditDetail,CloseJob,ServiceDocket", Flags.On(JobCardRules.ActionsFor("COMPLETE", false, false, null, new JobCardRights())));
        }

        /// <summary>
        /// Each row names one public field of JobCardRights and a status at which its effect shows;
        /// Quotation turns on two actions.
        /// </summary>
        [Theory]
        [InlineData("Amend", "WIP", "EditFaultAndDates")]
        [InlineData("AssignToTech", "WIP", "Assign")]
        [InlineData("ChangeBillingType", "WIP", "EditBillType")]
        [InlineData("Quotation", "WIP", "Quote,Order")]
        [InlineData("TechnicianOverride", "WIP", "Complete")]
        [InlineData("Invoice", "COMPLETE", "Invoice")]
        public void EachRightTurnsOnItsOwnActions(string right, string status, string expected)
        {
            var rights = new JobCardRights();
            // GetField finds public fields only; a misspelt name returns null, and SetValue then
            // throws, failing the row.
            typeof(JobCardRights).GetField(right).SetValue(rights, true);
            var none = JobCardRules.ActionsFor(status, false, false, null, new JobCardRights());
            var with = JobCardRules.ActionsFor(status, false, false, null, rights);
            // Enumerable.Except yields the flags present with the right but absent without it, in
            // the first list's order with duplicates removed, so only additions are compared.
            var added = Flags.On(with).Split(',').Except(Flags.On(none).Split(','));
            Assert.Equal(expected, string.Join(",", added));
        }

        [Fact]
        public void CardFromInvoiceIsNeverInvoicedAndViewInvoiceFollowsTheNumber()
        {
            // The third argument marks a card raised from an invoice; Invoice stays off even at
            // COMPLETE with every right.
            Assert.False(JobCardRules.ActionsFor("COMPLETE", false, true, "", JobCardRights.All).Invoice);
            // ViewInvoice comes on at DISPATCHED with null rights and a padded number, so it is
            // expected to depend on the number alone.
            Assert.True(JobCardRules.ActionsFor("DISPATCHED", false, false, " INV7 ", null).ViewInvoice);
            // A padded 0 counts as no invoice once trimmed.
            Assert.False(JobCardRules.ActionsFor("COMPLETE", false, false, " 0 ", JobCardRights.All).ViewInvoice);
        }

        /// <summary>
        /// Only a blank value and the exact text 0 mean no invoice. 00 is taken as a real number,
        /// so the check compares text rather than parsing a numeric zero.
        /// </summary>
        [Theory]
        [InlineData("   ", false)]
        [InlineData("0", false)]
        [InlineData("00", true)]
        public void HasInvoice(string number, bool expected)
        {
            Assert.Equal(expected, JobCardRules.HasInvoice(number));
        }

        /// <summary>
        /// Gives the status a card should move to when opened, or null to leave it: NEW becomes
        /// OPEN, INVOICED becomes AWAITING DEL, and WIP stays.
        /// </summary>
        [Theory]
        [InlineData(" new", "OPEN")]
        [InlineData("Invoiced", "AWAITING DEL")]
        [InlineData("WIP", null)]
        public void StatusOnOpen(string status, string expected)
        {
            Assert.Equal(expected, JobCardRules.StatusOnOpen(status));
        }

        [Fact]
        public void CloseStepsDependOnInvoice()
        {
            // The first flag decides whether INVOICED follows COMPLETE. The second adds AWAITING
            // DEL only after INVOICED, so (false, true) still stops at COMPLETE.
            Assert.Equal(new[] { "COMPLETE" }, JobCardRules.CompletionSteps(false, true));
            Assert.Equal(new[] { "COMPLETE", "INVOICED" }, JobCardRules.CompletionSteps(true, false));
            Assert.Equal(new[] { "COMPLETE", "INVOICED", "AWAITING DEL" }, JobCardRules.CompletionSteps(true, true));
            // InvoicedSteps starts from INVOICED and takes the same flag for AWAITING DEL.
            Assert.Equal(new[] { "INVOICED" }, JobCardRules.InvoicedSteps(false));
            Assert.Equal(new[] { "INVOICED", "AWAITING DEL" }, JobCardRules.InvoicedSteps(true));
        }

        /// <summary>
        /// Builds a header that passes ValidateHeader, then lets the caller break fields. The
        /// padded, mixed-case type shows the type check trims and ignores case, and URGENT shows a
        /// status outside the board set is accepted here.
        /// </summary>
        private static JobCardRecord Card(Action<JobCardRecord> change)
        {
            var jc = new JobCardRecord { CustomerNumber = "C1", CustomerName = "Jane", JobCardStatus = "URGENT", JobCardType = " firearm REPAIR " };
            change(jc);
            return jc;
        }

        [Fact]
        public void ValidateHeaderRefusesTheFirstMissingField()
        {
            Assert.Equal("There is no jobcard to save.", JobCardRules.ValidateHeader(null));
            // The customer number and the type are both bad, yet the customer message comes back.
            // Fields are checked in order and only the first failure is reported; a blank number
            // counts as missing.
            Assert.Equal("Please select a customer.", JobCardRules.ValidateHeader(Card(j => { j.CustomerNumber = " "; j.JobCardType = null; })));
            Assert.Equal("Please select a customer.", JobCardRules.ValidateHeader(Card(j => j.CustomerName = null)));
            Assert.Equal("Please select a jobcard status.", JobCardRules.ValidateHeader(Card(j => j.JobCardStatus = "")));
            // An unknown type fails even though it is non-empty.
            Assert.Equal("Please select a jobcard type.", JobCardRules.ValidateHeader(Card(j => j.JobCardType = "Boat Repair")));
            Assert.Null(JobCardRules.ValidateHeader(Card(j => { })));
        }

        [Fact]
        public void ValidateDetailNeedsTheTypesDetailAndItsKeyFields()
        {
            // A firearm repair needs both a serial and a licence; either one blank or missing
            // yields the same message.
            const string fa = "A serial number and licence number are needed before you can save this jobcard.";
            const string gen = "Please describe the item being repaired before you save this jobcard.";
            // A detail of the wrong class for the type is reported as missing details, even with
            // its own fields filled.
            Assert.Equal("The firearm details are missing.", JobCardRules.ValidateDetail("Firearm Repair", new GeneralRepairDetail { ItemDescription = "x" }));
            Assert.Equal(fa, JobCardRules.ValidateDetail("firearm repair", new FirearmRepairDetail { SerialNumber = " ", OwnerLicenseNumber = "L1" }));
            Assert.Equal(fa, JobCardRules.ValidateDetail("Firearm Repair", new FirearmRepairDetail { SerialNumber = "S1" }));
            Assert.Null(JobCardRules.ValidateDetail("Firearm Repair", new FirearmRepairDetail { SerialNumber = "S1", OwnerLicenseNumber = "L1" }));
            // For a general repair, a null detail gets the describe-the-item message, not a
            // missing-details one.
            Assert.Equal(gen, JobCardRules.ValidateDetail("General Repair", null));
            Assert.Equal(gen, JobCardRules.ValidateDetail("General Repair", new GeneralRepairDetail { ItemDescription = "  " }));
            Assert.Null(JobCardRules.ValidateDetail("GENERAL REPAIR", new GeneralRepairDetail { ItemDescription = "Kettle" }));
            Assert.Equal("The bicycle details are missing.", JobCardRules.ValidateDetail("Cycle Repair", new FirearmBuildDetail()));
            // Empty cycle and build details pass, so for those types only the class is checked.
            Assert.Null(JobCardRules.ValidateDetail("Cycle Repair", new CycleRepairDetail()));
            Assert.Equal("The build specification is missing.", JobCardRules.ValidateDetail("GS Firearm Build", new CycleRepairDetail()));
            Assert.Null(JobCardRules.ValidateDetail("GS Firearm Build", new FirearmBuildDetail()));
            // A null type is reported before the detail is looked at.
            Assert.Equal("Please select a jobcard type.", JobCardRules.ValidateDetail(null, new FirearmRepairDetail()));
        }

        [Fact]
        public void NewFirearmDetailPassesValidationOnlyWhenSeededFromAnInvoice()
        {
            // The fourth argument seeds the detail from an invoice. Only then does a new firearm
            // detail pass; without it the serial and licence are still to be entered.
            Assert.Null(JobCardRules.ValidateDetail("Firearm Repair", JobCardRules.NewDetail("Firearm Repair", "J1", "C1", true)));
            Assert.NotNull(JobCardRules.ValidateDetail("Firearm Repair", JobCardRules.NewDetail("Firearm Repair", "J1", "C1", false)));
            // The type lookup here also trims and ignores case, and a null customer is accepted
            // for a build.
            Assert.Null(JobCardRules.ValidateDetail("GS Firearm Build", JobCardRules.NewDetail(" gs firearm build", "J1", null, false)));
            // The build reference is filled from the job number passed as the second argument.
            Assert.Equal("J1", ((FirearmBuildDetail)JobCardRules.NewDetail("GS Firearm Build", "J1", null, false)).BuildReference);
            // An unknown type gets no detail object.
            Assert.Null(JobCardRules.NewDetail("Boat Repair", "J1", "C1", false));
        }

        [Fact]
        public void UserNamesAreTrimmedAndUpperCased()
        {
            // Null normalizes to an empty string, not to null.
            Assert.Equal("BOB", JobCardRules.NormalizeUser("  bob "));
            Assert.Equal("", JobCardRules.NormalizeUser(null));
            // Both names are compared after normalizing. When they match, the result is empty;
            // otherwise it is the first name normalized.
            Assert.Equal("", JobCardRules.TaskRecipientFor(" user1", "USER1"));
            Assert.Equal("USER1", JobCardRules.TaskRecipientFor("user1 ", "user2"));
        }

        [Fact]
        public void NoteTexts()
        {
            // DateTime concatenation uses the current culture on both sides of each assert, so the
            // expected text holds on any machine.
            var now = new DateTime(2024, 3, 5, 14, 30, 0);
            // The entry is the time, the trimmed upper-cased user and the trimmed text; a null
            // text leaves the entry ending after the second separator.
            Assert.Equal(now + ": BOB : parts in", JobCardRules.NoteEntry(now, " bob", " parts in "));
            Assert.Equal(now + ": SYS : ", JobCardRules.NoteEntry(now, "sys", null));
            Assert.Equal("new", JobCardRules.PrependNote(null, "new"));
            // The new note goes first, joined to the old one by CRLF; a null old note gives the
            // new one alone.
            Assert.Equal("new\r\nold", JobCardRules.PrependNote("old", "new"));
            // A customer note starts with CRLF and carries the trimmed job number in brackets.
            Assert.Equal("\r\n" + now + ": FROM JOBCARD: (J9) ANN : called", JobCardRules.CustomerNoteEntry(now, " J9 ", "ann", "called "));
            Assert.Equal("Dear Customer JobCard J9 has been completed and is ready for collection.  - Regards  - Acme",
                JobCardRules.CompletedSms(" J9", "Acme"));
        }

        [Fact]
        public void ProductInfoAndLabelSerialFollowTheDetailClass()
        {
            var fa = new FirearmRepairDetail { ProductType = "RIFLE", Model = "M1", SerialNumber = "S1" };
            Assert.Equal("Product Info: Type: RIFLE, Model: M1, Serial Number: S1", JobCardRules.ProductInfo("Firearm Repair", fa));
            // A null type still gives text for the other classes, so the layout is chosen by the
            // detail's class.
            Assert.Equal("Product Info: Note: Kettle", JobCardRules.ProductInfo(null, new GeneralRepairDetail { ItemDescription = "Kettle" }));
            Assert.Equal("Product Info: Model: X5, Serial Number: C9", JobCardRules.ProductInfo(null, new CycleRepairDetail { Model = "X5", SerialNumber = "C9" }));
            Assert.Equal("Product Info: Build: B1, Calibre: 308, Action: Bolt",
                JobCardRules.ProductInfo(null, new FirearmBuildDetail { BuildReference = "B1", Calibre = "308", ActionType = "Bolt" }));
            // A null detail gives an empty string.
            Assert.Equal("", JobCardRules.ProductInfo("Firearm Repair", null));
            // LabelSerial trims the serial and passes TBA through. It falls back to NA when the
            // serial is blank or the class has none.
            Assert.Equal("S1", JobCardRules.LabelSerial(new FirearmRepairDetail { SerialNumber = " S1 " }));
            Assert.Equal("C9", JobCardRules.LabelSerial(new CycleRepairDetail { SerialNumber = "C9" }));
            Assert.Equal("TBA", JobCardRules.LabelSerial(new FirearmBuildDetail { SerialNumber = "TBA" }));
            Assert.Equal("NA", JobCardRules.LabelSerial(new CycleRepairDetail { SerialNumber = "  " }));
            Assert.Equal("NA", JobCardRules.LabelSerial(new GeneralRepairDetail { ItemDescription = "x" }));
        }

        [Fact]
        public void StatusAndTypeNormalizing()
        {
            // Status normalizing trims and upper-cases, with null giving an empty string. Type
            // normalizing maps to the canonical spelling and returns null for names that are not
            // known types, such as a bare Cycle.
            Assert.Equal("AWAITING DEL", JobStatus.Normalize(" awaiting del "));
            Assert.Equal("", JobStatus.Normalize(null));
            Assert.Equal("Cycle Repair", JobCardTypes.Normalize(" cycle REPAIR "));
            Assert.Null(JobCardTypes.Normalize("Cycle"));
            Assert.Null(JobCardTypes.Normalize(null));
        }

        [Fact]
        public void NewCardTypesAddKnownActiveTypesOnce()
        {
            // Null input gives the three default types. Known types from the list are appended
            // once after them in canonical spelling. Case, padding, duplicates, nulls and unknown
            // names such as Boat Repair add nothing more.
            Assert.Equal(new[] { "Firearm Repair", "General Repair", "GS Firearm Build" }, JobCardTypes.ForNewCard(null));
            Assert.Equal(new[] { "Firearm Repair", "General Repair", "GS Firearm Build", "Cycle Repair" },
                JobCardTypes.ForNewCard(new[] { "FIREARM REPAIR", " cycle repair", "Boat Repair", null, "Cycle Repair" }));
        }
    }
}
