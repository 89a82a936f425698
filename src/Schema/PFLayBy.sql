-- Head office database (FINDataContext): one table per mapped table, with every column any of its mappings names.

CREATE TABLE [dbo].[AgreementPromissory] (
    [PromissoryID] NVarChar(50) NOT NULL,
    [LayById] Int NOT NULL,
    PRIMARY KEY ([PromissoryID])
);
GO

CREATE TABLE [dbo].[BankAccount] (
    [BankAccountId] Int IDENTITY(1,1) NOT NULL,
    [AccountHolder] VarChar(100) NOT NULL,
    [AccountNumber] VarChar(50) NOT NULL,
    [AccountType] Int NOT NULL,
    [Bank] Int NOT NULL,
    [BranchCode] VarChar(20) NOT NULL,
    [ClientUserID] Int NOT NULL,
    [BusinessAccount] BIT NOT NULL,
    PRIMARY KEY ([BankAccountId])
);
GO

CREATE TABLE [dbo].[BankAccountsFF] (
    [AccountID] Int IDENTITY(1,1) NOT NULL,
    [Account_Name] NVarChar(50) NOT NULL,
    [Bank] NVarChar(50) NOT NULL,
    [Account_Number] NVarChar(50) NOT NULL,
    [Branch_Name] NVarChar(50) NOT NULL,
    [Branch_Code] NVarChar(50) NOT NULL,
    PRIMARY KEY ([AccountID])
);
GO

CREATE TABLE [dbo].[BankInfo] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [BankName] NVarChar(50) NOT NULL,
    [BranchCode] NVarChar(50) NOT NULL,
    [BankIndex] Int NOT NULL,
    PRIMARY KEY ([Id])
);
GO

CREATE TABLE [dbo].[BankStatement] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [AccountID] Int NOT NULL,
    [TransactionID] NVarChar(50) NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [TransactionReference] NVarChar(MAX) NOT NULL,
    [TransactionDescription] NVarChar(MAX) NOT NULL,
    [Debit] Float NOT NULL,
    [Credit] Float NOT NULL,
    [Balance] Float NOT NULL,
    [Reconciled] Bit NOT NULL,
    [ReconReference] NVarChar(50) NOT NULL,
    [Mapped] Bit NOT NULL,
    [MappingID] Int NOT NULL,
    [Split] Bit NOT NULL,
    [SplitID] Int NOT NULL,
    [BranchSettlementID] Int NOT NULL,
    [ImportID] Int NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[Bonusreduction1] (
    [AgreementNumber] NVarChar(50) NOT NULL,
    [CreateDate] DateTime NOT NULL,
    [Terms] Int NOT NULL,
    [VariableMarkupPerc] Decimal(18,2) NOT NULL,
    [VariableMarkup] Decimal(18,2) NOT NULL,
    [DiscountOnMarkup] Decimal(18,2) NOT NULL,
    [WMMoolahPayable] Money NOT NULL,
    [DiscOnMUP] Decimal(38,9),
    [LayById] Int IDENTITY(1,1) NOT NULL
);
GO

CREATE TABLE [dbo].[Bonusreduction2] (
    [AgreementNumber] NVarChar(50) NOT NULL,
    [CreateDate] DateTime NOT NULL,
    [Terms] Int NOT NULL,
    [VariableMarkupPerc] Decimal(18,2) NOT NULL,
    [VariableMarkup] Decimal(18,2) NOT NULL,
    [DiscountOnMarkup] Decimal(18,2) NOT NULL,
    [WMMoolahPayable] Money NOT NULL,
    [DiscOnMUP] Decimal(38,9),
    [newBonus] Decimal(38,6),
    [LayById] Int IDENTITY(1,1) NOT NULL
);
GO

