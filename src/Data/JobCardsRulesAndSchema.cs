/*
 * Decides, from a job card's status and the user's rights, which page actions are enabled and
 * which statuses follow when a card is opened or closed. Status strings go through
 * JobStatus.Normalize and repair types through JobCardTypes.Normalize before any comparison, so
 * callers may pass raw values. The text helpers build note lines, customer notes, product info and
 * an SMS, and all of them use NormalizeUser for the user part. ValidateHeader and ValidateDetail
 * return null when a save may go ahead. NewDetail creates the detail object that ValidateDetail,
 * ProductInfo and LabelSerial later inspect by its runtime class, and JobCardSchema.Ensure creates
 * the queue and attachment tables under an application lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Transactions;

namespace BralaTia.Data
{
    /// <summary>
    /// Which toolbar and grid actions are available for a job card in its current state.
    /// </summary>
    public class JobCardActions
    {
        /// <summary>
        /// Each flag starts false, so any action that ActionsFor does not set stays unavailable.
        /// </summary>
        public bool Save;
        public bool EditFaultAndDates;
        public bool EditCustomer;
        public bool EditCustomerNotes;
        public bool EditBillType;
        public bool EditDetail;
        public bool Assign;
        public bool Quote;
        public bool Order;
        public bool Invoice;
        public bool ViewInvoice;
        public bool Complete;
        public bool CloseJob;
        public bool Dispatch;
        public bool ViewDispatchNote;
        public bool ServiceDocket;
    }

    /// <summary>
    /// Rules for the job card page. Pure functions, on the same principle as JobCardTypes.
    /// A job card may be saved in any status except dispatched.
    /// </summary>
    public static class JobCardRules
    {
        /// <summary>
        /// Actions for a job card. isNew is a job card that does not yet exist on the server.
        /// </summary>
        public static JobCardActions ActionsFor(string status, bool isNew, bool isFromInvoice, string invoiceNumber, JobCardRights rights)
        {
            // A null rights object is replaced with a new one, so the rights checks below read
            // that object's values instead of throwing.
            rights = rights ?? new JobCardRights();
            string s = JobStatus.Normalize(status);
            JobCardActions a = new JobCardActions();

            // A card that is not yet on the server allows only saving and the editing flags. Every
            // workflow action stays false, because the method returns before the status checks
            // whatever status was passed.
            if (isNew)
            {
                a.Save = a.EditFaultAndDates = a.EditCustomer = a.EditCustomerNotes = a.EditBillType = a.EditDetail = true;
                return a;
            }

            // NEW, OPEN and WIP count as open. For example, WIP with CanAssign gives Assign true
            // but EditCustomer false, because only NEW and OPEN allow changing the customer.
            bool open = s == "NEW" || s == "OPEN" || s == "WIP";
            bool dispatched = s == "DISPATCHED";

            // Dispatched is the only status that blocks saving and the service docket. Fault,
            // dates and bill type also need the matching right.
            a.Save = !dispatched;
            a.EditFaultAndDates = !dispatched && rights.CanAmend;
            a.EditCustomer = s == "NEW" || s == "OPEN";
            a.EditCustomerNotes = open;
            a.EditBillType = !dispatched && rights.CanChangeBillType;
            a.EditDetail = open || s == "COMPLETE";
            a.Assign = open && rights.CanAssign;
            a.Quote = open && rights.CanQuote;
            a.Order = open && rights.CanQuote;
            // A card created from an invoice never gets the Invoice action. ViewInvoice depends
            // only on the invoice number, not on the status.
            a.Invoice = s == "COMPLETE" && !isFromInvoice && rights.CanInvoice;
            a.ViewInvoice = HasInvoice(invoiceNumber);
            a.Complete = s == "WIP" && rights.CanComplete;
            a.CloseJob = s == "COMPLETE";
            a.Dispatch = s == "AWAITING DEL";
            a.ViewDispatchNote = s == "DISPATCHED";
            a.ServiceDocket = !dispatched;
            return a;
        }

        /// <summary>
        /// The status a job card moves to when it is opened: a new job card becomes open, an invoiced one
        /// awaiting delivery. Null when the status stays as it is.
        /// </summary>
        public static string StatusOnOpen(string status)
        {
            // Only NEW and INVOICED change when a card is opened; for any other value the method
            // returns null and the current status is kept.
            switch (JobStatus.Normalize(status))
            {
                case "NEW": return "OPEN";
                case "INVOICED": return "AWAITING DEL";
                default: return null;
            }
        }

        /// <summary>
        /// The ordered status values for the "close" step. A job card that came from an invoice is also
        /// marked invoiced, and awaiting delivery when the invoice is closed as well.
        /// </summary>
        public static List<string> CompletionSteps(bool isFromInvoice, bool invoiceClosed)
        {
            // With isFromInvoice and invoiceClosed both true the steps are COMPLETE, INVOICED,
            // AWAITING DEL. With isFromInvoice false, invoiceClosed is ignored and only COMPLETE
            // is returned.
            List<string> steps = new List<string> { "COMPLETE" };
            if (isFromInvoice)
            {
                steps.Add("INVOICED");
                if (invoiceClosed) steps.Add("AWAITING DEL");
            }

            return steps;
        }

        /// <summary>
        /// The ordered status values for an invoiced job card; awaiting delivery follows when the invoice is closed.
        /// </summary>
        public static List<string> InvoicedSteps(bool invoiceClosed)
        {
            // These are the same final steps as CompletionSteps, without COMPLETE.
            List<string> steps = new List<string> { "INVOICED" };
            if (invoiceClosed) steps.Add("AWAITING DEL");
            return steps;
        }

        // An invoice number that is empty or "0" means there is no invoice.
        public static bool HasInvoice(string invoiceNumber)
        {
            // The value is trimmed first, so " 0 " and "   " both mean no invoice. "00" counts as
            // an invoice, because only the exact text 0 is excluded.
            string n = (invoiceNumber ?? "").Trim();
            return n.Length > 0 && n != "0";
        }

        /// <summary>
        /// One note entry for the job card's notes: "date: user : text".
        /// </summary>
        public static string NoteEntry(DateTime now, string user, string text)
        {
            // The date uses DateTime's default ToString, so its format follows the current
            // culture. A null text leaves the part after the last colon empty.
            return now + ": " + NormalizeUser(user) + " : " + (text ?? "").Trim();
        }

        /// <summary>
        /// Puts the newest entry first, on its own line.
        /// </summary>
        public static string PrependNote(string existing, string entry)
        {
            existing = existing ?? "";
            // Entries are separated by CRLF, newest first. When there are no existing notes no
            // separator is added, so the notes never start with a blank line.
            return existing.Length == 0 ? entry : entry + "\r\n" + existing;
        }

        /// <summary>
        /// A customer note written through a job card: "CRLF date: FROM JOBCARD: (job) user : text".
        /// </summary>
        public static string CustomerNoteEntry(DateTime now, string jobNumber, string user, string text)
        {
            // Unlike NoteEntry, this text starts with CRLF, so appending it to existing text
            // places it on a new line.
            return "\r\n" + now + ": FROM JOBCARD: (" + (jobNumber ?? "").Trim() + ") " + NormalizeUser(user) + " : " + (text ?? "").Trim();
        }

        // A customer's name as shown on a card: the non-blank of title, initial and name, each
        // trimmed, joined with spaces. Mr, J and Smith give "Mr J Smith"; a blank initial "Mr Smith".
        public static string CustomerFullName(string title, string initial, string name)
        {
            return string.Join(" ", new[] { title, initial, name }.Select(p => (p ?? "").Trim()).Where(p => p.Length > 0));
        }

        // Trimmed, upper-case user name.
        public static string NormalizeUser(string user)
        {
            // TaskRecipientFor compares names in this form, so " user1" and "USER1" count as the
            // same user.
            return (user ?? "").Trim().ToUpperInvariant();
        }

        /// <summary>Null when the job card may be saved; otherwise the message to show.</summary>
        public static string ValidateHeader(JobCardRecord jc)
        {
            // Checks stop at the first failure, so only one message is returned. A customer needs
            // both a number and a name.
            if (jc == null) return "There is no jobcard to save.";
            if (string.IsNullOrWhiteSpace(jc.CustomerNumber) || string.IsNullOrWhiteSpace(jc.CustomerName)) return "Please select a customer.";
            if (string.IsNullOrWhiteSpace(jc.JobCardStatus)) return "Please select a jobcard status.";
            // A type counts as selected only when JobCardTypes.Normalize returns a non-null value
            // for it.
            if (JobCardTypes.Normalize(jc.JobCardType) == null) return "Please select a jobcard type.";
            return null;
        }

        /// <summary>Null when the details may be saved; otherwise the message to show.</summary>
        public static string ValidateDetail(string type, object detail)
        {
            // The type decides which detail class is expected, and a detail of the wrong class
            // fails the same way as a missing one. Firearm repairs need a serial number and a
            // licence number, general repairs need a description, and cycle and build details only
            // need to be present.
            switch (JobCardTypes.Normalize(type))
            {
                case "Firearm Repair":
                    FirearmRepairDetail f = detail as FirearmRepairDetail;
                    if (f == null) return "The firearm details are missing.";
                    if (string.IsNullOrWhiteSpace(f.SerialNumber) || string.IsNullOrWhiteSpace(f.OwnerLicenseNumber)) return
                        "A serial number and licence number are needed before you can save this jobcard.";
                    return null;
                case "General Repair":
                    GeneralRepairDetail g = detail as GeneralRepairDetail;
                    return g == null || string.IsNullOrWhiteSpace(g.ItemDescription)
                        ? "Please describe the item being repaired before you save this jobcard." : null;
                case "Cycle Repair":
                    return detail is CycleRepairDetail ? null : "The bicycle details are missing.";
                case "GS Firearm Build":
                    return detail is FirearmBuildDetail ? null : "The build specification is missing.";
                default: return "Please select a jobcard type.";
            }
        }

        /// <summary>
        /// The "Product Info:" line for the job card notes.
        /// </summary>
        public static string ProductInfo(string type, object detail)
        {
            // The line is chosen by the runtime class of detail. A null or unrecognised detail
            // gives an empty string.
            FirearmRepairDetail f = detail as FirearmRepairDetail;
            if (f != null) return "Product Info: Type: " + f.ProductType + ", Model: " + f.Model + ", Serial Number: " + f.SerialNumber;
            GeneralRepairDetail g = detail as GeneralRepairDetail;
            if (g != null) return "Product Info: Note: " + g.ItemDescription;
            CycleRepairDetail c = detail as CycleRepairDetail;
            if (c != null) return "Product Info: Model: " + c.Model + ", Serial Number: " + c.SerialNumber;
            FirearmBuildDetail b = detail as FirearmBuildDetail;
            if (b != null) return "Product Info: Build: " + b.BuildReference + ", Calibre: " + b.Calibre + ", Action: " + b.ActionType;
            return "";
        }

        /// <summary>Serial number of the item, or "NA" when there is none.</summary>
        public static string LabelSerial(object detail)
        {
            // General repair details carry no serial number, so they give NA, as do null and
            // whitespace-only serials.
            string s = null;
            FirearmRepairDetail f = detail as FirearmRepairDetail; if (f != null) s = f.SerialNumber;
            CycleRepairDetail c = detail as CycleRepairDetail; if (c != null) s = c.SerialNumber;
            FirearmBuildDetail b = detail as FirearmBuildDetail; if (b != null) s = b.SerialNumber;
            return string.IsNullOrWhiteSpace(s) ? "NA" : s.Trim();
        }

        public static string CompletedSms(string jobNumber, string dealer)
        {
            // The dealer text is appended as given, so a null dealer leaves the message ending
            // after the final dash.
            return "Dear Customer JobCard " + (jobNumber ?? "").Trim() + " has been completed and is ready for collection.  - Regards  - " + dealer;
        }

        // Nothing is raised for a user's own job card, or when the user who created it is unknown.
        public static string TaskRecipientFor(string createUser, string currentUser)
        {
            // For example, creator " user1" and current user "USER1" are equal once normalized, so
            // the result is empty. Creator "USER1" with current user "USER2" returns USER1.
            string creator = NormalizeUser(createUser);
            return creator.Length > 0 && creator != NormalizeUser(currentUser) ? creator : "";
        }

        /// <summary>
        /// The detail object a newly typed job card starts with.
        /// fromInvoice seeds firearm values for a job card created from an invoice.
        /// </summary>
        public static object NewDetail(string type, string jobNumber, string customerNumber, bool fromInvoice)
        {
            // A type that JobCardTypes.Normalize does not map returns null, so no detail object is
            // created for it.
            switch (JobCardTypes.Normalize(type))
            {
                // With fromInvoice, the serial and licence numbers are TBA, which is not blank, so
                // ValidateDetail lets the card be saved before the real values are entered. Both
                // licence dates start as today.
                case "Firearm Repair": return new FirearmRepairDetail
                {
                    JobNumber = jobNumber,
                    SerialNumber = fromInvoice ? "TBA" : "",
                    Location = "",
                    ProductType = fromInvoice ? "RIFLE" : "",
                    Make = fromInvoice ? "MUSGRAVE" : "",
                    Model = "", Calibre = "", MagQty = 0, ScopeType = "", ScopeSerialNumber = "",
                    Other = fromInvoice ? "New Build" : "",
                    OwnerLicenseNumber = fromInvoice ? "TBA" : "",
                    LicenseIssueDate = DateTime.Today, LicenseExpiryDate = DateTime.Today
                };
                case "General Repair": return new GeneralRepairDetail { JobNumber = jobNumber, ItemDescription = "" };
                // Every text field starts empty rather than null, so LabelSerial gives NA for a
                // new cycle card until a serial is entered.
                case "Cycle Repair": return new CycleRepairDetail { JobNumber = jobNumber, Make = "", Model = "", SerialNumber = "", PrelimInspection = "", WorkRecommended = "" };
                case "GS Firearm Build":
                    // A new build takes its reference from the job number.
                    return new FirearmBuildDetail
                    {
                        JobNumber = jobNumber, BuildReference = jobNumber, CustomerNumber = customerNumber ?? "",
                        GSCustomerNumber = "NA", GSJobNumber = "NA",
                        AccessoryMounts = "NA", ActionType = "NA", AdditionalRequests = "NA", BarrelLength = "NA",
                        BarrelProfile = "NA", Calibre = "NA", ComponentSerials = "NA", Finish = "NA",
                        HunterType = "NA", MuzzleDevice = "NA", OpticsRequirement = "NA", OptionalExtras = "NA",
                        StockChassisType = "NA", TriggerPreference = "NA", TwistRate = "NA", SerialNumber = "TBA"
                    };
                default: return null;
            }
        }
    }

    /// <summary>
    /// The queue and attachment tables the job card page stores its own data in.
    /// </summary>
    public static class JobCardSchema
    {
        /// <summary>
        /// Each table is created only when OBJECT_ID finds no user table with that name. Running
        /// the batch again leaves existing tables and their data unchanged and never alters them.
        /// </summary>
        private const string Sql = @"
IF OBJECT_ID(N'dbo.JobCardQueue', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.JobCardQueue (
        JobNumber nvarchar(50) NOT NULL CONSTRAINT PK_JobCardQueue PRIMARY KEY,
        Position int NOT NULL,
        MovedBy nvarchar(30) NULL,
        MovedOn datetime NOT NULL CONSTRAINT DF_JobCardQueue_MovedOn DEFAULT (GETDATE()));
END;
IF OBJECT_ID(N'dbo.JobCardAttachments', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.JobCardAttachments (
        Id int IDENTITY(1,1) NOT NULL CONSTRAINT PK_JobCardAttachments PRIMARY KEY,
        JobNumber nvarchar(50) NOT NULL,
        FileName nvarchar(255) NOT NULL,
        ContentType nvarchar(100) NULL,
        FileSize int NOT NULL,
        FileData varbinary(max) NOT NULL,
        AddedBy nvarchar(50) NOT NULL,
        AddedDate datetime NOT NULL CONSTRAINT DF_JobCardAttachments_AddedDate DEFAULT (GETDATE()));
    CREATE INDEX IX_JobCardAttachments_JobNumber ON dbo.JobCardAttachments (JobNumber);
END;";

        public static void Ensure(string connectionString = null)
        {
            // A null connection string falls back to MelvinixDataLib.DbConfig.MainConnectionString.
            using (SqlConnection connection = new SqlConnection(connectionString ?? MelvinixDataLib.DbConfig.MainConnectionString))
            {
                connection.Open();
                Transaction ambient = Transaction.Current;
                // A local transaction is only started when there is no ambient one.
                var transaction = ambient == null ? connection.BeginTransaction() : null;
                // Under an ambient System.Transactions transaction, the opened connection enlists
                // in it by default. The local transaction stays null, so commit and rollback
                // belong to the ambient transaction.
                try
                {
                    // Serializes concurrent sessions before the IF OBJECT_ID checks; the lock is owned by the transaction.
                    using (SqlCommand lockCommand = new SqlCommand(
                        "DECLARE @result int; EXEC @result = sp_getapplock @Resource = N'Melvinix.JobCardSchema', @LockMode = N'Exclusive', @LockOwner = N'Transaction', @LockTimeout = 30000; SELECT @result",
                        connection, transaction))
                    {
                        // The 30000 ms timeout limits how long a second session waits for the lock
                        // held by the first. A negative result (timed out, refused or a deadlock
                        // victim) is a failure: the batch never runs without the lock.
                        if (Convert.ToInt32(lockCommand.ExecuteScalar()) < 0)
                            throw new InvalidOperationException("The jobcard tables are being set up by another session; please try again.");
                    }

                    using (SqlCommand command = new SqlCommand(Sql, connection, transaction))
                    {
                        command.ExecuteNonQuery();
                    }
                    // Committing also releases the transaction-owned lock, together with the
                    // created tables.
                    transaction?.Commit();
                }
                catch
                {
                    // Any failure, including one from the lock request, rolls back the local
                    // transaction and rethrows the original exception.
                    transaction?.Rollback();
                    throw;
                }
                finally
                {
                    transaction?.Dispose();
                }
            }
        }
    }
}
