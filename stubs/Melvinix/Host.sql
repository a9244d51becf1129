-- Stand-in for the host program's own tables used by its non-screen classes.
-- Number pool, parameters, company details, terms, label settings, firearm lookups, customer firearm licences,
-- user printers and mail log.
-- Applied after src/Data/FA_DB.sql when a catalog is created; the seed rows are a fresh site's settings.

CREATE TABLE dbo.NumberPoolSetting (
    FieldName nvarchar(50) NOT NULL PRIMARY KEY,
    TextValue nvarchar(20) NULL,
    NumberValue int NULL
)
GO

CREATE TABLE dbo.NumberPool (
    Slot int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NumberType nvarchar(30) NOT NULL,
    ItemNumber nvarchar(50) NOT NULL,
    State int NOT NULL,
    ReservedOn datetime NULL,
    UsedOn datetime NULL
)
GO

CREATE TABLE dbo.Parameters (
    ParamName nvarchar(50) NOT NULL PRIMARY KEY,
    ParamValue nvarchar(255) NULL
)
GO

CREATE TABLE dbo.CompanyDetails (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TradingName nvarchar(100) NULL,
    Address1 nvarchar(100) NULL,
    Address2 nvarchar(100) NULL,
    Address3 nvarchar(100) NULL,
    Address4 nvarchar(100) NULL,
    AddressCode nvarchar(20) NULL,
    TelWorkCode nvarchar(20) NULL,
    TelWorkNumber nvarchar(50) NULL,
    EmailAddress nvarchar(100) NULL,
    VATNumber nvarchar(50) NULL,
    Logo varbinary(max) NULL
)
GO

CREATE TABLE dbo.TermsAndConditions (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DocType nvarchar(30) NOT NULL,
    SortOrder int NOT NULL,
    Terms nvarchar(max) NULL
)
GO

CREATE TABLE dbo.LabelSettings (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Label1Width int NULL,
    Label1Height int NULL,
    LogoLabels varbinary(max) NULL
)
GO

CREATE TABLE dbo.FAType (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FAType nvarchar(50) NULL
)
GO

CREATE TABLE dbo.FAMake (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Make nvarchar(50) NULL
)
GO

CREATE TABLE dbo.FAModel (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Brand nvarchar(50) NULL,
    Model nvarchar(100) NULL,
    IsActive bit NULL
)
GO

CREATE TABLE dbo.FACalibre (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FAType nvarchar(50) NOT NULL,
    Calibre nvarchar(50) NULL
)
GO

CREATE TABLE dbo.CustFALicense (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerNumber nvarchar(50) NULL,
    IDNumber nvarchar(50) NULL,
    LicenseNumber nvarchar(50) NULL,
    SerialNumber nvarchar(50) NULL,
    FAType nvarchar(50) NULL,
    FAMake nvarchar(50) NULL,
    FAModel nvarchar(100) NULL,
    FACalibre nvarchar(50) NULL,
    IssueDate datetime NULL,
    ExpiryDate datetime NULL
)
GO

CREATE TABLE dbo.UserPrinters (
    UserName nvarchar(50) NOT NULL PRIMARY KEY,
    A4Printer nvarchar(255) NULL,
    LabelPrinter nvarchar(255) NULL
)
GO

CREATE TABLE dbo.MailLog (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Source nvarchar(50) NULL,
    LinkType nvarchar(10) NULL,
    AccountNumber nvarchar(50) NULL,
    FromAddress nvarchar(255) NULL,
    ToAddress nvarchar(max) NULL,
    Subject nvarchar(255) NULL,
    Attachments nvarchar(max) NULL,
    SentBy nvarchar(50) NULL,
    SentOn datetime NULL
)
GO

-- Job numbers J1001 on, service dockets 5001 on (the counters hold the last number given to the pool).
INSERT INTO dbo.NumberPoolSetting (FieldName, TextValue, NumberValue) VALUES (N'JobcardPrefix', N'J', NULL)
INSERT INTO dbo.NumberPoolSetting (FieldName, TextValue, NumberValue) VALUES (N'JobcardNumber', NULL, 1000)
INSERT INTO dbo.NumberPoolSetting (FieldName, TextValue, NumberValue) VALUES (N'ServiceDocketNumber', NULL, 5000)
GO

INSERT INTO dbo.Parameters (ParamName, ParamValue) VALUES (N'EnableGenSign', N'1')
INSERT INTO dbo.Parameters (ParamName, ParamValue) VALUES (N'CompanyName', N'Riverside Arms and Cycles')
INSERT INTO dbo.Parameters (ParamName, ParamValue) VALUES (N'QuotationString', N'Quotation')
GO

INSERT INTO dbo.CompanyDetails (TradingName, Address1, Address2, Address3, Address4, AddressCode, TelWorkCode, TelWorkNumber, EmailAddress, VATNumber)
VALUES (N'Riverside Arms and Cycles', N'12 Main Road', N'Riverside', N'', N'', N'0001', N'011', N'555 0100', N'workshop@example.com', N'4000000000')
GO

INSERT INTO dbo.TermsAndConditions (DocType, SortOrder, Terms) VALUES (N'JOBCARD', 1, N'Goods are left at the owner''s risk. Items not collected within 90 days of completion may be sold to cover costs.')
INSERT INTO dbo.TermsAndConditions (DocType, SortOrder, Terms) VALUES (N'JOBCARD', 2, N'Firearms are released only against a valid licence or permit and the owner''s identity document.')
INSERT INTO dbo.TermsAndConditions (DocType, SortOrder, Terms) VALUES (N'JOBCARD', 3, N'Quotations are valid for 14 days. Work beyond the quotation is done only with the owner''s consent.')
GO

INSERT INTO dbo.FAType (FAType) VALUES (N'Rifle')
INSERT INTO dbo.FAType (FAType) VALUES (N'Shotgun')
INSERT INTO dbo.FAType (FAType) VALUES (N'Handgun')
INSERT INTO dbo.FAMake (Make) VALUES (N'Howa')
INSERT INTO dbo.FAMake (Make) VALUES (N'Beretta')
INSERT INTO dbo.FAMake (Make) VALUES (N'Glock')
INSERT INTO dbo.FAModel (Brand, Model, IsActive) VALUES (N'Howa', N'1500', 1)
INSERT INTO dbo.FAModel (Brand, Model, IsActive) VALUES (N'Beretta', N'686 Silver Pigeon', 1)
INSERT INTO dbo.FAModel (Brand, Model, IsActive) VALUES (N'Glock', N'17', 1)
INSERT INTO dbo.FACalibre (FAType, Calibre) VALUES (N'Rifle', N'.308 Win')
INSERT INTO dbo.FACalibre (FAType, Calibre) VALUES (N'Rifle', N'.243 Win')
INSERT INTO dbo.FACalibre (FAType, Calibre) VALUES (N'Shotgun', N'12 Gauge')
INSERT INTO dbo.FACalibre (FAType, Calibre) VALUES (N'Handgun', N'9mm Parabellum')
GO
