-- Local lookup database (LBLocalDataContext): one table per mapped table, with every column any of its mappings names.

CREATE TABLE [dbo].[LBLookup] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [LayById] Int NOT NULL,
    [DealerId] Int NOT NULL,
    [AgreementNumber] NVarChar(50) NOT NULL,
    [ClientSurname] NVarChar(MAX) NOT NULL,
    [ClientID] NVarChar(50) NOT NULL,
    [ClientCell] NVarChar(50) NOT NULL,
    [PaymentMethod] Int NOT NULL,
    [AgreementStatus] Int NOT NULL,
    [Terms] Int NOT NULL,
    PRIMARY KEY ([Id])
);
GO

