/*
 * Decides what the firearms-gunsmith screen allows, and builds the records exchanged with a
 * gunsmith. WhyNotSendable gates sending, NewDispatch creates the local record, and ActionsFor
 * reads its Dispatched, Received and JobCardCreated flags plus the remote Status to turn each
 * action on. For a linked gunsmith, RemoteJobCard and RemoteDetail build the jobcard and detail
 * rows to book over there, and DetailAfterReturn takes a serial number or build spec back. Nothing
 * here keeps state: every method works only on its arguments, though DetailAfterReturn and
 * CopyBuildSpec change their target in place.
 */
using System;
using System.Collections.Generic;

namespace BralaTia.Data
{
    /// <summary>
    /// One flag per action, all false until ActionsFor sets them, so a default instance allows
    /// nothing.
    /// </summary>
    public class GunsmithActions
    {
        public bool Save;
        public bool ChangeGunsmith;
        public bool BookAtGunsmith;
        public bool SendBuildChanges;
        public bool Dispatch;
        public bool CheckStatus;
        public bool Receive;
        public bool PrintNote;
    }

    /// <summary>The firearms-gunsmith dispatch: sending a firearm out of a jobcard for
    /// outside work, booking it as a jobcard at the gunsmith, and getting it back.
    ///
    /// A firearm leaves a jobcard in two legs - sent out (Dispatched) and received back
    /// (Received) - and at a linked gunsmith the work is booked as a jobcard over there.
    /// These are pure rules - no controls, no data access.</summary>
    public static class GunsmithRules
    {
        /// <summary>Whether the gunsmith's jobcard still takes changes from us: only while it
        /// is NEW or OPEN.</summary>
        public static bool RemoteAcceptsChanges(string remoteStatus)
        {
            // Normalising trims and upper-cases, so " open " counts as OPEN; a null status becomes
            // empty and refuses changes.
            string status = JobStatus.Normalize(remoteStatus);
            return status == JobStatus.New || status == JobStatus.Open;
        }

        /// <summary> What the firearms-gunsmith screen offers for this state.
        /// Which actions may be PERFORMED.</summary>
        public static GunsmithActions ActionsFor(GunsmithDispatchRecord d, bool isNew, bool linked, bool mayDispatch, bool isBuild)
        {
            var a = new GunsmithActions();
            // A null record gives all-false actions rather than throwing.
            if (d == null) return a;
            // Saving is allowed on an unsaved record, or on a saved one before either leg has
            // happened.
            a.Save = isNew || (!d.Dispatched && !d.Received);
            a.ChangeGunsmith = isNew || (!d.Dispatched && !d.JobCardCreated);
            // Booking needs a saved, linked record that is neither sent nor already booked; with
            // linked, mayDispatch and both flags false it gives true, and with JobCardCreated true
            // the same inputs give false here but true for Dispatch below.
            a.BookAtGunsmith = !isNew && linked && !d.Dispatched && !d.JobCardCreated && mayDispatch;
            // Build changes can be pushed only while the firearm isn't back and the remote jobcard
            // is still NEW or OPEN; a remote WIP status turns this off.
            a.SendBuildChanges = !isNew && linked && isBuild && d.JobCardCreated && !d.Received && RemoteAcceptsChanges(d.Status);
            // An unlinked gunsmith can be dispatched straight away, while a linked one must first
            // have a jobcard booked there.
            a.Dispatch = !isNew && !d.Dispatched && mayDispatch && (!linked || d.JobCardCreated);
            a.CheckStatus = !isNew && linked && d.JobCardCreated && !d.Received;
            // For a linked gunsmith the firearm can be received only once the remote status reads
            // DISPATCHED, so a status of "wip" gives false; for an unlinked one it can be received
            // whenever it is out. isNew is not checked here.
            a.Receive = d.Dispatched && !d.Received && (!linked || JobStatus.Normalize(d.Status) == JobStatus.Dispatched);
            // Depends on Dispatched alone, so the note can still be printed after the firearm is
            // back.
            a.PrintNote = d.Dispatched;
            return a;
        }

