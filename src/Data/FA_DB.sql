-- FA_DB: the tables and view the job-card module's own SQL uses (dbo.JobCardQueue and
-- dbo.JobCardAttachments are created by JobCardSchema.Ensure). T-SQL, one object per GO batch.

CREATE TABLE dbo.JobCard (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    [DateTime] datetime NULL,
    JobCardType nvarchar(100) NULL,
    Fault nvarchar(max) NULL,
    Remarks nvarchar(max) NULL,
    OrderNumber nvarchar(50) NULL,
    BillType nvarchar(100) NULL,
    JobCardStatus nvarchar(100) NULL,
    Technician nvarchar(20) NULL,
    Status nvarchar(15) NULL,
    Priority smallint NULL,
    Location nvarchar(100) NULL,
    CompleteDate datetime NULL,
    CustomerNumber nvarchar(50) NULL,
    [Fault Code] nvarchar(50) NULL,
    [Technician Notes] nvarchar(max) NULL,
    [Customer Notes] nvarchar(max) NULL,
    Notes nvarchar(max) NULL,
    Alert bit NULL,
    LabourCode nvarchar(50) NULL,
    LabourDescription nvarchar(50) NULL,
    LabourHours float NULL,
    LabourRate float NULL,
    LabourTotalCost float NULL,
    CustomerName nvarchar(max) NULL,
    Address1 nvarchar(max) NULL,
    Address2 nvarchar(max) NULL,
    Address3 nvarchar(max) NULL,
    Address4 nvarchar(max) NULL,
    AddressCode nvarchar(50) NULL,
    TelHomeCode nvarchar(50) NULL,
    TelHomeNumber nvarchar(50) NULL,
    TelWorkCode nvarchar(50) NULL,
    TelWorkNumber nvarchar(50) NULL,
    TelFaxCode nvarchar(50) NULL,
    TelFaxNumber nvarchar(50) NULL,
    TelCellNumber nvarchar(50) NULL,
    InvoiceNumber nvarchar(50) NULL,
    QuoteNumber nvarchar(20) NULL,
    Warehouse nvarchar(50) NULL,
    IRISConditionCode nvarchar(50) NULL,
    IRISSymptomCode nvarchar(10) NULL,
    IRISSectionCode nvarchar(10) NULL,
    IRISDefectCode nvarchar(10) NULL,
    IRISRepairCode nvarchar(10) NULL,
    Promotion nvarchar(50) NULL,
    UsrLck nvarchar(50) NULL,
    IsFromInvoice bit NULL,
    InvoiceImported bit NULL,
    Magazines bit NULL,
    MagQty smallint NULL,
    Swivel bit NULL,
    Sling bit NULL,
    Scope bit NULL,
    ScopeType nvarchar(100) NULL,
    ScopeSerialNumber nvarchar(30) NULL,
    Riflebag bit NULL,
    Silencer bit NULL,
    Other nvarchar(255) NULL,
    Signature varbinary(max) NULL,
    CustReqDate datetime NULL,
    ExpComDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    CollectDate datetime NULL,
    CollectSignature varbinary(max) NULL
)
GO
CREATE UNIQUE INDEX IX_JobCard_JobNumber ON dbo.JobCard (JobNumber)
GO

CREATE TABLE dbo.JobCardFirearms (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    Location nvarchar(100) NULL,
    SerialNumber nvarchar(50) NULL,
    ProductType nvarchar(100) NULL,
    Make nvarchar(100) NULL,
    Model nvarchar(100) NULL,
    Calibre nvarchar(max) NULL,
    CalibreCode int NULL,
    Magazines bit NULL,
    MagQty smallint NULL,
    Swivel bit NULL,
    Sling bit NULL,
    Scope bit NULL,
    ScopeType nvarchar(100) NULL,
    ScopeSerialNumber nvarchar(30) NULL,
    Riflebag bit NULL,
    Silencer bit NULL,
    Other nvarchar(max) NULL,
    OwnerLicenseNumber nvarchar(50) NULL,
    LicenseIssueDate datetime NULL,
    LicenseExpiryDate datetime NULL
)
GO

CREATE TABLE dbo.JobCardGeneralRepair (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    ItemDescription nvarchar(max) NULL
)
GO

CREATE TABLE dbo.JobCardCycles (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    Make nvarchar(50) NULL,
    Model nvarchar(50) NULL,
    SerialNumber nvarchar(50) NULL,
    PrelimInspection nvarchar(max) NULL,
    EstimatedCost float NULL,
    CleanBicycle bit NULL,
    CheckWheels bit NULL,
    Tyres bit NULL,
    Brakes bit NULL,
    Pedals bit NULL,
    Saddle bit NULL,
    Reflectors bit NULL,
    BottomBracket bit NULL,
    Barstem bit NULL,
    Chain bit NULL,
    Derailleurs bit NULL,
    Axles bit NULL,
    Headset bit NULL,
    Other bit NULL,
    WorkRecommended nvarchar(max) NULL
)
GO