CREATE TABLE [dbo].[BralatroContracts] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [ClientNumber] NVarChar(100) NOT NULL,
    [Initials] NVarChar(10) NOT NULL,
    [Surname] NVarChar(100) NOT NULL,
    [Empl] NVarChar(50) NOT NULL,
    [Reference] NVarChar(50) NOT NULL,
    [PromissoryID] NVarChar(50) NOT NULL,
    [Status] NVarChar(50) NOT NULL,
    [CreateDate] Date NOT NULL,
    [Value] Float NOT NULL,
    [InstAmt] Float NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[BralatroHistory] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [HistDate] Date NOT NULL,
    [ActionDate] Date NOT NULL,
    [IntClientNumber] NVarChar(100) NOT NULL,
    [Surname] NVarChar(100) NOT NULL,
    [Empl] NVarChar(50) NOT NULL,
    [Reference] NVarChar(50) NOT NULL,
    [PromissoryID] NVarChar(50) NOT NULL,
    [InstNumber] Int NOT NULL,
    [ReplyCd] Int NOT NULL,
    [Result] NVarChar(200) NOT NULL,
    [Amount] Float NOT NULL,
    [TransFee] Float NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[BralatroInstallments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IntClientNumber] NVarChar(100) NOT NULL,
    [Surname] NVarChar(100) NOT NULL,
    [Empl] NVarChar(50) NOT NULL,
    [TType] NVarChar(50) NOT NULL,
    [Bank] NVarChar(50) NOT NULL,
    [Reference] NVarChar(50) NOT NULL,
    [PromissoryID] NVarChar(50) NOT NULL,
    [InstStatus] NVarChar(50) NOT NULL,
    [Installment] Int NOT NULL,
    [Cycle] NVarChar(50) NOT NULL,
    [InstDate] Date NOT NULL,
    [Track] NVarChar(20) NOT NULL,
    [Amount] Float NOT NULL,
    [Contract_Number] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[BSMappingLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [MappingID] Int NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[BSMappings] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [CDG] NVarChar(1) NOT NULL,
    [EntityNumber] NVarChar(50) NOT NULL,
    [JournalsID] Int NOT NULL,
    [RecordsOnly] Bit NOT NULL,
    [EnableAutoFind] Bit NOT NULL,
    [AutoFindString] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[CashDepositFee] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LayById] Int NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [CashDepositAmount] Float NOT NULL,
    [CashDepositFee] Float NOT NULL,
    [BankSTId] Int NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[ClientLBAsset] (
    [AssetId] Int IDENTITY(1,1) NOT NULL,
    [LayById] Int NOT NULL,
    [AssetType] Int NOT NULL,
    [AssetItemCode] NVarChar(50) NOT NULL,
    [AssetDescription] NVarChar(MAX) NOT NULL,
    [LineQty] Float NOT NULL,
    [SellingPrice] Float NOT NULL,
    [SellingTotal] Float NOT NULL,
    [IsSerialItem] Bit NOT NULL,
    [AssetSerialNumber] NVarChar(50) NOT NULL,
    PRIMARY KEY ([AssetId])
);
GO

CREATE TABLE [dbo].[ClientSMSSent] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [SMSDate] DateTime NOT NULL,
    [LayById] Int NOT NULL,
    [Message] NVarChar(MAX) NOT NULL,
    [MessageName] NVarChar(30) NOT NULL,
    [MessageID] NVarChar(20) NOT NULL,
    [Cell] NVarChar(11) NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    PRIMARY KEY ([Id])
);
GO

CREATE TABLE [dbo].[ClientUser] (
    [ClientUserID] Int IDENTITY(1,1) NOT NULL,
    [DealerID] Int NOT NULL,
    [FirstName] VarChar(100) NOT NULL,
    [LastName] VarChar(100) NOT NULL,
    [EmailName] VarChar(100) NOT NULL,
    [CellPhone] VarChar(100) NOT NULL,
    [IdNumber] VarChar(100) NOT NULL,
    [Title] VarChar(10) NOT NULL,
    [Addressline1] VarChar(100) NOT NULL,
    [Addressline2] VarChar(100) NOT NULL,
    [Suburb] VarChar(100) NOT NULL,
    [Town] VarChar(100) NOT NULL,
    [PostalCode] VarChar(100) NOT NULL,
    [UserName] VarChar(50) NOT NULL,
    [Password] VarChar(100) NOT NULL,
    [BralatroLoaded] Bit NOT NULL,
    [BralatroBranchCode] NVarChar(20) NOT NULL,
    [BralatroEmployerCode] NVarChar(20) NOT NULL,
    [BralatroClientNumber] NVarChar(20) NOT NULL,
    [Initials] NChar(5) NOT NULL,
    [MiddleNames] NVarChar(50) NOT NULL,
    [BirthDate] Date,
    [Gender] NVarChar(1) NOT NULL,
    [PPExpiryDate] Date,
    [PPICountry] NVarChar(2) NOT NULL,
    PRIMARY KEY ([ClientUserID])
);
GO