        /// <summary>Why sending this jobcard to a gunsmith is refused, or null when it is
        /// allowed.</summary>
        public static string WhyNotSendable(JobCardRecord card, bool hasOpenDispatch, bool allowed)
        {
            // The first failing check is returned, so a user without the right sees that message
            // even when the jobcard is unsaved.
            if (!allowed) return "Sending jobcards to an external gunsmith isn't switched on for you.";
            if (card == null) return "Save the jobcard first.";
            // Normalize gives null for an unknown type, which doesn't match CycleRepair and so
            // passes.
            if (JobCardTypes.Normalize(card.JobCardType) == JobCardTypes.CycleRepair)
                return "Cycle repairs can't be sent to a gunsmith.";
            if (hasOpenDispatch) return "The items on this jobcard are already with a gunsmith.";

            string status = JobStatus.Normalize(card.Status);
            // Any other status, including an empty or unknown one, is sendable.
            if (status == JobStatus.Dispatched || status == JobStatus.AwaitingDelivery || status == JobStatus.Invoiced)
                return "This jobcard is finished.";
            return null;
        }

        public static GunsmithDispatchRecord NewDispatch(JobCardRecord card, int gunsmithId, int firearmId, string user, DateTime now)
        {
            // Builds an unsent, unbooked dispatch with NEW status. "NA" marks NotesIn and
            // GunSmithJobNumber as not yet known, and DateIn starts equal to DateOut. card must
            // not be null, because its JobNumber is read directly. The user name goes through
            // JobCardRules.NormalizeUser and is then trimmed and cut to 20 characters.
            return new GunsmithDispatchRecord
            {
                JobNumber = card.JobNumber,
                GunsmithID = gunsmithId,
                FirearmID = firearmId,
                NotesOut = card.Customer_Notes ?? "",
                DateOut = now,
                DateIn = now,
                Dispatched = false,
                DispatchedBy = Cut(JobCardRules.NormalizeUser(user), 20),
                NotesIn = "NA",
                Received = false,
                ReceivedBy = "",
                InvoiceCaptured = false,
                GunSmithJobNumber = "NA",
                JobCardCreated = false,
                Status = JobStatus.New
            };
        }

        /// <summary>What the gunsmith is to see of the end customer - the firearms owner,
        /// not the branch account we bill to.</summary>
        public static string EndCustomerInfo(JobCardRecord ours, CustomerContact customer)
        {
            // A missing contact is replaced by an empty one, so every field falls back to the
            // jobcard.
            customer = customer ?? new CustomerContact();
            // pick keeps the first value trimmed when it has non-space text, else takes the
            // trimmed second or empty; for example pick(" ", " 0821 ") gives "0821".
            Func<string, string, string> pick = (a, b) => string.IsNullOrWhiteSpace(a) ? (b ?? "").Trim() : a.Trim();

            string name = pick(customer.Name, ours.CustomerName);
            string account = pick(customer.CustomerNumber, ours.CustomerNumber);
            // The ID number falls back to the jobcard's order number only when the card was not
            // booked by a branch; see CustomerIdNumber.
            string idNumber = pick(customer.IdNumber, CustomerIdNumber(ours));
            string cell = pick(customer.TelCellNumber, ours.TelCellNumber);
            string home = Phone(pick(customer.TelHomeCode, ours.TelHomeCode),
                                pick(customer.TelHomeNumber, ours.TelHomeNumber));
            string work = Phone(pick(customer.TelWorkCode, ours.TelWorkCode),
                                pick(customer.TelWorkNumber, ours.TelWorkNumber));

            var lines = new List<string>();
            // A blank value drops its line entirely, so the block lists only what is known.
            Action<string, string> add = (label, value) =>
            {
                if (!string.IsNullOrWhiteSpace(value)) lines.Add(label + ": " + value.Trim());
            };
            // The account is added in brackets when present, so account C001 gives "Customer:
            // <name> (C001)". With no name it becomes "(C001)" once trimmed, and with neither the
            // line is skipped.
            add("Customer", name + (account.Length > 0 ? " (" + account + ")" : ""));
            add("ID number", idNumber);
            add("Cell", cell);
            add("Home tel", home);
            add("Work tel", work);
            // Email has no jobcard fallback.
            add("Email", customer.Email);
            add("Branch jobcard", ours.JobNumber);
            // Lines are joined with the platform newline, and the whole block is trimmed and cut
            // to 255 characters, so late lines such as the branch jobcard number can be cut short
            // or lost.
            return Cut(string.Join(Environment.NewLine, lines), 255);
        }

