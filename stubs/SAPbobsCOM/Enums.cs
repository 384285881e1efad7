// Stand-in for the DI API's enumerations (SAPbobsCOM): the members the add-on names. Object types carry SAP Business
// One's object codes (ObjType), since the code casts stored codes to BoObjectTypes; field types and sub-types carry
// the codes stored in the user-field tables.
namespace SAPbobsCOM
{
    public enum BoYesNoEnum { tNO = 0, tYES = 1 }
    public enum BoFieldTypes { db_Alpha = 0, db_Memo = 1, db_Numeric = 2, db_Date = 3, db_Float = 4 }
    public enum BoFldSubTypes { st_None = 0, st_Address = '?', st_Phone = '#', st_Time = 'T', st_Rate = 'R', st_Sum = 'S', st_Price = 'P', st_Quantity = 'Q', st_Percentage = '%', st_Measurement = 'M', st_Link = 'B', st_Image = 'I' }
    public enum BoUTBTableType { bott_NoObject = 0, bott_MasterData = 1, bott_MasterDataLines = 2, bott_Document = 3, bott_DocumentLines = 4, bott_NoObjectAutoIncrement = 5 }
    public enum BoWfTransOpt { wf_Commit = 0, wf_RollBack = 1 }
    public enum BoSuppLangs { ln_English = 3, ln_Portuguese_Br = 29, ln_Portuguese = 19, ln_Spanish = 23 }
    public enum BoXmlExportTypes { xet_AllNodes = 0, xet_ValidNodesOnly = 1, xet_NodesAsProperties = 2, xet_ExportImportMode = 3 }
    public enum BoDataServerTypes { dst_MSSQL = 1, dst_DB_2 = 2, dst_SYBASE = 3, dst_MSSQL2005 = 4, dst_MAXDB = 5, dst_MSSQL2008 = 6, dst_MSSQL2012 = 7, dst_MSSQL2014 = 8, dst_HANADB = 9, dst_MSSQL2016 = 10, dst_MSSQL2017 = 11, dst_MSSQL2019 = 15 }
    public enum BoObjectTypes
    {
        oChartOfAccounts = 1, oBusinessPartners = 2, oBanks = 3, oItems = 4, oUsers = 12, oInvoices = 13, oCreditNotes = 14,
        oDeliveryNotes = 15, oReturns = 16, oOrders = 17, oPurchaseInvoices = 18, oPurchaseCreditNotes = 19,
        oPurchaseDeliveryNotes = 20, oPurchaseReturns = 21, oPurchaseOrders = 22, oQuotations = 23, oIncomingPayments = 24,
        oDeposits = 25, oJournalVouchers = 28, oJournalEntries = 30, oContacts = 33, oCreditCards = 36,
        oPaymentTermsTypes = 40, oBankPages = 42, oVendorPayments = 46, oSalesPersons = 53, oChecksforPayment = 57,
        oAlternateCatNum = 73, oDrafts = 112, oQueryCategories = 134, oPaymentsDrafts = 140, oUserFields = 152,
        oUserTables = 153, oUserQueries = 160, oBillOfExchangeTransactions = 182, oBillOfExchangeTransaction = 182,
        oDownPayments = 203, oPurchaseDownPayments = 204, oUserObjectsMD = 206, oUserPermissionTree = 214,
        oFormattedSearches = 219, oAttachments2 = 221, oHouseBankAccounts = 231, oBusinessPlaces = 247,
        BoRecordset = 300, BoBridge = 305
    }
    public enum BoRcptTypes { rCustomer = 0, rAccount = 1, rSupplier = 2 }
    public enum BoRcptInvTypes { it_AllTransactions = -1, it_Invoice = 13, it_CredItnote = 14, it_PaymentAdvice = 24, it_JournalEntry = 30, it_PurchaseInvoice = 18, it_PurchaseCreditNote = 19, it_DownPayment = 203, it_PurchaseDownPayment = 204, it_Receipt = 24, it_BillOfExchange = 181 }
    public enum BoPaymentsObjectType { bopot_IncomingPayments = 24, bopot_OutgoingPayments = 46 }
    public enum BoDocumentTypes { dDocument_Items = 0, dDocument_Service = 1 }
    public enum BoAddressTypeEnum { bo_ShipTo = 0, bo_BillTo = 1 }
    public enum BoAccountTypes { at_Revenues = 'I', at_Expenses = 'E', at_Other = 'N' }
    public enum BoDepositTypeEnum { dtCash = 0, dtChecks = 1, dtCredit = 2, dtBOE = 3, dtVoucher = 4 }
    public enum BoDepositAccountTypeEnum { datBankAccount = 0, datDepositAccount = 1 }
    public enum BoDepositPostingTypes { dpt_Collection = 0, dpt_Discounted = 1 }
    public enum BoBOETypes { bobt_Incoming = 0, bobt_Outgoing = 1 }
    public enum BoBOTFromStatus { btfs_Generated = 0, btfs_Deposit = 1, bofsOpen = 2, bofsProcessed = 3 }
    public enum BoBOTToStatus { btts_Generated = 0, btts_Deposit = 1, btts_Paid = 2, btts_Canceled = 3, botsOpen = 4, botsProcessed = 5, botsCanceled = 6 }
    public enum BoeStatusEnum { None = 0, Generated, Sent, Deposited, Paid, Canceled, Closed, Downloaded, Discounting, DiscountDown, DiscountDebit, LowOnRegistry, NotChanged, Rejected }
    public enum BoeModeEnum { None = 0, Normal, Discounting, Linked, Warranty, DebitAutomatic, NotChanged }
    public enum BoeDocTypeEnum { Invoice = 13, ManualAccountingRelease = 30, DownPayments = 203 }
    public enum BoFormattedSearchActionEnum { bofsaNone = 0, bofsaValidValues = 1, bofsaQuery = 2 }
    public enum BoUPTOptions { bou_FullReadNone = 0, bou_FullNone = 1, bou_FullReadNone2 = 2 }
    public enum BoPermission { boper_Full = 0, boper_ReadOnly = 1, boper_None = 2 }
    public enum BoUDOObjType { boud_MasterData = 1, boud_Document = 3 }
    // The SAP object a user field links to: the add-on casts the object's code to it, so it names no member.
    public enum UDFLinkedSystemObjectTypesEnum { }
}
