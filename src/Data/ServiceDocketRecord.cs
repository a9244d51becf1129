/*
 * Data shapes for items sent out for repair. ServiceDocketRecord carries one docket from creation
 * through courier, invoice and return, and SupplierInfo carries one supplier's number, name and
 * address lines. WorkshopRules.NewDocket fills a new record with empty text fields and no
 * supplier. ValidateDocket refuses the record until a job number and both supplier fields are set,
 * and MarkReturned closes it.
 */
using System;
using System.Linq;

namespace BralaTia.Data
{
    /// <summary>
    /// An item sent to a supplier for repair: one service docket, together
    /// with the jobcard it belongs to and the supplier the item goes to.
    /// </summary>
    public class ServiceDocketRecord
    {
        public string ServiceDocketNumber { get; set; }

        /// <summary>The jobcard the item is on.</summary>
        public string JobNumber { get; set; }

        /// <summary>Date the docket was made (RequestDate).</summary>
        public DateTime? RequestDate { get; set; }

        /// <summary>The user who made the docket (UserName).</summary>
        public string UserName { get; set; }

        /// <summary>The customer the item came from (CustomerName).</summary>
        public string CustomerName { get; set; }

        /// <summary>The supplier the item goes to for repair, and its address.</summary>
        public string SupplierNumber { get; set; }
        public string SupplierName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        /// <summary>
        /// SupplierAddressBlock drops blank address fields, trims the rest and joins them with
        /// CRLF, so Address1 and AddressCode alone print as two lines.
        /// </summary>
        public string AddressCode { get; set; }

        public string SerialNumber { get; set; }
        public string Model { get; set; }
        public string PurchaseDate { get; set; }
        public string WarrantyPeriod { get; set; }

        /// <summary>
        /// NewDocket sets this to the creation day with no time part.
        /// </summary>
        public DateTime? CourierDate { get; set; }
        public string Courier { get; set; }
        public string TrackingNo { get; set; }

        public string InvoiceNumber { get; set; }
        public double? InvoiceAmount { get; set; }

        /// <summary>
        /// The date is held as text: MarkReturned writes the time's default string form, which
        /// follows the machine's culture.
        /// </summary>
        public string ReturnedDate { get; set; }
        public string ReturnedUser { get; set; }
        public string Notes { get; set; }
        public string PrintedBy { get; set; }

        public bool ReturnedForCredit { get; set; }
        /// <summary>
        /// MarkReturned sets this together with the returned date and user.
        /// </summary>
        public bool Closed { get; set; }

        /// <summary>The supplier address as lines, for printing.</summary>
        public string SupplierAddressBlock => string.Join("\r\n",
            new[] { Address1, Address2, Address3, Address4, AddressCode }
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim()));
    }

    /// <summary>One supplier and its address.</summary>
    public class SupplierInfo
    {
        public string SupplierNumber;
        public string SupplierName;
        public string Address1;
        public string Address2;
        public string Address3;
        public string Address4;
        public string AddressCode;
    }
}