        /// <summary>The end-customer block a branch job card keeps in its free "Other" box.
        /// Often just "None" - an empty box counts as none.</summary>
        public static string ExternalCustomerInfo(JobCardRecord card)
        {
            // A null card, a blank box and "None" in any case all give null.
            string info = card == null ? null : (card.Other ?? "").Trim();
            return string.IsNullOrEmpty(info) || info.Equals("None", StringComparison.OrdinalIgnoreCase)
                ? null : info;
        }

        public static bool IsBookedByBranch(JobCardRecord card)
        {
            // A card counts as branch-booked when its Other box holds a real customer block, which
            // is what RemoteJobCard writes there.
            return ExternalCustomerInfo(card) != null;
        }

        /// <summary>The end customer's ID number, kept in the order number field of a jobcard
        /// that was not booked by a branch.</summary>
        public static string CustomerIdNumber(JobCardRecord card)
        {
            // On a branch-booked card the order number holds the branch's job number
            // (RemoteJobCard sets it so), so no ID number is read from it.
            if (card == null || IsBookedByBranch(card)) return "";
            string value = (card.OrderNumber ?? "").Trim();
            return value.Equals("None", StringComparison.OrdinalIgnoreCase) ? "" : value;
        }

        private static string Phone(string code, string number)
        {
            // Gives empty when the number is blank or "None". A blank or "None" code leaves just
            // the number; otherwise code and number are joined by a space, so ("011", " 5551234 ")
            // gives "011 5551234".
            if (string.IsNullOrWhiteSpace(number) || number.Trim().Equals("None", StringComparison.OrdinalIgnoreCase))
                return "";
            return string.IsNullOrWhiteSpace(code) || code.Trim().Equals("None", StringComparison.OrdinalIgnoreCase)
                ? number.Trim()
                : code.Trim() + " " + number.Trim();
        }