CREATE TABLE [dbo].[CompanyGroups] (
    [GroupId] Int IDENTITY(1,1) NOT NULL,
    [GroupName] NVarChar(MAX) NOT NULL,
    [SoftwarePackage] NVarChar(MAX) NOT NULL,
    [PrefixClient] NVarChar(5) NOT NULL,
    [PrefixContract] NVarChar(5) NOT NULL,
    [PrefixDealer] NVarChar(5) NOT NULL,
    PRIMARY KEY ([GroupId])
);
GO

CREATE TABLE [dbo].[ContractPaymentImport] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LayById] Int NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[DealerBonusPayments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [BankAccountID] Int NOT NULL,
    [DealerID] Int NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [PaymentDate] DateTime NOT NULL,
    [PaymentRef] NVarChar(50) NOT NULL,
    [TotalAmount] Float NOT NULL,
    [Posted] Bit NOT NULL,
    [Processed] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[DealerInfo] (
    [DealerId] Int IDENTITY(1,1) NOT NULL,
    [RegisteredName] NVarChar(MAX) NOT NULL,
    [TradingName] NVarChar(MAX) NOT NULL,
    [CompanyRegistration] NVarChar(50) NOT NULL,
    [VATNumber] NVarChar(50) NOT NULL,
    [FADealerCode] NVarChar(50) NOT NULL,
    [Addressline1] NVarChar(MAX) NOT NULL,
    [Addressline2] NVarChar(MAX) NOT NULL,
    [PostalCode] NVarChar(5) NOT NULL,
    [Suburb] NVarChar(MAX) NOT NULL,
    [Town] NVarChar(50) NOT NULL,
    [Title] NVarChar(10) NOT NULL,
    [FullName] NVarChar(50) NOT NULL,
    [LastName] NVarChar(50) NOT NULL,
    [IdNumber] NVarChar(13) NOT NULL,
    [Cellphone] NVarChar(10) NOT NULL,
    [Email] NVarChar(MAX) NOT NULL,
    [ApiKey] NVarChar(50) NOT NULL,
    [LicenseKey] NVarChar(MAX) NOT NULL,
    [LicenseTerm] Int NOT NULL,
    [LicenseExpiryDate] Date NOT NULL,
    [DealerStatus] Int NOT NULL,
    [DateRegistered] Date NOT NULL,
    [TelNumber] NVarChar(50) NOT NULL,
    [AnnualGrossIncome] Float NOT NULL,
    [ReadTCs] Bit NOT NULL,
    [Designation] NVarChar(50) NOT NULL,
    [InvoiceLevyPerc] Decimal(18,3) NOT NULL,
    [BralatroLoaded] Bit NOT NULL,
    [BralatroBranchCode] NVarChar(20) NOT NULL,
    [BralatroEmployerCode] NVarChar(20) NOT NULL,
    [LocationID] Int NOT NULL,
    [SoftwarePackage] NVarChar(50) NOT NULL,
    [CompanyGroupID] Int NOT NULL,
    [PrefixClient] NVarChar(5) NOT NULL,
    [PrefixContract] NVarChar(5) NOT NULL,
    [PrefixDealer] NVarChar(5) NOT NULL,
    [ConnectionString] NVarChar(MAX) NOT NULL,
    [DNSUrl] NVarChar(MAX) NOT NULL,
    [AllowDirectConnection] Bit NOT NULL,
    [DealerPFLBDebtorCode] NVarChar(20) NOT NULL,
    [DealerPFLBCreditorCode] NVarChar(20) NOT NULL,
    PRIMARY KEY ([DealerId])
);
GO

CREATE TABLE [dbo].[DealerJournal] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DealerID] Int NOT NULL,
    [LayByID] Int NOT NULL,
    [JournalDate] DateTime NOT NULL,
    [Reference] NVarChar(50) NOT NULL,
    [Debit] Float NOT NULL,
    [Credit] Float NOT NULL,
    [AccBalance] Float NOT NULL,
    [JournalType] NVarChar(50) NOT NULL,
    [Paid] Bit NOT NULL,
    [PaymentRef] NVarChar(50) NOT NULL,
    [Posted] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    [BankStatementID] Int NOT NULL,
    [BonusPostID] Int NOT NULL,
    [BonusPosted] Bit NOT NULL,
    [ReconPosted] Bit NOT NULL,
    [ReconID] Int NOT NULL,
    [ReconProcessed] Bit NOT NULL,
    [ReconBranchProcessed] Bit NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[DealerNonPaymentsRecon] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [BankAccountID] Int NOT NULL,
    [DealerID] Int NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [PaymentDate] DateTime NOT NULL,
    [Reference] NVarChar(50) NOT NULL,
    [TotalAmount] Float NOT NULL,
    [Posted] Bit NOT NULL,
    [Processed] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[DealerPayments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DealerID] Int NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[DealerPaymentsRecon] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [BankAccountID] Int NOT NULL,
    [DealerID] Int NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [PaymentDate] DateTime NOT NULL,
    [PaymentRef] NVarChar(50) NOT NULL,
    [ReconType] NVarChar(50) NOT NULL,
    [TotalAmount] Float NOT NULL,
    [Posted] Bit NOT NULL,
    [Processed] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[IntConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IntOrgCode] NChar(10) NOT NULL,
    [IntBranchCode] NChar(10) NOT NULL,
    [Int_uid] NVarChar(50) NOT NULL,
    [Int_pwd] NVarChar(50) NOT NULL,
    [Int_machine_name] NVarChar(50) NOT NULL,
    [Int_user_if] NVarChar(50) NOT NULL,
    [Int_integrator] NVarChar(50) NOT NULL,
    [Int_product] NVarChar(50) NOT NULL,
    [Int_product_version] NVarChar(50) NOT NULL,
    [Int_ACOL_Status] NVarChar(1) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[LayByAgreement] (
    [LayById] Int IDENTITY(1,1) NOT NULL,
    [DealerId] Int NOT NULL,
    [ClientUserID] Int NOT NULL,
    [AgreementNumber] NVarChar(50) NOT NULL,
    [CreateDate] DateTime NOT NULL,
    [LayByStatusId] Int NOT NULL,
    [InvoiceNumber] NVarChar(20) NOT NULL,
    [CustomerNumber] NVarChar(20) NOT NULL,
    [InvoiceDate] DateTime NOT NULL,
    [InvoiceAmount] Money NOT NULL,
    [Deposit] Money NOT NULL,
    [Terms] Int NOT NULL,
    [VariableMarkupPerc] Decimal(18,2) NOT NULL,
    [VariableMarkup] Decimal(18,2) NOT NULL,
    [TotalCostInclMarkup] Money NOT NULL,
    [DiscountOnMarkup] Decimal(18,2) NOT NULL,
    [OptionalAdditionalDiscount] Money NOT NULL,
    [WMMoolahPayable] Money NOT NULL,
    [WMMoolahPaid] Bit NOT NULL,
    [WMMoolahPaymentDate] Date NOT NULL,
    [WMMoolahPaymentRef] NVarChar(50) NOT NULL,
    [WMMoolahPaymentMethod] NVarChar(50) NOT NULL,
    [AmountRepayable] Money NOT NULL,
    [InstalmentAmount] Money NOT NULL,
    [InstalmentMethod] Int NOT NULL,
    [FirstInstallmentDate] Date NOT NULL,
    [FinalInstallmentDate] Date NOT NULL,
    [DealerAmountPayable] Money NOT NULL,
    [DealerAmountPaid] Bit NOT NULL,
    [DealerPaymentDate] Date NOT NULL,
    [DealerPaymentRef] NVarChar(50) NOT NULL,
    [Comments] NVarChar(MAX) NOT NULL,
    [BralatroClientAdded] Bit NOT NULL,
    [BralatroCreateDate] DateTime NOT NULL,
    [BralatroContractLoaded] Bit NOT NULL,
    [BralatroContractStatus] NVarChar(50) NOT NULL,
    [DebiCheckAuthStatus] NVarChar(50) NOT NULL,
    [BralatroContractReference] NVarChar(50) NOT NULL,
    [PromissoryID] NVarChar(50) NOT NULL,
    [BonusAmount] Money NOT NULL,
    [BonusCreditToClient] Bit NOT NULL,
    [DiscountAmount] Money NOT NULL,
    [SettlementAmount] Money NOT NULL,
    [TransSettled] Bit NOT NULL,
    [TransSettleDate] Date NOT NULL,
    [TransCancelled] Bit NOT NULL,
    [TransCancelDate] Date NOT NULL,
    [TransItemReleased] Bit NOT NULL,
    [TransItemReleaseDate] Date NOT NULL,
    [Deleted] Bit NOT NULL,
    [DeleteReason] NVarChar(MAX) NOT NULL,
    [AllowSpecialDisc] Bit NOT NULL,
    [NoDORequest] Bit NOT NULL,
    [IDDocUploaded] Bit NOT NULL,
    [ProofOfAddressUploaded] Bit NOT NULL,
    [SignedContractUploaded] Bit NOT NULL,
    [SignedInvoiceUploaded] Bit NOT NULL,
    [PFInfoLetter] Bit NOT NULL,
    [PFInfoLetterFileID] UniqueIdentifier NOT NULL,
    [InvoiceFileID] UniqueIdentifier NOT NULL,
    [ContractFileID] UniqueIdentifier NOT NULL,
    [IDFileID] UniqueIdentifier NOT NULL,
    [PORFileID] UniqueIdentifier NOT NULL,
    [ClientNumber] NVarChar(MAX) NOT NULL,
    [Reference] NVarChar(MAX) NOT NULL,
    [Value] Float NOT NULL,
    [InstAmt] Float NOT NULL,
    [XFeePayable] Money NOT NULL,
    [XFeePaid] Bit NOT NULL,
    [XFeePaymentDate] Date NOT NULL,
    [XFeePaymentRef] NVarChar(50) NOT NULL,
    [RepSignature] Image,
    [ClientSignature] Image,
    [InsuranceRequired] Bit NOT NULL,
    [InsuranceDone] Bit NOT NULL,
    [InsuranceReference] NVarChar(MAX) NOT NULL,
    [AllowPreRelease] Bit NOT NULL,
    [TaxableAmount] Float NOT NULL,
    [TaxRate] Float NOT NULL,
    [VAT] Float NOT NULL,
    [VATPaid] Bit NOT NULL,
    [VATPaymentRef] NVarChar(50) NOT NULL,
    PRIMARY KEY ([LayById])
);
GO

