-- Branch database (MELVINIXDataContext): one table per mapped table, with every column any of its mappings names.

CREATE TABLE [dbo].[AccountsPayable] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(50),
    [PONumber] NVarChar(50),
    [PODate] DateTime,
    [GRVNumber] NVarChar(255),
    [GRVDate] DateTime,
    [SupInvNo] NVarChar(50),
    [SupInvDate] DateTime NOT NULL,
    [SupInvExl] Money NOT NULL,
    [SupInvVAT] Money NOT NULL,
    [SupInvTotal] Money NOT NULL,
    [InvDueDate] DateTime,
    [DiscountDueDate] DateTime,
    [DatePaid] DateTime,
    [PaymentRef] NVarChar(50),
    [Cheque] Bit NOT NULL,
    [EFT] Bit NOT NULL,
    [Cash] Bit NOT NULL,
    [AmountPaid] Float,
    [Balance] Money,
    [PaidInFull] Bit NOT NULL,
    [OtherDebit] Money,
    [OtherCredit] Money,
    [IsInternational] Bit NOT NULL,
    [IntTotal] Float,
    [ExchRate] Float,
    [IntAmountPaid] Float,
    [IntBalance] Float,
    [IsImportCost] Bit NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[InventorySerialNumber] (
    [ISID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(30),
    [Warehouse] NVarChar(30),
    [SerialNumber] NVarChar(30),
    [CostPrice] Float,
    [OrderNumber] NVarChar(30),
    [GRVNumber] NVarChar(30),
    [Objectnumber] NVarChar(30),
    [AlternateSerialNumber] NVarChar(50),
    [TransactionClosed] Bit,
    [Objecttype] NVarChar(30),
    [ObjectReceived] DateTime,
    [ObjectDelivered] DateTime,
    [SerialBarcodeImage] Image,
    [Dispatched] Bit,
    [DispDate] DateTime,
    [FARegID] Int,
    [TransStore] Bit,
    [SellingPrice] Float,
    PRIMARY KEY ([ISID])
);
GO

CREATE TABLE [dbo].[InvoiceSerials] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(50),
    [Warehouse] NVarChar(50),
    [SerialNumber] NVarChar(50),
    [InvoiceNumber] NVarChar(50),
    [FARegID] Int NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[Journal] (
    [JournalKey] Int IDENTITY(1,1) NOT NULL,
    [Client] NVarChar(50),
    [JournalDate] DateTime,
    [JournalDesc] NVarChar(MAX),
    [Reference] NVarChar(50),
    [Amount] Float,
    [RefInv] NVarChar(MAX),
    [Reason] NVarChar(MAX),
    [IntAmount] Float,
    [Balance] Float,
    [Posted] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    [CreatedByUser] Bit NOT NULL,
    PRIMARY KEY ([JournalKey])
);
GO

CREATE TABLE [dbo].[LayByAgreement] (
    [LayById] Int NOT NULL,
    [BonusAmount] Money NOT NULL,
    [BonusCreditToClient] Bit NOT NULL,
    [DiscountAmount] Money NOT NULL,
    [TransSettled] Bit NOT NULL,
    [TransItemReleased] Bit NOT NULL,
    [TransItemReleaseDate] Date NOT NULL,
    PRIMARY KEY ([LayById])
);
GO

CREATE TABLE [dbo].[SupplierJournal] (
    [JournalKey] Int IDENTITY(1,1) NOT NULL,
    [Supplier] NVarChar(50),
    [JournalDate] DateTime,
    [JournalDesc] NVarChar(MAX),
    [Reference] NVarChar(50),
    [Amount] Float,
    [RefInv] NVarChar(MAX),
    [Reason] NVarChar(MAX),
    [IntAmount] Float,
    [Balance] Float,
    [Posted] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    [CreatedByUser] Bit NOT NULL,
    PRIMARY KEY ([JournalKey])
);
GO