        /// <summary>The jobcard booked over at the gunsmith's for our jobcard - billed to our
        /// account there, with the end customer's details kept in its "Other" box.</summary>
        public static JobCardRecord RemoteJobCard(JobCardRecord ours, GunsmithInfo gunsmith,
            CustomerContact ourAccount, string remoteJobNumber, CustomerContact endCustomer, DateTime now)
        {
            // With no account contact, only the number and name come from the gunsmith record, and
            // all address and phone fields on the new card end up null.
            ourAccount = ourAccount ?? new CustomerContact { CustomerNumber = gunsmith.CustomerAccount, Name = gunsmith.CustomerName };
            // The end customer's block goes into Other, which IsBookedByBranch then reads as
            // branch-booked.
            string endInfo = EndCustomerInfo(ours, endCustomer);
            // endName falls back to our card's customer name and is used only in the booking note.
            string endName = string.IsNullOrWhiteSpace(endCustomer == null ? null : endCustomer.Name)
                ? (ours.CustomerName ?? "").Trim() : endCustomer.Name.Trim();

            // OrderNumber carries our job number so the remote card points back to ours.
            // JobCardStatus defaults to "FROM BRANCH" when ours is blank. The card starts NEW with
            // priority 0, location None, no invoice and SYS as creator. CustomerNumber takes the
            // account's number, then the gunsmith's CustomerAccount, then empty.
            return new JobCardRecord
            {
                JobNumber = remoteJobNumber,
                DateTime = now,
                JobCardType = JobCardTypes.Normalize(ours.JobCardType),
                Fault = ours.Fault,
                Remarks = ours.Remarks,
                OrderNumber = ours.JobNumber,
                BillType = ours.BillType,
                JobCardStatus = string.IsNullOrWhiteSpace(ours.JobCardStatus) ? "FROM BRANCH" : ours.JobCardStatus,
                Status = JobStatus.New,
                Priority = 0,
                Location = "None",
                CustomerNumber = (ourAccount.CustomerNumber ?? gunsmith.CustomerAccount ?? "").Trim(),
                CustomerName = string.IsNullOrWhiteSpace(ourAccount.Name) ? (gunsmith.CustomerName ?? "") : ourAccount.Name,
                // Address/phone of the branch account we bill to.
                Address1 = ourAccount.Address1, Address2 = ourAccount.Address2,
                Address3 = ourAccount.Address3, Address4 = ourAccount.Address4,
                AddressCode = ourAccount.AddressCode,
                TelHomeCode = ourAccount.TelHomeCode, TelHomeNumber = ourAccount.TelHomeNumber,
                TelWorkCode = ourAccount.TelWorkCode, TelWorkNumber = ourAccount.TelWorkNumber,
                TelFaxCode = ourAccount.TelFaxCode, TelFaxNumber = ourAccount.TelFaxNumber,
                TelCellNumber = ourAccount.TelCellNumber,
                Customer_Notes = ours.Customer_Notes,
                Notes = JobCardRules.NoteEntry(now, "SYS",
                    "Booked by branch jobcard " + ours.JobNumber + (endName.Length == 0 ? "" : " for " + endName)),
                CustReqDate = ours.CustReqDate,
                ExpComDate = ours.ExpComDate,
                Warehouse = ours.Warehouse,
                InvoiceNumber = "",
                CreateUser = "SYS",
                Other = endInfo
            };
        }

        /// <summary>A copy of the jobcard's detail under the gunsmith's job number, or null for
        /// a detail type that isn't sent.</summary>
        public static object RemoteDetail(object detail, string remoteJobNumber)
        {
            // Only firearm repair, general repair and build details are copied, and anything else,
            // including cycle repair details and null, returns null. Each copy is a new object, so
            // the source is untouched, and its ID stays at zero.
            if (detail is FirearmRepairDetail fa)
                return new FirearmRepairDetail
                {
                    JobNumber = remoteJobNumber, Location = fa.Location, SerialNumber = fa.SerialNumber,
                    ProductType = fa.ProductType, Make = fa.Make, Model = fa.Model, Calibre = fa.Calibre,
                    CalibreCode = fa.CalibreCode, Magazines = fa.Magazines, MagQty = fa.MagQty, Swivel = fa.Swivel,
                    Sling = fa.Sling, Scope = fa.Scope, ScopeType = fa.ScopeType, ScopeSerialNumber = fa.ScopeSerialNumber,
                    Riflebag = fa.Riflebag, Silencer = fa.Silencer, Other = fa.Other,
                    OwnerLicenseNumber = fa.OwnerLicenseNumber,
                    LicenseIssueDate = fa.LicenseIssueDate, LicenseExpiryDate = fa.LicenseExpiryDate
                };
            if (detail is GeneralRepairDetail gr)
                return new GeneralRepairDetail { JobNumber = remoteJobNumber, ItemDescription = gr.ItemDescription };
            if (detail is FirearmBuildDetail build)
            {
                // The spec is copied first; then JobNumber and GSJobNumber both point at the
                // remote card, and the gunsmith and both customer numbers are carried across
                // unchanged.
                var copy = CopyBuildSpec(build, new FirearmBuildDetail());
                copy.JobNumber = remoteJobNumber;
                copy.GSJobNumber = remoteJobNumber;
                copy.GunsmithID = build.GunsmithID;
                copy.CustomerNumber = build.CustomerNumber;
                copy.GSCustomerNumber = build.GSCustomerNumber;
                return copy;
            }
            return null;
        }