CREATE TABLE [dbo].[LayByNonPayments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [NonPaymentReconID] Int NOT NULL,
    [DealerID] Int NOT NULL,
    [LayByID] Int NOT NULL,
    [CustomerNumber] NVarChar(20) NOT NULL,
    [DealerAmount] Float NOT NULL,
    [TotalDO] Float NOT NULL,
    [TotalBS] Float NOT NULL,
    [TotalBranch] Float NOT NULL,
    [TermsPaid] Float NOT NULL,
    [TermsOuts] Float NOT NULL,
    [TotalPaid] Float NOT NULL,
    [Balance] Float NOT NULL,
    [LastPaymentDate] DateTime NOT NULL,
    [DaysSinceLastPayment] Int NOT NULL,
    [ReconBalance] Float NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[LayByPayments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DealerID] Int NOT NULL,
    [RecordID] Int NOT NULL,
    [LayByID] Int NOT NULL,
    [PaymentDate] DateTime NOT NULL,
    [PaymentAmount] Float NOT NULL,
    [PaidToFinProvider] Bit NOT NULL,
    [DatePaid] DateTime NOT NULL,
    [Mapped] Bit NOT NULL,
    [BankStatementID] Int NOT NULL,
    [PaymentVoid] Bit NOT NULL,
    [VoidReason] NVarChar(100) NOT NULL,
    [VoidBy] NVarChar(20) NOT NULL,
    [Split] Bit NOT NULL,
    [SplitID] Int NOT NULL,
    [ReconPosted] Bit NOT NULL,
    [ReconID] Int NOT NULL,
    [ReconProcessed] Bit NOT NULL,
    [ReconBranchProcessed] Bit NOT NULL,
    [ReconBalance] Float NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[LayByStatus] (
    [LayByStatusId] Int IDENTITY(1,1) NOT NULL,
    [Name] VarChar(50) NOT NULL,
    [Description] VarChar(100) NOT NULL,
    PRIMARY KEY ([LayByStatusId])
);
GO

CREATE TABLE [dbo].[LBConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [APIKey] NVarChar(MAX) NOT NULL,
    [LBSupplierAccount] NVarChar(50),
    [LBSupplierName] NVarChar(MAX),
    [LBCustomerAccount] NVarChar(50),
    [MinDep] Float NOT NULL,
    [MelvinixFee] Float NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[LBStatement] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LayById] Int NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[MessageConfig] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [SMS] Bit NOT NULL,
    [Mail] Bit NOT NULL,
    [Message] NText NOT NULL,
    [Field1] NVarChar(MAX),
    [Field2] NVarChar(MAX),
    [Field3] NVarChar(MAX),
    [Field4] NVarChar(MAX),
    [Field5] NVarChar(MAX),
    [Field6] NVarChar(MAX),
    [Field7] NVarChar(MAX),
    [Field8] NVarChar(MAX),
    [MessageName] NVarChar(100) NOT NULL,
    [MessageType] NVarChar(50) NOT NULL,
    [Language] NVarChar(50) NOT NULL,
    PRIMARY KEY ([Id])
);
GO

