// The accounting tables that frmImportExportBasicTables.ToImExTableClass describes: each class
// names its table (__tableName, a constant so it can be a case label) and its columns (Fields).
namespace Commons.Accounting
{
    public static class Accounting_tbl_Accounts
    {
        public const string __tableName = "Accounting.tbl_Accounts";

        public static class Fields
        {
            public const string AccountId = "AccountId";
            public const string AccountTitle = "AccountTitle";
            public const string BankBranchId = "BankBranchId";
            public const string BankTypeId = "BankTypeId";
        }
    }

    public static class Accounting_tbl_BankBranches
    {
        public const string __tableName = "Accounting.tbl_BankBranches";

        public static class Fields
        {
            public const string AccountTypeId = "AccountTypeId";
            public const string BankBranchId = "BankBranchId";
            public const string BankBranchName = "BankBranchName";
        }
    }

    public static class Accounting_tbl_BankCardexSetting
    {
        public const string __tableName = "Accounting.tbl_BankCardexSetting";

        public static class Fields
        {
            public const string BankId = "BankId";
            public const string CardexBankPlaceTafsiliId = "CardexBankPlaceTafsiliId";
            public const string RowId = "RowId";
            public const string SLKRowId = "SLKRowId";
            public const string UseCheckCardexFor = "UseCheckCardexFor";
        }
    }

    public static class Accounting_tbl_BankTypes
    {
        public const string __tableName = "Accounting.tbl_BankTypes";

        public static class Fields
        {
            public const string BankTypeId = "BankTypeId";
            public const string BankTypeName = "BankTypeName";
        }
    }

    public static class Accounting_tbl_Banks
    {
        public const string __tableName = "Accounting.tbl_Banks";

        public static class Fields
        {
            public const string BankId = "BankId";
            public const string BankName = "BankName";
        }
    }

    public static class Accounting_tbl_ChequeBooks
    {
        public const string __tableName = "Accounting.tbl_ChequeBooks";

        public static class Fields
        {
            public const string ChequeBookId = "ChequeBookId";
            public const string PersonBankAccountId = "PersonBankAccountId";
        }
    }

    public static class Accounting_tbl_ChequeDetails
    {
        public const string __tableName = "Accounting.tbl_ChequeDetails";

        public static class Fields
        {
            public const string DocumentId = "DocumentId";
            public const string FirstReferenceDocumentId = "FirstReferenceDocumentId";
            public const string LastReferenceDocumentId = "LastReferenceDocumentId";
            public const string LastReferenceDocumentId2 = "LastReferenceDocumentId2";
            public const string ReferenceDocumentId = "ReferenceDocumentId";
            public const string ReferenceDocumentId2 = "ReferenceDocumentId2";
            public const string SerialNo = "SerialNo";
        }
    }

    public static class Accounting_tbl_Currencies
    {
        public const string __tableName = "Accounting.tbl_Currencies";

        public static class Fields
        {
            public const string CurrencyId = "CurrencyId";
            public const string CurrencyName = "CurrencyName";
        }
    }

    public static class Accounting_tbl_CurrencyCardexSetting
    {
        public const string __tableName = "Accounting.tbl_CurrencyCardexSetting";

        public static class Fields
        {
            public const string AccountId = "AccountId";
            public const string RowId = "RowId";
            public const string TafsiliID1 = "TafsiliID1";
            public const string TafsiliID2 = "TafsiliID2";
            public const string TafsiliID3 = "TafsiliID3";
            public const string TafsiliID4 = "TafsiliID4";
            public const string UseCheckCardexFor = "UseCheckCardexFor";
        }
    }

    public static class Accounting_tbl_GroupTafsilis
    {
        public const string __tableName = "Accounting.tbl_GroupTafsilis";

        public static class Fields
        {
            public const string ProjectID = "ProjectID";
            public const string TafsiliGroupID = "TafsiliGroupID";
        }
    }

    public static class Accounting_tbl_Installments
    {
        public const string __tableName = "Accounting.tbl_Installments";
    }

    public static class Accounting_tbl_LKSubjectCombinations
    {
        public const string __tableName = "Accounting.tbl_LKSubjectCombinations";

