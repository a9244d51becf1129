-- Stand-in for the host program's own tables behind its screens (quotes, orders, invoices, SMS log, tasks, document numbers).
-- Applied after src/Data/FA_DB.sql and Host.sql when a catalog is created.

CREATE TABLE dbo.HostDocNumbers (
    DocType nvarchar(20) NOT NULL PRIMARY KEY,
    LastNumber int NOT NULL
)
GO

CREATE TABLE dbo.QuoteHeader (
    QuoteNumber nvarchar(20) NOT NULL PRIMARY KEY,
    CustomerNumber nvarchar(50) NULL,
    JobNumber nvarchar(50) NULL,
    QuoteDate datetime NULL,
    Notes nvarchar(max) NULL,
    Accepted bit NULL,
    CreateUser nvarchar(30) NULL
)
GO

CREATE TABLE dbo.PurchaseOrderHeader (
    PONumber nvarchar(20) NOT NULL PRIMARY KEY,
    SupplierNumber nvarchar(20) NULL,
    JobNumber nvarchar(20) NULL,
    BONumber nvarchar(20) NULL,
    OrderDate datetime NULL,
    Notes nvarchar(max) NULL,
    Received bit NULL,
    CreateUser nvarchar(30) NULL
)
GO

CREATE TABLE dbo.PurchaseOrderLine (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PONumber nvarchar(20) NOT NULL,
    PartNumber nvarchar(50) NULL,
    Description nvarchar(255) NULL,
    Quantity float NULL,
    CostPrice float NULL,
    Total float NULL
)
GO

CREATE TABLE dbo.InvoiceLine (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InvoiceNumber nvarchar(50) NOT NULL,
    PartNumber nvarchar(50) NULL,
    Description nvarchar(255) NULL,
    Quantity float NULL,
    UnitPrice float NULL,
    Total float NULL
)
GO

CREATE TABLE dbo.SMSLog (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerNumber nvarchar(50) NULL,
    CellNumber nvarchar(50) NULL,
    Message nvarchar(max) NULL,
    Status nvarchar(50) NULL,
    CreateUser nvarchar(30) NULL,
    CreateDate datetime NULL
)
GO

CREATE TABLE dbo.HostTask (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TransactionType nvarchar(30) NULL,
    TransactionNumber nvarchar(50) NULL,
    CustSupNumber nvarchar(60) NULL,
    Name nvarchar(200) NULL,
    Subject nvarchar(200) NULL,
    Details nvarchar(max) NULL,
    AssignedTo nvarchar(30) NULL,
    AdditionalRecipient nvarchar(30) NULL,
    DueDate datetime NULL,
    Completed bit NULL,
    CreateUser nvarchar(30) NULL,
    CreateDate datetime NULL
)
GO