CREATE TABLE [dbo].[NextReplies] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [reply_cd] NVarChar(MAX) NOT NULL,
    [reply_str] NVarChar(MAX) NOT NULL,
    [response_type] NVarChar(MAX) NOT NULL,
    [promissory_id] NVarChar(MAX) NOT NULL,
    [response_dt] NVarChar(MAX) NOT NULL,
    [response_cd] NVarChar(MAX) NOT NULL,
    [response_str] NVarChar(MAX) NOT NULL,
    [response_msg] NVarChar(MAX) NOT NULL,
    [seq] NVarChar(MAX) NOT NULL,
    [inst_num] NVarChar(MAX) NOT NULL,
    [user_id] NVarChar(MAX) NOT NULL,
    [client_no] NVarChar(MAX) NOT NULL,
    [bank_branch_cd] NVarChar(MAX) NOT NULL,
    [bank_acc_no] NVarChar(MAX) NOT NULL,
    [bank_cd] NVarChar(MAX) NOT NULL,
    [bank_desc] NVarChar(MAX) NOT NULL,
    [loan_ref_no] NVarChar(MAX) NOT NULL,
    [bank_acc_type] NVarChar(MAX) NOT NULL,
    [ifee_contr_ref] NVarChar(MAX) NOT NULL,
    [ifee_inst_amt] NVarChar(MAX) NOT NULL,
    [captured_acc_no] NVarChar(MAX) NOT NULL,
    [status] NVarChar(MAX) NOT NULL,
    [old_action_dt] NVarChar(MAX) NOT NULL,
    [new_action_dt] NVarChar(MAX) NOT NULL,
    [old_amt] NVarChar(MAX) NOT NULL,
    [new_amt] NVarChar(MAX) NOT NULL,
    [old_tracking] NVarChar(MAX) NOT NULL,
    [new_tracking] NVarChar(MAX) NOT NULL,
    [parameter] NVarChar(MAX) NOT NULL,
    [old_value] NVarChar(MAX) NOT NULL,
    [new_value] NVarChar(MAX) NOT NULL,
    [amount] NVarChar(MAX) NOT NULL,
    [ifee_amt] NVarChar(MAX) NOT NULL,
    [trn_fee] NVarChar(MAX) NOT NULL,
    [account_type] NVarChar(MAX) NOT NULL,
    [payer_ref] NVarChar(MAX) NOT NULL,
    [recipient_ref] NVarChar(MAX) NOT NULL,
    [recipient_fee] NVarChar(MAX) NOT NULL,
    [wallet_no] NVarChar(MAX) NOT NULL,
    [new_card_no] NVarChar(MAX) NOT NULL,
    [new_mailer_no] NVarChar(MAX) NOT NULL,
    [new_cell_no] NVarChar(MAX) NOT NULL,
    [id_no] NVarChar(MAX) NOT NULL,
    [first_name] NVarChar(MAX) NOT NULL,
    [surname] NVarChar(MAX) NOT NULL,
    [bank_branch_accept] NVarChar(MAX) NOT NULL,
    [acc_found] NVarChar(MAX) NOT NULL,
    [acc_open] NVarChar(MAX) NOT NULL,
    [acc_length] NVarChar(MAX) NOT NULL,
    [acc_type_match] NVarChar(MAX) NOT NULL,
    [id_number_match] NVarChar(MAX) NOT NULL,
    [initials_match] NVarChar(MAX) NOT NULL,
    [name_match] NVarChar(MAX) NOT NULL,
    [email_match] NVarChar(MAX) NOT NULL,
    [phone_match] NVarChar(MAX) NOT NULL,
    [accept_debits] NVarChar(MAX) NOT NULL,
    [accept_credits] NVarChar(MAX) NOT NULL,
    [reference] NVarChar(MAX) NOT NULL,
    [retrieval_ref] NVarChar(MAX) NOT NULL,
    [trans_id] NVarChar(MAX) NOT NULL,
    [uti] NVarChar(MAX) NOT NULL,
    [merchant_no] NVarChar(MAX) NOT NULL,
    [terminal_no] NVarChar(MAX) NOT NULL,
    [mac] NVarChar(MAX) NOT NULL,
    [processed] Bit NOT NULL,
    [auth_type] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([Id])
);
GO