        public static class Fields
        {
            public const string GSubjectId = "GSubjectId";
            public const string SAccountId = "SAccountId";
            public const string SSubjectId = "SSubjectId";
            public const string SubjectCombinationId = "SubjectCombinationId";
        }
    }

    public static class Accounting_tbl_LkSubjectCombinationTafsilis
    {
        public const string __tableName = "Accounting.tbl_LkSubjectCombinationTafsilis";

        public static class Fields
        {
            public const string CurrencyId = "CurrencyId";
            public const string GLkRowId = "GLkRowId";
            public const string SLkRowId = "SLkRowId";
        }
    }

    public static class Accounting_tbl_PersonBankAccounts
    {
        public const string __tableName = "Accounting.tbl_PersonBankAccounts";

        public static class Fields
        {
            public const string PersonBankAccountId = "PersonBankAccountId";
            public const string TafsiliID = "TafsiliID";
        }
    }

    public static class Accounting_tbl_PersonsSideInfo
    {
        public const string __tableName = "Accounting.tbl_PersonsSideInfo";

        public static class Fields
        {
            public const string TafsiliID = "TafsiliID";
        }
    }

    public static class Accounting_tbl_Projects
    {
        public const string __tableName = "Accounting.tbl_Projects";

        public static class Fields
        {
            public const string ProjectID = "ProjectID";
            public const string ProjectTitle = "ProjectTitle";
        }
    }

    public static class Accounting_tbl_PurchaseDemanders
    {
        public const string __tableName = "Accounting.tbl_PurchaseDemanders";

        public static class Fields
        {
            public const string FullName = "FullName";
            public const string PurchaseDemanderId = "PurchaseDemanderId";
        }
    }

    public static class Accounting_tbl_PurchaseMandatoryInformation
    {
        public const string __tableName = "Accounting.tbl_PurchaseMandatoryInformation";

        public static class Fields
        {
            public const string MandatoryId = "MandatoryId";
            public const string Title = "Title";
        }
    }

    public static class Accounting_tbl_PurchaseOrderAcceptanceCertificates
    {
        public const string __tableName = "Accounting.tbl_PurchaseOrderAcceptanceCertificates";

        public static class Fields
        {
            public const string AcceptanceCertificateId = "AcceptanceCertificateId";
        }
    }

    public static class Accounting_tbl_PurchaseOrderDoc
    {
        public const string __tableName = "Accounting.tbl_PurchaseOrderDoc";

        public static class Fields
        {
            public const string DocId = "DocId";
            public const string PurchaseOrderId = "PurchaseOrderId";
        }
    }

    public static class Accounting_tbl_PurchaseOrderPaper
    {
        public const string __tableName = "Accounting.tbl_PurchaseOrderPaper";

        public static class Fields
        {
            public const string ProductServiceId = "ProductServiceId";
            public const string PurchaseOrderId = "PurchaseOrderId";
        }
    }

    public static class Accounting_tbl_PurchaseOrderPenalty
    {
        public const string __tableName = "Accounting.tbl_PurchaseOrderPenalty";

        public static class Fields
        {
            public const string PenaltyId = "PenaltyId";
        }
    }

    public static class Accounting_tbl_PurchaseOrders
    {
        public const string __tableName = "Accounting.tbl_PurchaseOrders";

        public static class Fields
        {
            public const string AwardeeParticipatorId = "AwardeeParticipatorId";
            public const string PurchaseOrderId = "PurchaseOrderId";
            public const string PurchaseRequestId = "PurchaseRequestId";
            public const string RequestSubject = "RequestSubject";
            public const string VoucherItemDocId = "VoucherItemDocId";
        }
    }

    public static class Accounting_tbl_PurchaseParticipatorPapers
    {
        public const string __tableName = "Accounting.tbl_PurchaseParticipatorPapers";

        public static class Fields
        {
            public const string PurchaseParticipatorId = "PurchaseParticipatorId";
            public const string PurchaseRequestPaperId = "PurchaseRequestPaperId";
            public const string SupplyPaperId = "SupplyPaperId";
        }
    }

    public static class Accounting_tbl_PurchaseParticipators
    {
        public const string __tableName = "Accounting.tbl_PurchaseParticipators";

