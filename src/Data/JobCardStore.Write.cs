/*
 * Carries every multi-table write on a job card: creating and saving cards, the status lifecycle,
 * technician assignment, completion, invoicing, orders, notes, signatures, and pulling accepted
 * quotes onto the card. Most public methods wrap their work in InTransaction and call the shared
 * static steps on the same connection and transaction. SaveDetail and Upsert write the type's
 * detail row, ApplyStatus makes a lifecycle move, InsertStatusHistory and InsertTask add new rows,
 * and AddNote extends the card's running notes. ApplyStatus is the single path by which Status
 * changes. It writes the history row, the card column with its dates, and a note, so those three
 * always move together. Or and Cut shape text on the way in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// Writes against FA_DB. Each mutates a handful of tables in one go, so each runs in a single
    /// transaction -- the status, its history row, the timers, the parts the card owes
    /// and the note explaining why can't be allowed to land half-done.
    /// </summary>
    public partial class JobCardStore
    {
        /// <summary>
        /// Create the header plus the sub-object, the first status history row and the general task.
        /// The job number is handed in already chosen.
        /// </summary>
        public void CreateJobCard(JobCardRecord jc, object detail, string user)
        {
            if (jc == null) throw new ArgumentNullException("jc");

            // The header is checked first; the detail is validated only when the header passes,
            // and the first message found is raised.
            var problem = JobCardRules.ValidateHeader(jc) ?? JobCardRules.ValidateDetail(jc.JobCardType, detail);
            if (problem != null) throw new InvalidOperationException(problem);

            // Everything from the duplicate check to the general task runs in one transaction, so
            // a failure leaves no partial card.
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // UPDLOCK with HOLDLOCK locks the key range until commit, so two stations handed
                // the same job number cannot both insert it; the second waits and then sees the
                // first's row.
                if (Convert.ToInt32(Scalar(cn, tx, "SELECT COUNT(*) FROM dbo.JobCard WITH (UPDLOCK, HOLDLOCK) WHERE JobNumber = @j",
                    c => P(c, "@j", jc.JobNumber, 50))) > 0)
                {
                    throw new InvalidOperationException("Jobcard " + jc.JobNumber + " already exists.");
                }

                // New cards always start with Status NEW and Technician None and no completion or
                // collection date, regardless of the record's Status. The columns not taken from
                // the record get fixed placeholder values.
                Exec(cn, tx,
                    "INSERT INTO dbo.JobCard (JobNumber, [DateTime], JobCardType, Fault, Remarks, OrderNumber, BillType, JobCardStatus, Technician, Status, " +
                    "Priority, Location, CompleteDate, CustomerNumber, [Fault Code], [Technician Notes], [Customer Notes], Notes, Alert, " +
                    "LabourCode, LabourDescription, LabourHours, LabourRate, LabourTotalCost, CustomerName, Address1, Address2, Address3, Address4, AddressCode, " +
                    "TelHomeCode, TelHomeNumber, TelWorkCode, TelWorkNumber, TelFaxCode, TelFaxNumber, TelCellNumber, InvoiceNumber, QuoteNumber, " +
                    "Warehouse, IRISConditionCode, IRISSymptomCode, IRISSectionCode, IRISDefectCode, IRISRepairCode, Promotion, UsrLck, " +
                    "IsFromInvoice, InvoiceImported, Magazines, MagQty, Swivel, Sling, Scope, ScopeType, ScopeSerialNumber, Riflebag, Silencer, Other, " +
                    "CustReqDate, ExpComDate, CreateUser, CollectDate) VALUES " +
                    "(@JobNumber, @DateTime, @JobCardType, @Fault, @Remarks, @OrderNumber, @BillType, @JobCardStatus, 'None', @Status, " +
                    "@Priority, @Location, NULL, @CustomerNumber, 'None', 'None', @CustomerNotes, @Notes, @Alert, " +
                    "'None', 'None', 0, 0, 0, @CustomerName, @Address1, @Address2, @Address3, @Address4, @AddressCode, " +
                    "@TelHomeCode, @TelHomeNumber, @TelWorkCode, @TelWorkNumber, @TelFaxCode, @TelFaxNumber, @TelCellNumber, @InvoiceNumber, '', " +
                    "@Warehouse, 'None', 'N', 'N', 'N', 'N', 'None', '', " +
                    "@IsFromInvoice, 0, 0, 0, 0, 0, 0, 'None', 'None', 0, 0, @Other, " +
                    "@CustReqDate, @ExpComDate, @CreateUser, NULL)",
                    c =>
                    {
                        P(c, "@JobNumber", jc.JobNumber, 50);
                        // A missing card date defaults to this machine's local time at creation.
                        PDate(c, "@DateTime", jc.DateTime ?? DateTime.Now);
                        // The type is stored in its normalised spelling, the same form the detail
                        // lookup switches on.
                        P(c, "@JobCardType", JobCardTypes.Normalize(jc.JobCardType), 100);
                        // Blank fault, remarks, order number, location and other text are stored
                        // as None, and a blank bill type as Chargeable.
                        PMax(c, "@Fault", Or(jc.Fault, "None"));
                        PMax(c, "@Remarks", Or(jc.Remarks, "None"));
                        P(c, "@OrderNumber", Or(jc.OrderNumber, "None"), 50);
                        P(c, "@BillType", Or(jc.BillType, "Chargeable"), 100);
                        P(c, "@JobCardStatus", jc.JobCardStatus, 100);
                        P(c, "@Status", "NEW", 15);
                        // A missing priority is stored as 0.
                        c.Parameters.Add("@Priority", SqlDbType.SmallInt).Value = jc.Priority ?? 0;
                        P(c, "@Location", Or(jc.Location, "None"), 100);
                        P(c, "@CustomerNumber", jc.CustomerNumber, 50);
                        // Customer notes and notes go in as nvarchar(max), uncut.
                        PMax(c, "@CustomerNotes", jc.Customer_Notes);
                        PMax(c, "@Notes", jc.Notes);
                        PBool(c, "@Alert", jc.Alert);
                        PMax(c, "@CustomerName", jc.CustomerName);
                        PMax(c, "@Address1", jc.Address1);
                        PMax(c, "@Address2", jc.Address2);
                        PMax(c, "@Address3", jc.Address3);
                        PMax(c, "@Address4", jc.Address4);
                        P(c, "@AddressCode", jc.AddressCode, 50);
                        P(c, "@TelHomeCode", jc.TelHomeCode, 50);
                        P(c, "@TelHomeNumber", jc.TelHomeNumber, 50);
                        P(c, "@TelWorkCode", jc.TelWorkCode, 50);
                        P(c, "@TelWorkNumber", jc.TelWorkNumber, 50);
                        P(c, "@TelFaxCode", jc.TelFaxCode, 50);
                        P(c, "@TelFaxNumber", jc.TelFaxNumber, 50);
                        P(c, "@TelCellNumber", jc.TelCellNumber, 50);
                        P(c, "@InvoiceNumber", jc.InvoiceNumber, 50);
                        P(c, "@Warehouse", jc.Warehouse, 50);
                        PBool(c, "@IsFromInvoice", jc.IsFromInvoice);
                        // Other is cut to 255 characters after defaulting, so a long entry loses
                        // its tail instead of failing.
                        P(c, "@Other", Cut(Or(jc.Other, "None"), 255), 255);
                        PDate(c, "@CustReqDate", jc.CustReqDate);
                        PDate(c, "@ExpComDate", jc.ExpComDate);
                        // The creating user is normalised by the job card rules and cut to 20
                        // characters.
                        P(c, "@CreateUser", Cut(JobCardRules.NormalizeUser(user), 20), 20);
                    });

                // The detail row is written inside the same transaction, so a detail whose class
                // is not recognised rolls back the whole card.
                SaveDetail(cn, tx, jc.JobCardType, jc.JobNumber, detail);

                // The first StatusHistory row records NEW with no technician or task, and the card
                // gets its default GENTask labour line with quantity 1 at no charge.
                InsertStatusHistory(cn, tx, jc.JobNumber, user, "NEW", null, null, null);
                InsertTask(cn, tx, jc.JobNumber, GeneralTask.PartNumber, GeneralTask.Description, 1, 0, 0);

                return true;
            });
        }

        /// <summary>
        /// Save an edited card. Status and technician are deliberately not in here -- those move
        /// through ChangeStatus / AssignTechnician.
        /// </summary>
        public void SaveJobCard(JobCardRecord jc, object detail, string user)
        {
            if (jc == null) throw new ArgumentNullException("jc");

            // Only the detail is validated here; the header goes to the update as it is.
            var problem = JobCardRules.ValidateDetail(jc.JobCardType, detail);
            if (problem != null) throw new InvalidOperationException(problem);

            // The read of the old values, the update, the detail save and the change notes commit
            // together.
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // read under the same transaction so the change notes below are accurate
                var before = Query(cn, tx, "SELECT JobCardStatus, BillType, Location FROM dbo.JobCard WITH (UPDLOCK) WHERE JobNumber = @j",
                    c => P(c, "@j", jc.JobNumber, 50),
                    r => new { JobCardStatus = Str(r, "JobCardStatus").Trim(), Bill = Str(r, "BillType").Trim(), Location = Str(r, "Location").Trim() })
                    .FirstOrDefault();
                // A card missing under the lock was deleted after it was loaded.
                if (before == null) throw new InvalidOperationException("Jobcard " + jc.JobNumber + " no longer exists.");

                // Nulls are stored as empty text here, since this update applies no None defaults.
                // JobCardType, customer number, invoice number, Notes and the creation fields are
                // also left out of the SET list.
                Exec(cn, tx,
                    "UPDATE dbo.JobCard SET Fault = @Fault, Remarks = @Remarks, OrderNumber = @OrderNumber, BillType = @BillType, JobCardStatus = @JobCardStatus, " +
                    "Priority = @Priority, Location = @Location, [Customer Notes] = @CustomerNotes, Alert = @Alert, CustomerName = @CustomerName, " +
                    "Address1 = @Address1, Address2 = @Address2, Address3 = @Address3, Address4 = @Address4, AddressCode = @AddressCode, " +
                    "TelHomeCode = @TelHomeCode, TelHomeNumber = @TelHomeNumber, TelWorkCode = @TelWorkCode, TelWorkNumber = @TelWorkNumber, " +
                    "TelCellNumber = @TelCellNumber, CustReqDate = @CustReqDate, ExpComDate = @ExpComDate WHERE JobNumber = @JobNumber",
                    c =>
                    {
                        P(c, "@JobNumber", jc.JobNumber, 50);
                        PMax(c, "@Fault", jc.Fault);
                        PMax(c, "@Remarks", jc.Remarks);
                        P(c, "@OrderNumber", jc.OrderNumber, 50);
                        P(c, "@BillType", jc.BillType, 100);
                        P(c, "@JobCardStatus", jc.JobCardStatus, 100);
                        // A cleared priority saves as 0.
                        c.Parameters.Add("@Priority", SqlDbType.SmallInt).Value = jc.Priority ?? 0;
                        P(c, "@Location", jc.Location, 100);
                        PMax(c, "@CustomerNotes", jc.Customer_Notes);
                        PBool(c, "@Alert", jc.Alert);
                        PMax(c, "@CustomerName", jc.CustomerName);
                        PMax(c, "@Address1", jc.Address1);
                        PMax(c, "@Address2", jc.Address2);
                        PMax(c, "@Address3", jc.Address3);
                        PMax(c, "@Address4", jc.Address4);
                        P(c, "@AddressCode", jc.AddressCode, 50);
                        P(c, "@TelHomeCode", jc.TelHomeCode, 50);
                        P(c, "@TelHomeNumber", jc.TelHomeNumber, 50);
                        P(c, "@TelWorkCode", jc.TelWorkCode, 50);
                        P(c, "@TelWorkNumber", jc.TelWorkNumber, 50);
                        P(c, "@TelCellNumber", jc.TelCellNumber, 50);
                        PDate(c, "@CustReqDate", jc.CustReqDate);
                        PDate(c, "@ExpComDate", jc.ExpComDate);
                    });

                SaveDetail(cn, tx, jc.JobCardType, jc.JobNumber, detail);

                // JobCardStatus is the workshop code and is tracked in JobCardStatusHistory,
                // separate from the lifecycle Status in StatusHistory.
                var newStatus = (jc.JobCardStatus ?? "").Trim();
                // Compared as trimmed text, ignoring case: changing awaiting parts to AWAITING
                // PARTS writes no history row and no note.
                if (!string.Equals(before.JobCardStatus, newStatus, StringComparison.OrdinalIgnoreCase))
                {
                    // The history row takes the normalised user and a Time of 0.
                    Exec(cn, tx, "INSERT INTO dbo.JobCardStatusHistory (JobNumber, [User], Status, [Date], [Time]) VALUES (@j, @u, @s, GETDATE(), 0)",
                        c => { P(c, "@j", jc.JobNumber, 50); P(c, "@u", JobCardRules.NormalizeUser(user), 50); P(c, "@s", newStatus, 50); });
                    AddNote(cn, tx, jc.JobNumber, user, "Changed jobcard status to " + newStatus, false);
                }
                // Billing type and location each get a note when they differ from the stored
                // value, ignoring case and padding.
                if (!string.Equals(before.Bill, (jc.BillType ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                    AddNote(cn, tx, jc.JobNumber, user, "Changed billing type to " + (jc.BillType ?? "").Trim(), false);
                if (!string.Equals(before.Location, (jc.Location ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                    AddNote(cn, tx, jc.JobNumber, user, "Moved to location " + (jc.Location ?? "").Trim(), false);

                return true;
            });
        }

        // --- sub-object ------------------------------------------------------

        /// <summary>
        /// Update-first /insert-if-missing, against the type's own table. The bind callbacks deal
        /// with only the values that table carries -- this wrapper owns the @JobNumber parameter.
        /// </summary>
        private static void SaveDetail(SqlConnection cn, SqlTransaction tx, string type, string jobNumber, object detail)
        {
            // A null detail leaves the detail tables untouched.
            if (detail == null) return;

            // The runtime class of the detail chooses the table, and each branch binds only that
            // table's columns.
            if (detail is FirearmRepairDetail fa)
            {
                Upsert(cn, tx, "dbo.JobCardFirearms", jobNumber,
                    "Location = @Location, SerialNumber = @SerialNumber, ProductType = @ProductType, Make = @Make, Model = @Model, " +
                    "Calibre = @Calibre, CalibreCode = @CalibreCode, Magazines = @Magazines, MagQty = @MagQty, Swivel = @Swivel, Sling = @Sling, " +
                    "Scope = @Scope, ScopeType = @ScopeType, ScopeSerialNumber = @ScopeSerialNumber, Riflebag = @Riflebag, Silencer = @Silencer, " +
                    "Other = @Other, OwnerLicenseNumber = @OwnerLicenseNumber, LicenseIssueDate = @LicenseIssueDate, LicenseExpiryDate = @LicenseExpiryDate",
                    "(JobNumber, Location, SerialNumber, ProductType, Make, Model, Calibre, CalibreCode, Magazines, MagQty, Swivel, Sling, Scope, " +
                    "ScopeType, ScopeSerialNumber, Riflebag, Silencer, Other, OwnerLicenseNumber, LicenseIssueDate, LicenseExpiryDate) VALUES " +
                    "(@JobNumber, @Location, @SerialNumber, @ProductType, @Make, @Model, @Calibre, @CalibreCode, @Magazines, @MagQty, @Swivel, @Sling, " +
                    "@Scope, @ScopeType, @ScopeSerialNumber, @Riflebag, @Silencer, @Other, @OwnerLicenseNumber, @LicenseIssueDate, @LicenseExpiryDate)",
                    c =>
                    {
                        P(c, "@Location", fa.Location, 100);
                        // Serial and licence numbers are trimmed; other text is stored as given,
                        // with nulls as empty text.
                        P(c, "@SerialNumber", (fa.SerialNumber ?? "").Trim(), 50);
                        P(c, "@ProductType", fa.ProductType, 100);
                        P(c, "@Make", fa.Make, 100);
                        P(c, "@Model", fa.Model, 100);
                        PMax(c, "@Calibre", fa.Calibre);
                        c.Parameters.Add("@CalibreCode", SqlDbType.Int).Value = fa.CalibreCode;
                        PBool(c, "@Magazines", fa.Magazines);
                        // A missing magazine quantity is stored as 0.
                        c.Parameters.Add("@MagQty", SqlDbType.SmallInt).Value = fa.MagQty ?? 0;
                        PBool(c, "@Swivel", fa.Swivel);
                        PBool(c, "@Sling", fa.Sling);
                        PBool(c, "@Scope", fa.Scope);
                        P(c, "@ScopeType", fa.ScopeType, 100);
                        P(c, "@ScopeSerialNumber", fa.ScopeSerialNumber, 30);
                        PBool(c, "@Riflebag", fa.Riflebag);
                        PBool(c, "@Silencer", fa.Silencer);
                        PMax(c, "@Other", fa.Other);
                        P(c, "@OwnerLicenseNumber", (fa.OwnerLicenseNumber ?? "").Trim(), 50);
                        PDate(c, "@LicenseIssueDate", fa.LicenseIssueDate);
                        PDate(c, "@LicenseExpiryDate", fa.LicenseExpiryDate);
                    });
                return;
            }

            if (detail is GeneralRepairDetail gr)
            {
                // General repair carries only the item description.
                Upsert(cn, tx, "dbo.JobCardGeneralRepair", jobNumber,
                    "ItemDescription = @ItemDescription",
                    "(JobNumber, ItemDescription) VALUES (@JobNumber, @ItemDescription)",
                    c => PMax(c, "@ItemDescription", gr.ItemDescription));
                return;
            }

            if (detail is CycleRepairDetail cy)
            {
                // Cycle repair stores the bicycle's make, model and serial, and the checklist
                // flags.
                Upsert(cn, tx, "dbo.JobCardCycles", jobNumber,
                    "Make = @Make, Model = @Model, SerialNumber = @SerialNumber, PrelimInspection = @PrelimInspection, EstimatedCost = @EstimatedCost, " +
                    "CleanBicycle = @CleanBicycle, CheckWheels = @CheckWheels, Tyres = @Tyres, Brakes = @Brakes, Pedals = @Pedals, Saddle = @Saddle, " +
                    "Reflectors = @Reflectors, BottomBracket = @BottomBracket, Barstem = @Barstem, Chain = @Chain, Derailleurs = @Derailleurs, " +
                    "Axles = @Axles, Headset = @Headset, Other = @Other, WorkRecommended = @WorkRecommended",
                    "(JobNumber, Make, Model, SerialNumber, PrelimInspection, EstimatedCost, CleanBicycle, CheckWheels, Tyres, Brakes, Pedals, Saddle, " +
                    "Reflectors, BottomBracket, Barstem, Chain, Derailleurs, Axles, Headset, Other, WorkRecommended) VALUES " +
                    "(@JobNumber, @Make, @Model, @SerialNumber, @PrelimInspection, @EstimatedCost, @CleanBicycle, @CheckWheels, @Tyres, @Brakes, @Pedals, @Saddle, " +
                    "@Reflectors, @BottomBracket, @Barstem, @Chain, @Derailleurs, @Axles, @Headset, @Other, @WorkRecommended)",
                    c =>
                    {
                        P(c, "@Make", cy.Make, 50);
                        P(c, "@Model", cy.Model, 50);
                        P(c, "@SerialNumber", (cy.SerialNumber ?? "").Trim(), 50);
                        PMax(c, "@PrelimInspection", cy.PrelimInspection);
                        // EstimatedCost is a plain double, so it is always written, 0 included.
                        c.Parameters.Add("@EstimatedCost", SqlDbType.Float).Value = cy.EstimatedCost;
                        PBool(c, "@CleanBicycle", cy.CleanBicycle);
                        PBool(c, "@CheckWheels", cy.CheckWheels);
                        PBool(c, "@Tyres", cy.Tyres);
                        PBool(c, "@Brakes", cy.Brakes);
                        PBool(c, "@Pedals", cy.Pedals);
                        PBool(c, "@Saddle", cy.Saddle);
                        PBool(c, "@Reflectors", cy.Reflectors);
                        PBool(c, "@BottomBracket", cy.BottomBracket);
                        PBool(c, "@Barstem", cy.Barstem);
                        PBool(c, "@Chain", cy.Chain);
                        PBool(c, "@Derailleurs", cy.Derailleurs);
                        PBool(c, "@Axles", cy.Axles);
                        PBool(c, "@Headset", cy.Headset);
                        PBool(c, "@Other", cy.Other);
                        PMax(c, "@WorkRecommended", cy.WorkRecommended);
                    });
                return;
            }

            if (detail is FirearmBuildDetail fb)
            {
                // The build table's own CustomerNumber is written from the detail, separately from
                // the card's.
                Upsert(cn, tx, "dbo.JobCardFABuild", jobNumber,
                    "GunsmithID = @GunsmithID, GSJobNumber = @GSJobNumber, BuildReference = @BuildReference, CustomerNumber = @CustomerNumber, " +
                    "GSCustomerNumber = @GSCustomerNumber, AdditionalRequests = @AdditionalRequests, Calibre = @Calibre, BarrelLength = @BarrelLength, " +
                    "BarrelProfile = @BarrelProfile, TwistRate = @TwistRate, BarrelFluting = @BarrelFluting, ThreadingCap = @ThreadingCap, " +
                    "HunterType = @HunterType, ActionType = @ActionType, StockChassisType = @StockChassisType, TriggerPreference = @TriggerPreference, " +
                    "MuzzleDevice = @MuzzleDevice, OpticsRequirement = @OpticsRequirement, AccessoryMounts = @AccessoryMounts, Finish = @Finish, " +
                    "ComponentSerials = @ComponentSerials, OptionalExtras = @OptionalExtras, SerialNumber = @SerialNumber",
                    "(JobNumber, GunsmithID, GSJobNumber, BuildReference, CustomerNumber, GSCustomerNumber, AdditionalRequests, Calibre, BarrelLength, BarrelProfile, " +
                    "TwistRate, BarrelFluting, ThreadingCap, HunterType, ActionType, StockChassisType, TriggerPreference, MuzzleDevice, OpticsRequirement, " +
                    "AccessoryMounts, Finish, ComponentSerials, OptionalExtras, SerialNumber) VALUES " +
                    "(@JobNumber, @GunsmithID, @GSJobNumber, @BuildReference, @CustomerNumber, @GSCustomerNumber, @AdditionalRequests, @Calibre, @BarrelLength, " +
                    "@BarrelProfile, @TwistRate, @BarrelFluting, @ThreadingCap, @HunterType, @ActionType, @StockChassisType, @TriggerPreference, @MuzzleDevice, " +
                    "@OpticsRequirement, @AccessoryMounts, @Finish, @ComponentSerials, @OptionalExtras, @SerialNumber)",
                    c =>
                    {
                        c.Parameters.Add("@GunsmithID", SqlDbType.Int).Value = fb.GunsmithID;
                        // Blank build fields are stored as NA, and a blank serial as TBA.
                        P(c, "@GSJobNumber", Or(fb.GSJobNumber, "NA"), 50);
                        // A blank build reference takes the job number: a build saved with no
                        // reference on card J1 gets BuildReference J1.
                        P(c, "@BuildReference", Or(fb.BuildReference, jobNumber), 50);
                        P(c, "@CustomerNumber", fb.CustomerNumber, 50);
                        P(c, "@GSCustomerNumber", Or(fb.GSCustomerNumber, "NA"), 50);
                        PMax(c, "@AdditionalRequests", Or(fb.AdditionalRequests, "NA"));
                        P(c, "@Calibre", Or(fb.Calibre, "NA"), 50);
                        P(c, "@BarrelLength", Or(fb.BarrelLength, "NA"), 50);
                        PMax(c, "@BarrelProfile", Or(fb.BarrelProfile, "NA"));
                        P(c, "@TwistRate", Or(fb.TwistRate, "NA"), 50);
                        PBool(c, "@BarrelFluting", fb.BarrelFluting);
                        PBool(c, "@ThreadingCap", fb.ThreadingCap);
                        PMax(c, "@HunterType", Or(fb.HunterType, "NA"));
                        P(c, "@ActionType", Or(fb.ActionType, "NA"), 50);
                        PMax(c, "@StockChassisType", Or(fb.StockChassisType, "NA"));
                        PMax(c, "@TriggerPreference", Or(fb.TriggerPreference, "NA"));
                        P(c, "@MuzzleDevice", Or(fb.MuzzleDevice, "NA"), 50);
                        PMax(c, "@OpticsRequirement", Or(fb.OpticsRequirement, "NA"));
                        PMax(c, "@AccessoryMounts", Or(fb.AccessoryMounts, "NA"));
                        P(c, "@Finish", Or(fb.Finish, "NA"), 50);
                        PMax(c, "@ComponentSerials", Or(fb.ComponentSerials, "NA"));
                        PMax(c, "@OptionalExtras", Or(fb.OptionalExtras, "NA"));
                        PMax(c, "@SerialNumber", Or(fb.SerialNumber, "TBA"));
                    });
                return;
            }

            // Any other class throws, which inside InTransaction rolls back everything written
            // before it.
            throw new ArgumentException("Unknown jobcard detail: " + detail.GetType().Name);
        }

        /// <summary>
        /// Update the card's detail row, or insert one if there is none yet.
        /// </summary>
        private static void Upsert(SqlConnection cn, SqlTransaction tx, string table, string jobNumber, string setList, string insertTail, Action<SqlCommand> bind)
        {
            // @JobNumber is added before the branch's binder, so both the SET list and the insert
            // tail can use it. Both statements go in one batch. @@ROWCOUNT reads the UPDATE's
            // count, so the INSERT runs only when no row for the job existed. If a job has several
            // rows, all of them are updated.
            Exec(cn, tx,
                "UPDATE " + table + " SET " + setList + " WHERE JobNumber = @JobNumber; " +
                "IF @@ROWCOUNT = 0 INSERT INTO " + table + " " + insertTail,
                c => { P(c, "@JobNumber", jobNumber, 50); bind(c); });
        }

        /// <summary>
        /// Called when a technician opens a card. JobCardRules decides whether the status moves
        /// on; otherwise it is left alone.
        ///
        /// Returns the new status, or null if it didn't change.
        /// </summary>
        public string MarkOpened(string jobNumber, string user)
        {
            return InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The current status is read under UPDLOCK, so when two technicians open the card
                // at once the moves apply one after the other, and the second sees the first's
                // result.
                var current = JobStatus.Normalize(Convert.ToString(Scalar(cn, tx,
                    "SELECT Status FROM dbo.JobCard WITH (UPDLOCK) WHERE JobNumber = @j",
                    c => P(c, "@j", jobNumber, 50))));

                var next = JobCardRules.StatusOnOpen(current);
                // ApplyStatus re-reads the status itself and does nothing more if next equals it.
                if (next != null) ApplyStatus(cn, tx, jobNumber, user, next, null, null, null);
                return next;
            });
        }

        /// <summary>Change the lifecycle status on its own.</summary>
        public void ChangeStatus(string jobNumber, string user, string newStatus, string note = null)
        {
            // The status move and the optional note share one transaction.
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The note is added after the status note, so it sits above it in the newest-first
                // notes.
                ApplyStatus(cn, tx, jobNumber, user, newStatus, null, null, null);
                if (!string.IsNullOrWhiteSpace(note)) AddNote(cn, tx, jobNumber, user, note, false);
                return true;
            });
        }

        /// <summary>
        /// Start a technician on a task. Refuses a second open block for the same task, so two
        /// techs can't both start timing it at once.
        /// </summary>
        public void AssignTechnician(string jobNumber, string user, string technician, int taskId, string taskName)
        {
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // Reads the open WIP row for this task under a range lock held to the end, so a
                // second assignment waits even when no row exists yet. A NULL or missing
                // technician converts to an empty string, which means the task is free.
                var inUse = Convert.ToString(Scalar(cn, tx,
                    "SELECT TOP 1 Technician FROM dbo.StatusHistory WITH (UPDLOCK, HOLDLOCK) WHERE JobNumber = @j AND TaskID = @t AND Status = 'WIP' AND Completed = 0",
                    c =>
                    {
                        P(c, "@j", jobNumber, 50);
                        c.Parameters.Add("@t", SqlDbType.Int).Value = taskId;
                    })) ?? "";

                // A technician already on this task blocks the assignment and rolls it back; their
                // trimmed name is in the message.
                if (inUse.Length > 0) throw new InvalidOperationException("Technician " + inUse.Trim() + " is already working on this task.");

                // Marks the labour line assigned and not completed, which reopens a task that was
                // finished before.
                Exec(cn, tx, "UPDATE dbo.JobCLabour SET Assigned = 1, Completed = 0 WHERE ID = @t AND JobNumber = @j",
                    c => { c.Parameters.Add("@t", SqlDbType.Int).Value = taskId; P(c, "@j", jobNumber, 20); });

                // With WIP and a task id, ApplyStatus always adds a history row carrying the
                // technician and task, even when the card is already WIP. That row is the open
                // block the later checks look for.
                ApplyStatus(cn, tx, jobNumber, user, "WIP", technician, taskName, taskId);

                // The card shows the latest technician and task, cut to 20 and 50 characters.
                Exec(cn, tx, "UPDATE dbo.JobCard SET Technician = @tech, LabourDescription = @task WHERE JobNumber = @j",
                    c => { P(c, "@tech", Cut(technician, 20), 20); P(c, "@task", Cut(taskName, 50), 50); P(c, "@j", jobNumber, 50); });

                // This note is also appended to the customer's notes.
                AddNote(cn, tx, jobNumber, user, "Assigned " + (taskName ?? "").Trim() + " to " + (technician ?? "").Trim(), true);
                return true;
            });
        }

        /// <summary>
        /// Finish the work. Closes every task and open WIP block, ends the running technician
        /// times and moves the card on through the completion steps JobCardRules gives.
        /// </summary>
        public void CompleteJob(string jobNumber, string user, bool isFromInvoice, bool invoiceClosed)
        {
            // All closing updates and every completion step run together, so the card is never
            // left half-completed.
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // Every labour line and every WIP history row on the card is closed, not just the
                // current technician's.
                Exec(cn, tx, "UPDATE dbo.JobCLabour SET Completed = 1 WHERE JobNumber = @j", c => P(c, "@j", jobNumber, 20));
                Exec(cn, tx, "UPDATE dbo.StatusHistory SET Completed = 1 WHERE JobNumber = @j AND Status = 'WIP'",
                    c => P(c, "@j", jobNumber, 50));
                // Running timer rows get their end time now; rows already stopped keep theirs.
                Exec(cn, tx, "UPDATE dbo.JobTechTimes SET WIP = 0, EndTime = GETDATE() WHERE JobNumber = @j AND WIP = 1",
                    c => P(c, "@j", jobNumber, 30));

                // Each step goes through ApplyStatus in order; a step equal to the status reached
                // so far is skipped without a history row or note.
                foreach (var step in JobCardRules.CompletionSteps(isFromInvoice, invoiceClosed))
                {
                    ApplyStatus(cn, tx, jobNumber, user, step, null, null, null);
                }
                return true;
            });
        }

        /// <summary>
        /// Invoice captured against the card: store the invoice number and move the status through
        /// the steps JobCardRules gives.
        /// </summary>
        public void MarkInvoiced(string jobNumber, string user, string invoiceNumber, bool invoiceClosed)
        {
            // The invoice number and the status steps commit together.
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // The invoice number is trimmed, and a null or empty one overwrites any stored
                // number with empty text.
                Exec(cn, tx, "UPDATE dbo.JobCard SET InvoiceNumber = @i WHERE JobNumber = @j",
                    c => { P(c, "@i", (invoiceNumber ?? "").Trim(), 50); P(c, "@j", jobNumber, 50); });

                // The steps depend only on whether the invoice is closed, and each goes through
                // ApplyStatus as in CompleteJob.
                foreach (var step in JobCardRules.InvoicedSteps(invoiceClosed))
                {
                    ApplyStatus(cn, tx, jobNumber, user, step, null, null, null);
                }
                return true;
            });
        }

        public void AddOrder(string jobNumber, string orderNumber, string supplierNumber)
        {
            // Adding the same order to the same card twice leaves one row; new links start as not
            // received.
            Exec(
                "IF NOT EXISTS (SELECT 1 FROM dbo.JobCardOrders WHERE JobNumber = @j AND OrderNumber = @o) " +
                "INSERT INTO dbo.JobCardOrders (JobNumber, OrderNumber, SupplierNumber, Received) VALUES (@j, @o, @s, 0)",
                c => { P(c, "@j", jobNumber, 20); P(c, "@o", (orderNumber ?? "").Trim(), 20); P(c, "@s", (supplierNumber ?? "").Trim(), 20); });
        }

        public void AddNote(string jobNumber, string user, string text, bool toCustomer)
        {
            // Blank text is ignored without opening a connection.
            if (string.IsNullOrWhiteSpace(text)) return;
            // Runs in its own transaction, or inside the caller's ambient one.
            InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                AddNote(cn, tx, jobNumber, user, text, toCustomer);
                return true;
            });
        }

        /// <summary>
        /// Prepend a note to the card, newest at the top; when toCustomer is set, also append it
        /// to the customer's own notes.
        /// </summary>
        private static void AddNote(SqlConnection cn, SqlTransaction tx, string jobNumber, string user, string text, bool? toCustomer)
        {
            // One timestamp serves both the card entry and the customer entry so they match. It
            // comes from this machine's clock, unlike the server time stamped on history rows.
            var stamp = DateTime.Now;
            // The new entry goes on top, separated by a line break. When Notes is NULL or empty,
            // the entry is stored alone, so no stray line break leads the text.
            Exec(cn, tx,
                "UPDATE dbo.JobCard SET Notes = CASE WHEN ISNULL(DATALENGTH(Notes), 0) = 0 THEN @e ELSE @e + CHAR(13) + CHAR(10) + CAST(Notes AS nvarchar(max)) END " +
                "WHERE JobNumber = @j",
                c =>
                {
                    // The entry text, with its stamp and user, is built by the job card rules.
                    PMax(c, "@e", JobCardRules.NoteEntry(stamp, user, text));
                    P(c, "@j", jobNumber, 50);
                });

            // Only true copies the note to the customer; false and null behave the same.
            if (toCustomer == true)
            {
                // Customer notes are appended rather than prepended, and only when the card has a
                // customer number that matches a customer row.
                Exec(cn, tx,
                    "UPDATE C SET Notes = ISNULL(CAST(C.Notes AS nvarchar(max)), '') + @n " +
                    "FROM dbo.Customer C JOIN dbo.JobCard J ON J.CustomerNumber = C.CustomerNumber " +
                    "WHERE J.JobNumber = @j AND ISNULL(J.CustomerNumber, '') <> ''",
                    c =>
                    {
                        PMax(c, "@n", JobCardRules.CustomerNoteEntry(stamp, jobNumber, user, text));
                        P(c, "@j", jobNumber, 50);
                    });
            }
        }

        public void SaveSignature(string jobNumber, byte[] image, bool collection)
        {
            // collection picks the CollectSignature column instead of Signature; a null image
            // clears the column.
            Exec("UPDATE dbo.JobCard SET " + (collection ? "CollectSignature" : "Signature") + " = @img WHERE JobNumber = @j",
                c => { PBytes(c, "@img", image); P(c, "@j", jobNumber, 50); });
        }

        // --- quote integration -----------------------------------------------

        /// <summary>
        /// Push accepted, not-yet-applied quotes onto the card: labour and parts each tracked
        /// separately, so a quote whose labour is already on the card still brings across the new
        /// spare parts listed against it. Returns the quotes applied.
        /// </summary>
        public List<string> ApplyAcceptedQuotes(string jobNumber)
        {
            // Every quote's lines, parts and flags are written in one transaction; a failure on
            // any quote undoes all of them.
            return InTransaction(delegate(SqlConnection cn, SqlTransaction tx)
            {
                var applied = new List<string>();

                // UPDLOCK on the link rows keeps two stations from applying the same quotes at
                // once; the second waits until this transaction ends and then reads the updated
                // flags.
                var links = Query(cn, tx,
                    "SELECT ID, QuoteNumber, Accepted, PartsUpdated, LabourUpdated, NotesUpdated FROM dbo.JobCardQuotes WITH (UPDLOCK) WHERE LTRIM(RTRIM(JobNumber)) = @j ORDER BY ID",
                    c => P(c, "@j", (jobNumber ?? "").Trim(), 50),
                    r => new QuoteLinkRow
                    {
                        QuoteNumber = Str(r, "QuoteNumber").Trim(), Accepted = Bool(r, "Accepted"),
                        PartsUpdated = Bool(r, "PartsUpdated"), LabourUpdated = Bool(r, "LabourUpdated"), NotesUpdated = Bool(r, "NotesUpdated")
                    });

                // Quotes are taken in link ID order, and the card's parts are re-read for each, so
                // a later quote sees parts an earlier one added in this run.
                foreach (var link in links.Where(x => x.NeedsApplying))
                {
                    // Quote lines with a positive quantity, each with its inventory flags; a part
                    // missing from inventory reads every flag as false.
                    var lines = Query(cn, tx,
                        "SELECT Q.PartNumber, Q.Description, Q.Quantity, Q.CostPrice, Q.DiscountedTotal, I.LabourItem, I.NonStockItem, I.Serialised, I.BOM " +
                        "FROM dbo.QuoteLine Q OUTER APPLY (SELECT TOP 1 LabourItem, NonStockItem, Serialised, BOM FROM dbo.Inventory WHERE PartNumber = Q.PartNumber) I " +
                        "WHERE Q.QuoteNumber = @q AND Q.Quantity > 0",
                        c => P(c, "@q", link.QuoteNumber, 50),
                        r => new QuoteLineInfo
                        {
                            PartNumber = Str(r, "PartNumber").Trim(), Description = Str(r, "Description"), Quantity = Dbl(r, "Quantity"),
                            CostPrice = Dbl(r, "CostPrice"), Total = Dbl(r, "DiscountedTotal"),
                            LabourItem = Bool(r, "LabourItem"), NonStock = Bool(r, "NonStockItem"), Serialised = Bool(r, "Serialised"), BOM = Bool(r, "BOM")
                        });

                    // The card's current part numbers go to the plan. Its changes include
                    // AddToPartRequired, which raises the Required of a part line already on the
                    // card.
                    var existing = Query(cn, tx, "SELECT PartNumber FROM dbo.JobCParts WHERE JobNumber = @j",
                        c => P(c, "@j", jobNumber, 20), r => Str(r, "PartNumber").Trim());

                    // The lookup passed to the plan reads an assembly's component lines on this
                    // same connection and transaction, each with its inventory flags.
                    var plan = QuoteExplosion.Plan(link.QuoteNumber, lines, part => Query(cn, tx,
                        "SELECT A.PartNumber, A.Description, A.Qty, A.Cost, A.Total, I.LabourItem, I.NonStockItem, I.Serialised " +
                        "FROM dbo.InventoryAssemblies A OUTER APPLY (SELECT TOP 1 LabourItem, NonStockItem, Serialised FROM dbo.Inventory WHERE PartNumber = A.PartNumber) I " +
                        "WHERE A.AssPartNumber = @p",
                        c => P(c, "@p", part, 30),
                        r => new AssemblyComponentInfo
                        {
                            PartNumber = Str(r, "PartNumber").Trim(), Description = Str(r, "Description"), Qty = Dbl(r, "Qty"), Cost = Dbl(r, "Cost"),
                            Total = Dbl(r, "Total"), LabourItem = Bool(r, "LabourItem"), NonStock = Bool(r, "NonStockItem"), Serialised = Bool(r, "Serialised")
                        }), existing);

                    foreach (var change in plan.Changes)
                    {
                        // Labour changes are skipped when the quote's labour is already on the
                        // card, and part changes when its parts are. With LabourUpdated set and
                        // PartsUpdated clear, only the parts are added.
                        if (change.Action == QuoteLineAction.AddTask && link.LabourUpdated) continue;
                        if (change.Action != QuoteLineAction.AddTask && link.PartsUpdated) continue;

                        switch (change.Action)
                        {
                            case QuoteLineAction.AddTask:
                                // Tasks are inserted with the plan's quantity, unit price and
                                // total, not yet assigned or completed.
                                InsertTask(cn, tx, jobNumber, change.PartNumber, change.Description, change.Required, change.UnitPrice, change.Total);
                                break;
                            case QuoteLineAction.AddPart:
                                // A new part line starts with nothing used and carries the
                                // serialised flag from the plan.
                                Exec(cn, tx,
                                    "INSERT INTO dbo.JobCParts (JobNumber, PartNumber, Description, Required, Used, UnitPrice, Total, IsSerialised) " +
                                    "VALUES (@j, @p, @d, @r, 0, @u, @t, @s)",
                                    c =>
                                    {
                                        P(c, "@j", jobNumber, 20);
                                        P(c, "@p", Cut(change.PartNumber, 50), 50);
                                        P(c, "@d", Cut(change.Description, 255), 255);
                                        c.Parameters.Add("@r", SqlDbType.Int).Value = change.Required;
                                        c.Parameters.Add("@u", SqlDbType.Float).Value = change.UnitPrice;
                                        c.Parameters.Add("@t", SqlDbType.Float).Value = change.Total;
                                        PBool(c, "@s", change.Serialised);
                                    });
                                break;
                            case QuoteLineAction.AddToPartRequired:
                                // Adds to the existing line's Required quantity, treating NULL as
                                // 0: a line needing 2 that meets a change of 3 ends with 5.
                                Exec(cn, tx, "UPDATE dbo.JobCParts SET Required = ISNULL(Required, 0) + @r WHERE JobNumber = @j AND PartNumber = @p",
                                    c =>
                                    {
                                        c.Parameters.Add("@r", SqlDbType.Int).Value = change.Required;
                                        P(c, "@j", jobNumber, 20);
                                        P(c, "@p", Cut(change.PartNumber, 50), 50);
                                    });
                                break;
                        }
                    }

                    // The plan's customer notes are appended once per quote, only when the notes
                    // have not already been applied.
                    if (!link.NotesUpdated)
                    {
                        Exec(cn, tx,
                            "UPDATE dbo.JobCard SET [Customer Notes] = ISNULL(CAST([Customer Notes] AS nvarchar(max)), '') + @n WHERE JobNumber = @j",
                            c =>
                            {
                                PMax(c, "@n", plan.CustomerNotes);
                                P(c, "@j", jobNumber, 50);
                            });
                    }

                    // All three flags are set together once the quote's changes are written,
                    // whichever of them were skipped above.
                    Exec(cn, tx,
                        "UPDATE dbo.JobCardQuotes SET PartsUpdated = 1, LabourUpdated = 1, NotesUpdated = 1 WHERE LTRIM(RTRIM(JobNumber)) = @j AND QuoteNumber = @q",
                        c => { P(c, "@j", (jobNumber ?? "").Trim(), 50); P(c, "@q", link.QuoteNumber, 20); });

                    // The returned list names each quote handled in this run, in link ID order.
                    applied.Add(link.QuoteNumber);
                }

                return applied;
            });
        }

        // --- shared bits -----------------------------------------------------

        private static void ApplyStatus(SqlConnection cn, SqlTransaction tx, string jobNumber, string user, string newStatus, string technician, string task, int? taskId)
        {
            // The new status is normalised first, so the history row, the card and the note all
            // carry the same spelling.
            var status = JobStatus.Normalize(newStatus);
            // The stored status is normalised the same way, so the two compare.
            var before = JobStatus.Normalize(Convert.ToString(Scalar(cn, tx, "SELECT Status FROM dbo.JobCard WHERE JobNumber = @j", c => P(c, "@j", jobNumber, 50))));

            // A WIP move with a task id always records a history row, because each one opens a
            // separate block for a task and technician. Any other move records a row only when the
            // status actually changes.
            if (status == "WIP" && taskId.HasValue)
            {
                // Technician, task and task id are written only on this branch; other history rows
                // carry NULL for them.
                InsertStatusHistory(cn, tx, jobNumber, user, status, technician, task, taskId);
            }
            else if (status != before)
            {
                InsertStatusHistory(cn, tx, jobNumber, user, status, null, null, null);
            }

            // No change ends here, leaving the card row, its dates and the status note alone.
            // Example: assigning a second task on a WIP card adds its history row and stops.
            if (status == before) return;

            // DISPATCHED stamps CollectDate and COMPLETE stamps CompleteDate with the server time;
            // other statuses keep both dates as they were.
            Exec(cn, tx,
                "UPDATE dbo.JobCard SET Status = @s, CollectDate = CASE WHEN @s = 'DISPATCHED' THEN GETDATE() ELSE CollectDate END, " +
                "CompleteDate = CASE WHEN @s = 'COMPLETE' THEN GETDATE() ELSE CompleteDate END WHERE JobNumber = @j",
                c => { P(c, "@s", status, 15); P(c, "@j", jobNumber, 50); });

            // Status change notes are also copied to the customer's notes.
            AddNote(cn, tx, jobNumber, user, "Changed status to " + status, true);
        }

        private static void InsertStatusHistory(SqlConnection cn, SqlTransaction tx, string jobNumber, string user, string status, string technician, string task, int? taskId)
        {
            // The date is the server's GETDATE, so history times follow the database clock, not
            // this machine's.
            Exec(cn, tx,
                "INSERT INTO dbo.StatusHistory (JobNumber, [User], Status, [Date], Technician, Task, TaskID, Completed) VALUES (@j, @u, @s, GETDATE(), @tech, @task, @tid, 0)",
                c =>
                {
                    P(c, "@j", jobNumber, 50);
                    // The user is normalised the same way as in every other history write.
                    P(c, "@u", JobCardRules.NormalizeUser(user), 50);
                    P(c, "@s", status, 50);
                    // Unlike P, a missing technician, task or task id is stored as NULL, not empty
                    // text; each new row starts with Completed = 0.
                    c.Parameters.Add("@tech", SqlDbType.NVarChar, 30).Value = technician != null ? (object)Cut(technician, 30) : DBNull.Value;
                    c.Parameters.Add("@task", SqlDbType.NVarChar, 255).Value = task != null ? (object)Cut(task, 255) : DBNull.Value;
                    c.Parameters.Add("@tid", SqlDbType.Int).Value = taskId.HasValue ? (object)taskId.Value : DBNull.Value;
                });
        }

        private static void InsertTask(SqlConnection cn, SqlTransaction tx, string jobNumber, string partNumber, string description, int required, double unitPrice, double total)
        {
            // New labour lines start with nothing used and are neither assigned nor completed.
            Exec(cn, tx,
                "INSERT INTO dbo.JobCLabour (JobNumber, PartNumber, Description, Required, Used, UnitPrice, Total, Assigned, Completed) VALUES (@j, @p, @d, @r, 0, @u, @t, 0, 0)",
                c =>
                {
                    P(c, "@j", jobNumber, 20);
                    P(c, "@p", Cut(partNumber, 50), 50);
                    P(c, "@d", Cut(description, 255), 255);
                    c.Parameters.Add("@r", SqlDbType.Int).Value = required;
                    c.Parameters.Add("@u", SqlDbType.Float).Value = unitPrice;
                    c.Parameters.Add("@t", SqlDbType.Float).Value = total;
                });
        }

        private static string Or(string value, string fallback)
        {
            // Only a null, empty or whitespace value is replaced; anything else is kept untrimmed.
            return string.IsNullOrWhiteSpace(value) ? fallback : value;
        }

        private static string Cut(string value, int max)
        {
            // Trims first, then keeps at most max characters: a value of ABCDEFG with spaces
            // around it and a max of 5 gives ABCDE, and null gives an empty string.
            value = (value ?? "").Trim();
            return value.Length <= max ? value : value.Substring(0, max);
        }
    }
}