CREATE TABLE [dbo].[Notifications] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [DealerID] Int NOT NULL,
    [RecordID] Int NOT NULL,
    [LayByID] Int NOT NULL,
    [DateCreate] DateTime NOT NULL,
    [CreatedBy] NVarChar(20) NOT NULL,
    [Amount] Float NOT NULL,
    [NotificationType] Int NOT NULL,
    [Attended] Bit NOT NULL,
    [AttendedBy] NVarChar(20) NOT NULL,
    [DateFinalized] DateTime NOT NULL,
    PRIMARY KEY ([Id])
);
GO

CREATE TABLE [dbo].[PaymentPenalties] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [LayByID] Int NOT NULL,
    [PromissoryID] NVarChar(50) NOT NULL,
    [PenaltyType] NVarChar(MAX) NOT NULL,
    [TransDate] Date NOT NULL,
    [NextReplySeq] NVarChar(MAX) NOT NULL,
    [Inst_Num] NVarChar(MAX) NOT NULL,
    [Amount] Float NOT NULL,
    PRIMARY KEY ([Id])
);
GO

CREATE TABLE [dbo].[RSApplication] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[RSConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[RSInsuredItem] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[SMSConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SMSAPIKey] NVarChar(MAX) NOT NULL,
    [SMSAPIID] NVarChar(MAX) NOT NULL,
    [SMSUserName] NVarChar(50) NOT NULL,
    [SMSPassword] NVarChar(50) NOT NULL,
    [Token] NVarChar(MAX) NOT NULL,
    [TokenDate] DateTime,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[SystemAdministrators] (
    [AdminId] Int IDENTITY(1,1) NOT NULL,
    [UserName] NVarChar(50) NOT NULL,
    [Password] NVarChar(50) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [Surname] NVarChar(50) NOT NULL,
    [Email] NVarChar(MAX) NOT NULL,
    [SMTPServer] NVarChar(MAX) NOT NULL,
    [SMTPServerPort] Int NOT NULL,
    [SMTPrequireAuth] Bit NOT NULL,
    [SMTPUser] NVarChar(MAX) NOT NULL,
    [SMTPPassword] NVarChar(MAX) NOT NULL,
    [SMTPSSL] Bit NOT NULL,
    [ApiKey] NVarChar(50) NOT NULL,
    [IsActive] Bit NOT NULL,
    [IsAdmin] Bit NOT NULL,
    [DOManagement] Bit NOT NULL,
    [DOMaster] Bit NOT NULL,
    PRIMARY KEY ([AdminId])
);
GO

CREATE TABLE [dbo].[SystemValues] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[UserSignatures] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL,
    PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[UserTaskReplies] (
    [TaskIdReplies] Int IDENTITY(1,1) NOT NULL,
    [UserTaskId] Int NOT NULL,
    [TaskReply] NVarChar(MAX) NOT NULL,
    [ReplyOnIy] Int NOT NULL,
    [RepliedBy] NVarChar(50) NOT NULL,
    [DateReplied] Date NOT NULL,
    PRIMARY KEY ([TaskIdReplies])
);
GO

CREATE TABLE [dbo].[UserTasks] (
    [TaskId] Int IDENTITY(1,1) NOT NULL,
    [TaskDate] DateTime NOT NULL,
    [LayByID] Int NOT NULL,
    [Priority] Int NOT NULL,
    [ByUser] Int NOT NULL,
    [ActionType] Int NOT NULL,
    [Receipients] NVarChar(MAX) NOT NULL,
    [ActionDate] DateTime NOT NULL,
    [TaskMessage] NVarChar(MAX) NOT NULL,
    [ActionTakenDate] DateTime NOT NULL,
    [ActionCompleted] Bit NOT NULL,
    [DealerID] Int NOT NULL,
    [RecordID] Int NOT NULL,
    [CapitalOutstanding] Float NOT NULL,
    [DebitorderAmount] Float NOT NULL,
    [CompletedBy] NVarChar(50) NOT NULL,
    PRIMARY KEY ([TaskId])
);
GO

CREATE TABLE [dbo].[UserTasksUser] (
    [UserTaskId] Int IDENTITY(1,1) NOT NULL,
    [TaskId] Int NOT NULL,
    [UserID] Int NOT NULL,
    [TaskCompleted] Int NOT NULL,
    [TaskDateRequired] Date NOT NULL,
    [TaskDateCompleted] Date NOT NULL,
    PRIMARY KEY ([UserTaskId])
);
GO

CREATE TABLE [dbo].[VATInvNumber] (
    [InvNumber] Int IDENTITY(1,1) NOT NULL,
    [LayById] Int NOT NULL,
    [InvDate] DateTime NOT NULL,
    [VATPaid] Bit NOT NULL,
    [VATPaidDate] DateTime NOT NULL,
    [PaymentRef] NVarChar(50) NOT NULL,
    PRIMARY KEY ([InvNumber])
);
GO

CREATE TABLE [dbo].[VATPayments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [BankAccountID] Int NOT NULL,
    [PaymentDate] DateTime NOT NULL,
    [PaymentRef] NVarChar(50) NOT NULL,
    [Mapped] Bit NOT NULL,
    [BankStatementID] Int NOT NULL,
    [TotalAmount] Float NOT NULL,
    [Posted] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
);
GO