        public static class Fields
        {
            public const string AwardeeParticipatorId = "AwardeeParticipatorId";
            public const string FullName = "FullName";
            public const string PurchaseParticipatorId = "PurchaseParticipatorId";
            public const string PurchaseRequestId = "PurchaseRequestId";
        }
    }

    public static class Accounting_tbl_PurchaseProductCategories
    {
        public const string __tableName = "Accounting.tbl_PurchaseProductCategories";

        public static class Fields
        {
            public const string ProductCategoryId = "ProductCategoryId";
            public const string ProductTypeTitle = "ProductTypeTitle";
        }
    }

    public static class Accounting_tbl_PurchaseRequestDocs
    {
        public const string __tableName = "Accounting.tbl_PurchaseRequestDocs";

        public static class Fields
        {
            public const string DocId = "DocId";
            public const string PurchaseRequestId = "PurchaseRequestId";
        }
    }

    public static class Accounting_tbl_PurchaseRequestPaper
    {
        public const string __tableName = "Accounting.tbl_PurchaseRequestPaper";

        public static class Fields
        {
            public const string ProductTypeId = "ProductTypeId";
            public const string PurchaseRequestId = "PurchaseRequestId";
            public const string PurchaseRequestPaperId = "PurchaseRequestPaperId";
            public const string UnitCategoryId = "UnitCategoryId";
        }
    }

    public static class Accounting_tbl_PurchaseRequestRecipientDetails
    {
        public const string __tableName = "Accounting.tbl_PurchaseRequestRecipientDetails";

        public static class Fields
        {
            public const string PurchaseRequestPaperId = "PurchaseRequestPaperId";
            public const string RecipientDetailId = "RecipientDetailId";
        }
    }

    public static class Accounting_tbl_PurchaseRequests
    {
        public const string __tableName = "Accounting.tbl_PurchaseRequests";

        public static class Fields
        {
            public const string PurchaseDemanderId = "PurchaseDemanderId";
            public const string PurchaseRequestId = "PurchaseRequestId";
            public const string RequestSubject = "RequestSubject";
        }
    }

    public static class Accounting_tbl_PurchaseRequestsDoc
    {
        public const string __tableName = "Accounting.tbl_PurchaseRequestsDoc";
    }

    public static class Accounting_tbl_SubjectCombinations
    {
        public const string __tableName = "Accounting.tbl_SubjectCombinations";

        public static class Fields
        {
            public const string SubjectId = "SubjectId";
        }
    }

    public static class Accounting_tbl_Subjects
    {
        public const string __tableName = "Accounting.tbl_Subjects";

        public static class Fields
        {
            public const string ProjectID = "ProjectID";
            public const string SubjectID = "SubjectID";
            public const string SubjectTitle = "SubjectTitle";
        }
    }

    public static class Accounting_tbl_Tafsilis
    {
        public const string __tableName = "Accounting.tbl_Tafsilis";

        public static class Fields
        {
            public const string TafsiliGroupID = "TafsiliGroupID";
            public const string TafsiliID = "TafsiliID";
            public const string TafsiliTitle = "TafsiliTitle";
        }
    }

    public static class Accounting_tbl_UnitCategories
    {
        public const string __tableName = "Accounting.tbl_UnitCategories";

        public static class Fields
        {
            public const string CategoryTitle = "CategoryTitle";
            public const string UnitCategoryId = "UnitCategoryId";
        }
    }

    public static class Accounting_tbl_VoucherItems
    {
        public const string __tableName = "Accounting.tbl_VoucherItems";

        public static class Fields
        {
            public const string Description = "Description";
            public const string DocumentId = "DocumentId";
        }
    }

    public static class Accounting_tbl_VoucherItemsWithoutAutoGen
    {
        public const string __tableName = "Accounting.tbl_VoucherItemsWithoutAutoGen";

        public static class Fields
        {
            public const string Description = "Description";
            public const string DocumentId = "DocumentId";
            public const string GMainProjectId = "GMainProjectId";
            public const string SMainSubjectId = "SMainSubjectId";
        }
    }

    public static class Vouchers
    {
        public const string __tableName = "Vouchers";

        public static class Fields
        {
            public const string VoucherId = "VoucherId";
        }
    }
}
