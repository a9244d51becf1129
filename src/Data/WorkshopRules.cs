/*
 * Rules for dockets, list names and the work-in-progress filter, with data in and data out. The
 * two Validate methods return the message to show, or null when the input passes. They check in
 * order and stop at the first failure. NewDocket builds a docket from a jobcard and its
 * type-specific item detail, and MarkReturned closes one. Every stored user name first passes
 * through JobCardRules.NormalizeUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// The rules behind the Workshop's forms — service dockets and list
    /// names — with nothing but data in and data out, so the screen code has
    /// nothing to decide for itself and the logic can be checked with no
    /// database.
    /// </summary>
    public static class WorkshopRules
    {
        /// <summary>
        /// Whether a service docket can be saved, and if not, what to put up.
        /// A docket always belongs to a jobcard and needs a supplier.
        /// </summary>
        public static string ValidateDocket(ServiceDocketRecord d)
        {
            // A docket lacking both a job number and a supplier reports only the jobcard message.
            if (d == null)
                return "There is no service docket to save.";

            if (string.IsNullOrWhiteSpace(d.JobNumber))
                return "A service docket belongs to a jobcard.";

            // Number and name are both required, so a supplier name without its number fails.
            if (string.IsNullOrWhiteSpace(d.SupplierNumber) || string.IsNullOrWhiteSpace(d.SupplierName))
                return "Please pick the supplier the item goes to.";

            return null;
        }

        /// <summary>
        /// A new docket, seeded from the jobcard and its item detail: docket
        /// number, jobcard number, dates, user and customer filled in, serial
        /// number and model (or notes) taken from the detail, everything else
        /// left clear. No supplier yet: a docket can't be saved without one.
        /// </summary>
        public static ServiceDocketRecord NewDocket(string docketNumber, JobCardRecord card, object detail,
                                                    string user, DateTime now)
        {
            // A null card gives an empty job number, which ValidateDocket then refuses. The
            // free-text fields start as "" rather than null.
            var d = new ServiceDocketRecord
            {
                ServiceDocketNumber = docketNumber,
                JobNumber           = card == null ? "" : card.JobNumber,
                RequestDate         = now,
                UserName            = JobCardRules.NormalizeUser(user),
                CustomerName        = card == null ? "" : (card.CustomerName ?? "").Trim(),
                CourierDate         = now.Date,
                SerialNumber        = "",
                Model               = "",
                PurchaseDate        = "",
                WarrantyPeriod      = "",
                Courier             = "",
                TrackingNo          = "",
                InvoiceNumber       = "",
                ReturnedDate        = "",
                ReturnedUser        = "",
                Notes               = "",
                PrintedBy           = "",
            };

            // The case is chosen by the detail's runtime type. A FirearmBuildDetail's Calibre goes
            // into Model, and a GeneralRepairDetail fills only Notes. A null detail or any other
            // type leaves serial and model empty.
            switch (detail)
            {
                case FirearmRepairDetail f:
                    d.SerialNumber = f.SerialNumber;
                    d.Model        = f.Model;
                    break;

                case CycleRepairDetail c:
                    d.SerialNumber = c.SerialNumber;
                    d.Model        = c.Model;
                    break;

                case FirearmBuildDetail b:
                    d.SerialNumber = b.SerialNumber;
                    d.Model        = b.Calibre;
                    break;

                case GeneralRepairDetail g:
                    d.Notes = g.ItemDescription;
                    break;
            }

            // Serial number and model are trimmed and cut to 30 characters.
            d.SerialNumber = Cut(d.SerialNumber, 30);
            d.Model        = Cut(d.Model, 30);

            return d;
        }

        /// <summary>
        /// Stamps a docket as back from repair: closed, with the date and time
        /// as text and the user who marked it returned.
        /// </summary>
        public static void MarkReturned(ServiceDocketRecord d, string user, DateTime now)
        {
            d.Closed        = true;
            // ToString with no format uses the current culture, so the stored text depends on the
            // machine's settings.
            d.ReturnedDate  = now.ToString();
            d.ReturnedUser  = JobCardRules.NormalizeUser(user);
        }

        /// <summary>
        /// Whether a new list name can be saved, and if not, what to put up —
        /// blank, longer than <paramref name="maxLength"/>, or already there
        /// (matched trimmed and ignoring case).
        /// </summary>
        public static string ValidateListName(string name, IEnumerable<string> existing, int maxLength, string what)
        {
            // The name is trimmed before every check, so "  ab  " with maxLength 2 passes.
            name = (name ?? "").Trim();

            if (name.Length == 0)
                return "Please type the " + what + ".";

            if (name.Length > maxLength)
                return "A " + what + " can be at most " + maxLength + " characters.";

            // Null entries count as empty, and " shelf A " already in the list blocks "Shelf a".
            if ((existing ?? Enumerable.Empty<string>()).Any(x =>
                    string.Equals((x ?? "").Trim(), name, StringComparison.OrdinalIgnoreCase)))
                return "\"" + name + "\" is already in the list.";

            return null;
        }

        /// <summary>
        /// The technician a work-in-progress list is filtered to: a viewer who
        /// may not assign work sees only their own; one who may sees the picked
        /// technician's, or everyone's (null) when none is picked.
        /// </summary>
        public static string WipFilterFor(bool canAssign, string pickedTechnician, string currentUser)
        {
            // Without the right to assign, the pick is ignored and the viewer's own normalized
            // name is used.
            if (!canAssign)
                return JobCardRules.NormalizeUser(currentUser);

            // A blank pick means everyone (null); otherwise the pick is only trimmed, not
            // uppercased as TechnicianOf does.
            return string.IsNullOrWhiteSpace(pickedTechnician) ? null : pickedTechnician.Trim();
        }

        /// <summary>
        /// Null becomes "" and trimming happens before the length test, so a 35-character serial
        /// keeps its first 30.
        /// </summary>
        private static string Cut(string value, int max)
        {
            value = (value ?? "").Trim();
            return value.Length <= max ? value : value.Substring(0, max);
        }
    }
}
