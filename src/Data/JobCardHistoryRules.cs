/*
 * Holds the plain data rows behind a jobcard: the header, one detail shape per jobcard type, the
 * task, part, history, quote and order grid rows, the list row and its filter, and the user's
 * rights. They carry no behaviour beyond a few derived flags. GunsmithRules copies headers and
 * details between our jobcard and a gunsmith's, tying them together through JobNumber.
 */
namespace BralaTia.Data
{
    /// <summary>A job card header.</summary>
    public class JobCardRecord
    {
        public int ID { get; set; }
        public string JobNumber { get; set; }
        /// <summary>
        /// This property is named after the type it holds.
        /// </summary>
        public System.DateTime? DateTime { get; set; }
        public string JobCardType { get; set; }
        public string Fault { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// On a branch-booked card this holds the branch's job number; otherwise GunsmithRules
        /// reads it as the end customer's ID number, with "None" meaning none.
        /// </summary>
        public string OrderNumber { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// Free text kept apart from Status; a card booked at a gunsmith gets "FROM BRANCH" when
        /// ours is blank.
        /// </summary>
        public string JobCardStatus { get; set; }
        public string Technician { get; set; }
        /// <summary>
        /// Compared only after JobStatus.Normalize, so case and spacing don't matter.
        /// </summary>
        public string Status { get; set; }
        public short? Priority { get; set; }
        public string Location { get; set; }
        public System.DateTime? CompleteDate { get; set; }
        public string CustomerNumber { get; set; }
        public string Fault_Code { get; set; }
        public string Technician_Notes { get; set; }
        public string Customer_Notes { get; set; }
        public string Notes { get; set; }
        public bool Alert { get; set; }
        public string LabourDescription { get; set; }
        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string AddressCode { get; set; }
        public string TelHomeCode { get; set; }
        public string TelHomeNumber { get; set; }
        public string TelWorkCode { get; set; }
        public string TelWorkNumber { get; set; }
        public string TelFaxCode { get; set; }
        public string TelFaxNumber { get; set; }
        public string TelCellNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string QuoteNumber { get; set; }
        public string Warehouse { get; set; }
        public bool IsFromInvoice { get; set; }
        public byte[] Signature { get; set; }
        public System.DateTime? CustReqDate { get; set; }
        public System.DateTime? ExpComDate { get; set; }
        public string CreateUser { get; set; }
        public System.DateTime? CollectDate { get; set; }
        /// <summary>
        /// Holds the end-customer block on a branch-booked card; blank or "None" means the card was
        /// not booked by a branch.
        /// </summary>
        public string Other { get; set; }
        public byte[] CollectSignature { get; set; }
    }

    public class FirearmRepairDetail
    {
        public int ID { get; set; }
        public string JobNumber { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// DetailAfterReturn copies this back from the gunsmith's repair detail, but only when
        /// theirs is filled in.
        /// </summary>
        public string SerialNumber { get; set; }
        public string ProductType { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Calibre { get; set; }
        public int CalibreCode { get; set; }
        public bool Magazines { get; set; }
        /// <summary>
        /// RemoteDetail copies this and the Magazines flag as they stand, without checking that
        /// they agree.
        /// </summary>
        public short? MagQty { get; set; }
        public bool Swivel { get; set; }
        public bool Sling { get; set; }
        public bool Scope { get; set; }
        public string ScopeType { get; set; }
        public string ScopeSerialNumber { get; set; }
        public bool Riflebag { get; set; }
        public bool Silencer { get; set; }
        public string Other { get; set; }
        public string OwnerLicenseNumber { get; set; }
        public System.DateTime? LicenseIssueDate { get; set; }
        public System.DateTime? LicenseExpiryDate { get; set; }
    }

    public class GeneralRepairDetail
    {
        public int ID { get; set; }
        public string JobNumber { get; set; }
        public string ItemDescription { get; set; }
    }

    public class CycleRepairDetail
    {
        public int ID { get; set; }
        public string JobNumber { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string PrelimInspection { get; set; }
        public double EstimatedCost { get; set; }
        public bool CleanBicycle { get; set; }
        public bool CheckWheels { get; set; }
        public bool Tyres { get; set; }
        public bool Brakes { get; set; }
        public bool Pedals { get; set; }
        public bool Saddle { get; set; }
        public bool Reflectors { get; set; }
        public bool BottomBracket { get; set; }
        public bool Barstem { get; set; }
        public bool Chain { get; set; }
        public bool Derailleurs { get; set; }
        public bool Axles { get; set; }
        public bool Headset { get; set; }
        public bool Other { get; set; }
        public string WorkRecommended { get; set; }
    }

    public class FirearmBuildDetail
    {
        /// <summary>
        /// Lower-case here, unlike the other rows' ID; neither RemoteDetail nor CopyBuildSpec sets
        /// it, so a remote copy starts at zero.
        /// </summary>
        public int id { get; set; }
        public string JobNumber { get; set; }
        /// <summary>
        /// This, GSJobNumber and the two customer numbers tie a build to its gunsmith, and
        /// CopyBuildSpec never touches them.
        /// </summary>
        public int GunsmithID { get; set; }
        /// <summary>
        /// On the copy booked at the gunsmith, this equals JobNumber.
        /// </summary>
        public string GSJobNumber { get; set; }
        public string BuildReference { get; set; }
        public string CustomerNumber { get; set; }
        public string GSCustomerNumber { get; set; }
        public string AdditionalRequests { get; set; }
        public string Calibre { get; set; }
        public string BarrelLength { get; set; }
        public string BarrelProfile { get; set; }
        public string TwistRate { get; set; }
        public bool BarrelFluting { get; set; }
        public bool ThreadingCap { get; set; }
        public string HunterType { get; set; }
        public string ActionType { get; set; }
        public string StockChassisType { get; set; }
        public string TriggerPreference { get; set; }
        public string MuzzleDevice { get; set; }
        public string OpticsRequirement { get; set; }
        public string AccessoryMounts { get; set; }
        public string Finish { get; set; }
        public string ComponentSerials { get; set; }
        public string OptionalExtras { get; set; }
        /// <summary>
        /// For a build this comes back with the rest of the spec, whether or not the gunsmith
        /// filled it in.
        /// </summary>
        public string SerialNumber { get; set; }
    }

    /// <summary>A task row for the jobcard.</summary>
    public class JobTaskRow
    {
        public int ID { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public int? Required { get; set; }
        public int? Used { get; set; }
        public double? UnitPrice { get; set; }
        /// <summary>
        /// Stored as given; nothing in this class works it out from Used and UnitPrice.
        /// </summary>
        public double? Total { get; set; }
        public bool Assigned { get; set; }
        public bool Completed { get; set; }
        public string Technician { get; set; }
    }

    public class JobPartRow
    {
        public int ID { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public int? Required { get; set; }
        public int? Used { get; set; }
        public double? UnitPrice { get; set; }
        public double? Total { get; set; }
        public bool IsSerialised { get; set; }
    }

    /// <summary>One who/what/when line in a jobcard's status history.</summary>
    public class StatusHistoryRow
    {
        public int ID { get; set; }
        public string User { get; set; }
        public string Status { get; set; }
        public System.DateTime? Date { get; set; }
        public string Technician { get; set; }
        public string Task { get; set; }
        public int? TaskID { get; set; }
        public bool Completed { get; set; }
    }

    /// <summary>A quote linked to the job card, and how much of it has been applied.</summary>
    public class QuoteLinkRow
    {
        public string QuoteNumber { get; set; }
        /// <summary>
        /// Feeds NeedsApplying together with the three Updated flags: accepted with parts and
        /// labour done but notes not gives true, and an unaccepted quote never needs applying.
        /// </summary>
        public bool Accepted { get; set; }
        public bool PartsUpdated { get; set; }
        public bool LabourUpdated { get; set; }
        public bool NotesUpdated { get; set; }

        /// <summary>Accepted but some of its content is not in the job card yet.</summary>
        public bool NeedsApplying { get { return Accepted && !(PartsUpdated && LabourUpdated && NotesUpdated); } }
    }

    /// <summary>An order that stands against this job card.</summary>
    public class OrderLinkRow
    {
        public string OrderNumber { get; set; }
        public string SupplierNumber { get; set; }
        /// <summary>
        /// Records whether the order's goods have arrived.
        /// </summary>
        public bool Received { get; set; }
    }

    /// <summary>
    /// An ID and description pair for a task pick list.
    /// </summary>
    public class TaskChoice
    {
        public int ID { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// An ID and name pair for a gunsmith pick list.
    /// </summary>
    public class GunsmithChoice
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A one-line row for the job-card list.</summary>
    public class JobCardListItem
    {
        public string JobNumber { get; set; }
        public System.DateTime? JobDate { get; set; }
        public string JobCardType { get; set; }
        public string Status { get; set; }
        public string JobCardStatus { get; set; }
        public string BillType { get; set; }
        public string Location { get; set; }
        public string Technician { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string Cell { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime? CustReqDate { get; set; }
        public System.DateTime? ExpComDate { get; set; }
        public System.DateTime? CompleteDate { get; set; }
        public string SerialNumber { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Item { get; set; }
        public string Fault { get; set; }
        public bool Alert { get; set; }
        /// <summary>
        /// Unlike JobCardRecord.Priority, this can't be null.
        /// </summary>
        public short Priority { get; set; }
    }

    /// <summary>The job-card list's filters.</summary>
    public class JobCardFilter
    {
        public System.DateTime? From { get; set; }
        public System.DateTime? To { get; set; }
        public System.Collections.Generic.List<string> Statuses { get; set; }
        public System.Collections.Generic.List<string> Types { get; set; }
        public string Location { get; set; }
        public string JobCardStatus { get; set; }
        public string Technician { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Caps the list at 2000 rows unless another value is set.
        /// </summary>
        public int MaxRows { get; set; } = 2000;
    }

    /// <summary>A user's job-card rights; Master grants every one of them.</summary>
    public class JobCardRights
    {
        public bool Amend;
        public bool AssignToTech;
        public bool ChangeBillingType;
        public bool TechnicianOverride;
        public bool Invoice;
        public bool Quotation;
        /// <summary>
        /// Overrides every separate flag: All sets only this and leaves the others false, yet each
        /// Can property still returns true.
        /// </summary>
        public bool Master;

        /// <summary>Every right.</summary>
        public static JobCardRights All { get { return new JobCardRights { Master = true }; } }

        public bool CanAmend { get { return Master || Amend; } }
        public bool CanAssign { get { return Master || AssignToTech; } }
        public bool CanChangeBillType { get { return Master || ChangeBillingType; } }
        /// <summary>
        /// Completing is granted by the technician-override right; there is no separate complete
        /// flag.
        /// </summary>
        public bool CanComplete { get { return Master || TechnicianOverride; } }
        public bool CanInvoice { get { return Master || Invoice; } }
        public bool CanQuote { get { return Master || Quotation; } }
    }
}