CREATE TABLE dbo.JobCardFABuild (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    GunsmithID int NULL,
    GSJobNumber nvarchar(50) NULL,
    BuildReference nvarchar(50) NULL,
    CustomerNumber nvarchar(50) NULL,
    GSCustomerNumber nvarchar(50) NULL,
    AdditionalRequests nvarchar(max) NULL,
    Calibre nvarchar(50) NULL,
    BarrelLength nvarchar(50) NULL,
    BarrelProfile nvarchar(max) NULL,
    TwistRate nvarchar(50) NULL,
    BarrelFluting bit NULL,
    ThreadingCap bit NULL,
    HunterType nvarchar(max) NULL,
    ActionType nvarchar(50) NULL,
    StockChassisType nvarchar(max) NULL,
    TriggerPreference nvarchar(max) NULL,
    MuzzleDevice nvarchar(50) NULL,
    OpticsRequirement nvarchar(max) NULL,
    AccessoryMounts nvarchar(max) NULL,
    Finish nvarchar(50) NULL,
    ComponentSerials nvarchar(max) NULL,
    OptionalExtras nvarchar(max) NULL,
    SerialNumber nvarchar(max) NULL
)
GO

CREATE TABLE dbo.JobCLabour (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(20) NOT NULL,
    PartNumber nvarchar(50) NULL,
    Description nvarchar(255) NULL,
    Required int NULL,
    Used int NULL,
    UnitPrice float NULL,
    Total float NULL,
    Assigned bit NULL,
    Completed bit NULL
)
GO

CREATE TABLE dbo.JobCParts (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(20) NOT NULL,
    PartNumber nvarchar(50) NULL,
    Description nvarchar(255) NULL,
    Required int NULL,
    Used int NULL,
    UnitPrice float NULL,
    Total float NULL,
    IsSerialised bit NULL
)
GO

CREATE TABLE dbo.StatusHistory (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    [User] nvarchar(50) NULL,
    Status nvarchar(50) NULL,
    [Date] datetime NULL,
    Technician nvarchar(30) NULL,
    Task nvarchar(255) NULL,
    TaskID int NULL,
    Completed bit NOT NULL
)
GO

CREATE TABLE dbo.JobCardStatusHistory (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    [User] nvarchar(50) NULL,
    Status nvarchar(50) NULL,
    [Date] datetime NULL,
    [Time] int NULL
)
GO

CREATE TABLE dbo.JobCardQuotes (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NULL,
    QuoteNumber nvarchar(20) NULL,
    Accepted bit NULL,
    PartsUpdated bit NULL,
    LabourUpdated bit NULL,
    NotesUpdated bit NULL
)
GO

CREATE TABLE dbo.JobCardOrders (
    JobNumber nvarchar(20) NOT NULL,
    OrderNumber nvarchar(20) NOT NULL,
    SupplierNumber nvarchar(20) NULL,
    Received bit NULL
)
GO

CREATE TABLE dbo.ServiceDocket (
    ServiceDocketNumber nvarchar(30) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(30) NULL,
    RequestDate datetime NULL,
    UserName nvarchar(30) NULL,
    CustomerName nvarchar(50) NULL,
    SupplierNumber nvarchar(20) NULL,
    SupplierName nvarchar(max) NULL,
    Address1 nvarchar(50) NULL,
    Address2 nvarchar(50) NULL,
    Address3 nvarchar(50) NULL,
    Address4 nvarchar(50) NULL,
    AddressCode nvarchar(50) NULL,
    SerialNumber nvarchar(30) NULL,
    Model nvarchar(30) NULL,
    PurchaseDate nvarchar(30) NULL,
    WarrantyPeriod nvarchar(30) NULL,
    CourierDate datetime NULL,
    Courier nvarchar(30) NULL,
    TrackingNo nvarchar(30) NULL,
    InvoiceNumber nvarchar(30) NULL,
    InvoiceAmount float NULL,
    ReturnedDate nvarchar(30) NULL,
    ReturnedUser nvarchar(50) NULL,
    Notes nvarchar(max) NULL,
    PrintedBy nvarchar(30) NULL,
    ReturnedForCredit bit NULL,
    Closed bit NOT NULL
)
GO

CREATE TABLE dbo.FAManGunsmithInfo (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GunsmithTradingName nvarchar(max) NULL,
    GunsmithLicense nvarchar(20) NULL,
    ResponsiblePerson nvarchar(50) NULL,
    RespPersonCell nvarchar(13) NULL,
    RespPersonID nvarchar(13) NULL,
    RespPersonDesignation nvarchar(50) NULL,
    GunsmithEMail nvarchar(max) NULL,
    GunsmithPlace nvarchar(50) NULL,
    SupplierAccount nvarchar(50) NULL,
    SupplierName nvarchar(max) NULL,
    CustomerAccount nvarchar(50) NULL,
    CustomerName nvarchar(max) NULL,
    WebGunSmithID int NULL,
    IsLinkedBranch bit NULL,
    BranchCode nvarchar(10) NULL,
    ConnectionString nvarchar(max) NULL,
    ConnectionStringLocal nvarchar(max) NULL
)
GO