        /// <summary>Copies a build specification onto another build detail, overwriting what
        /// it held, and returns that detail.</summary>
        public static FirearmBuildDetail CopyBuildSpec(FirearmBuildDetail from, FirearmBuildDetail into)
        {
            // Only specification fields are copied; the target's id, job numbers, gunsmith and
            // customer numbers stay as they were. Neither argument may be null.
            into.BuildReference = from.BuildReference;
            into.AdditionalRequests = from.AdditionalRequests;
            into.Calibre = from.Calibre;
            into.BarrelLength = from.BarrelLength;
            into.BarrelProfile = from.BarrelProfile;
            into.TwistRate = from.TwistRate;
            into.BarrelFluting = from.BarrelFluting;
            into.ThreadingCap = from.ThreadingCap;
            into.HunterType = from.HunterType;
            into.ActionType = from.ActionType;
            into.StockChassisType = from.StockChassisType;
            into.TriggerPreference = from.TriggerPreference;
            into.MuzzleDevice = from.MuzzleDevice;
            into.OpticsRequirement = from.OpticsRequirement;
            into.AccessoryMounts = from.AccessoryMounts;
            into.Finish = from.Finish;
            into.ComponentSerials = from.ComponentSerials;
            into.OptionalExtras = from.OptionalExtras;
            into.SerialNumber = from.SerialNumber;
            return into;
        }

        /// <summary>What comes back from the gunsmith's jobcard: a repair's serial number if
        /// it was filled in over there, or a build's whole specification. Null when there is
        /// nothing to take back.</summary>
        public static object DetailAfterReturn(object ours, object theirs)
        {
            // A repair's serial comes back only when the gunsmith filled one in, and it overwrites
            // ours after trimming. A blank remote serial returns null and leaves ours alone, and
            // mismatched detail types also return null.
            if (ours is FirearmRepairDetail repair && theirs is FirearmRepairDetail received && !string.IsNullOrWhiteSpace(received.SerialNumber))
            {
                repair.SerialNumber = received.SerialNumber.Trim();
                return repair;
            }
            // A build takes the whole remote spec, overwriting ours in place, including fields the
            // gunsmith left blank.
            if (ours is FirearmBuildDetail build && theirs is FirearmBuildDetail remote)
                return CopyBuildSpec(remote, build);
            return null;
        }

        /// <summary>Why the gunsmith can't be saved, or null when it's fine.
        /// Connection strings are only required for a linked gunsmith.</summary>
        public static string ValidateGunsmith(GunsmithInfo g)
        {
            // The first problem found is returned, so only one message is shown at a time.
            if (g == null || string.IsNullOrWhiteSpace(g.GunsmithTradingName))
                return "Please type the gunsmith's trading name.";
            if (string.IsNullOrWhiteSpace(g.SupplierAccount))
                return "Please pick the gunsmith's supplier account.";
            // An unlinked gunsmith needs only a trading name and a supplier account.
            if (g.IsLinkedBranch)
            {
                if (string.IsNullOrWhiteSpace(g.CustomerAccount))
                    return "A linked gunsmith needs our customer account in their books.";
                if (string.IsNullOrWhiteSpace(g.ConnectionString) && string.IsNullOrWhiteSpace(g.ConnectionStringLocal))
                    return "A linked gunsmith needs a connection to their database.";
            }
            return null;
        }

        private static string Cut(string value, int max)
        {
            // Turns null into empty, trims, and keeps at most max characters, so a 300-character
            // block cut to 255 keeps its first 255.
            value = (value ?? "").Trim();
            return value.Length <= max ? value : value.Substring(0, max);
        }
    }
}