CREATE TABLE dbo.JobCardGunsmithOutIn (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(50) NOT NULL,
    GunsmithID int NULL,
    FirearmID int NULL,
    NotesOut nvarchar(max) NULL,
    DateOut datetime NULL,
    Dispatched bit NULL,
    DispatchedBy nvarchar(20) NULL,
    DispatchSignature varbinary(max) NULL,
    NotesIn nvarchar(max) NULL,
    DateIn datetime NULL,
    Received bit NULL,
    ReceivedBy nvarchar(20) NULL,
    ReceiveSignature varbinary(max) NULL,
    InvoiceCaptured bit NULL,
    GunSmithJobNumber nvarchar(10) NULL,
    JobCardCreated bit NULL,
    Status nvarchar(50) NULL
)
GO

CREATE TABLE dbo.Customer (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerNumber nvarchar(50) NOT NULL,
    Title nvarchar(20) NULL,
    Initial nvarchar(20) NULL,
    CustomerName nvarchar(100) NULL,
    IdCoNo nvarchar(50) NULL,
    Address1 nvarchar(100) NULL,
    Address2 nvarchar(100) NULL,
    Address3 nvarchar(100) NULL,
    Address4 nvarchar(100) NULL,
    AddressCode nvarchar(50) NULL,
    TelHomeCode nvarchar(50) NULL,
    TelHomeNumber nvarchar(50) NULL,
    TelWorkCode nvarchar(50) NULL,
    TelWorkNumber nvarchar(50) NULL,
    TelFaxCode nvarchar(50) NULL,
    TelFaxNumber nvarchar(50) NULL,
    TelCellNumber nvarchar(50) NULL,
    EmailAddress nvarchar(100) NULL,
    Notes nvarchar(max) NULL
)
GO

CREATE TABLE dbo.Supplier (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SupplierNumber nvarchar(20) NULL,
    SupplierName nvarchar(100) NULL,
    Address1 nvarchar(50) NULL,
    Address2 nvarchar(50) NULL,
    Address3 nvarchar(50) NULL,
    Address4 nvarchar(50) NULL,
    AddressCode nvarchar(50) NULL
)
GO

CREATE TABLE dbo.Codes (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CodeType nvarchar(50) NULL,
    Code nvarchar(30) NULL,
    Active bit NULL,
    CodeText nvarchar(50) NULL,
    CodeNo1 nvarchar(10) NULL,
    CodeNo2 nvarchar(10) NULL,
    CodeNo3 nvarchar(10) NULL,
    ModDate nvarchar(20) NULL,
    CoreListTarget int NULL,
    LinkGroup nvarchar(50) NULL,
    WebLinkID nvarchar(50) NULL
)
GO

CREATE TABLE dbo.JobCardLocations (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Location nvarchar(50) NULL
)
GO

CREATE TABLE dbo.JobCardTypes (
    JobCardType nvarchar(50) NOT NULL,
    IsActive bit NULL
)
GO

CREATE TABLE dbo.JobcardConfig (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AllowExternalGunsmith bit NULL
)
GO

-- The users and their rights; the module reads them through the view.
CREATE TABLE dbo.UserRights (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Username nvarchar(30) NOT NULL,
    Active bit NULL,
    Technician bit NULL
)
GO
CREATE VIEW dbo.vUserRights AS SELECT Username, Active, Technician FROM dbo.UserRights
GO

CREATE TABLE dbo.InvoiceHeader (
    InvoiceNumber nvarchar(50) NOT NULL PRIMARY KEY,
    CustomerNumber nvarchar(50) NULL,
    JobNumber nvarchar(50) NULL,
    InvoiceDate datetime NULL,
    Notes nvarchar(max) NULL,
    Total float NULL,
    TransactionClosed bit NULL,
    CreateUser nvarchar(30) NULL
)
GO

CREATE TABLE dbo.JobTechTimes (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JobNumber nvarchar(30) NOT NULL,
    Technician nvarchar(30) NULL,
    StartTime datetime NULL,
    WIP bit NULL,
    EndTime datetime NULL
)
GO

CREATE TABLE dbo.QuoteLine (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    QuoteNumber nvarchar(50) NOT NULL,
    PartNumber nvarchar(30) NULL,
    Description nvarchar(255) NULL,
    Quantity float NULL,
    CostPrice float NULL,
    DiscountedTotal float NULL
)
GO

CREATE TABLE dbo.Inventory (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartNumber nvarchar(30) NOT NULL,
    Description nvarchar(255) NULL,
    LabourItem bit NULL,
    NonStockItem bit NULL,
    Serialised bit NULL,
    BOM bit NULL
)
GO

CREATE TABLE dbo.InventoryAssemblies (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AssPartNumber nvarchar(30) NOT NULL,
    PartNumber nvarchar(30) NULL,
    Description nvarchar(255) NULL,
    Qty float NULL,
    Cost float NULL,
    Total float NULL
)
GO
