namespace Obberel.DI.B1.Documents
{
    /// <summary>SAP Business One's object types of the documents the add-on reads (ObjType).</summary>
    public enum eDocumentObjectType
    {
        None = 0,
        oInvoices = 13,
        oCreditNotes = 14,
        oDeliveryNotes = 15,
        oReturns = 16,
        oOrders = 17,
        oPurchaseInvoices = 18,
        oPurchaseCreditNotes = 19,
        oQuotations = 23,
        oJournalEntries = 30,
        oBillOfExchange = 182,
        oDownPayments = 203,
        oPurchaseDownPayments = 204
    }

    /// <summary>The document's status (DocStatus): O open, C closed.</summary>
    public enum eDocStatus
    {
        None = 0,
        Open = 1,
        Close = 2
    }

    public static class DocStatus
    {
        public static string ToDocStatusString(eDocStatus status) => status == eDocStatus.Open ? "O" : status == eDocStatus.Close ? "C" : null;

        public static eDocStatus ToDocStatusEnum(string status) => status == "O" ? eDocStatus.Open : status == "C" ? eDocStatus.Close : eDocStatus.None;
    }

    /// <summary>The fiscal model of the document (Model, table ONFM): its code.</summary>
    public enum eDocumentModelID
    {
        None = 0
    }

    public static class DocumentModelID
    {
        public static int ToInt32(eDocumentModelID model) => (int)model;

        public static int ToInt(eDocumentModelID model) => (int)model;

        public static eDocumentModelID ToDocumentModelIDEnum(int model) => (eDocumentModelID)model;
    }

    /// <summary>The document tables of each object type: header and installments.</summary>
    public static class DocumentTables
    {
        public static string Header(eDocumentObjectType type) => "O" + Prefix(type);

        public static string Installments(eDocumentObjectType type) => Prefix(type) + "6";

        public static string Lines(eDocumentObjectType type) => Prefix(type) + "1";

        public static string WithholdingTax(eDocumentObjectType type) => Prefix(type) + "5";

        private static string Prefix(eDocumentObjectType type)
        {
            switch (type)
            {
                case eDocumentObjectType.oCreditNotes: return "RIN";
                case eDocumentObjectType.oDeliveryNotes: return "DLN";
                case eDocumentObjectType.oReturns: return "RDN";
                case eDocumentObjectType.oOrders: return "RDR";
                case eDocumentObjectType.oPurchaseInvoices: return "PCH";
                case eDocumentObjectType.oPurchaseCreditNotes: return "RPC";
                case eDocumentObjectType.oQuotations: return "QUT";
                case eDocumentObjectType.oDownPayments: return "DPI";
                case eDocumentObjectType.oPurchaseDownPayments: return "DPO";
                default: return "INV";
            }
        }
    }
}

namespace Obberel.DI.B1.Documents
{
    public static class DocumentObjectType
    {
        /// <summary>The table suffix of the object type: "INV" for invoices, "DPI" for down payments, ...</summary>
        public static string GetTableNameSufix(eDocumentObjectType type) => DocumentTables.Header(type).Substring(1);

        /// <summary>The same for another enum or text holding the object code (13, "13").</summary>
        public static string GetTableNameSufix(System.Enum type) => GetTableNameSufix((eDocumentObjectType)System.Convert.ToInt32(type));

        public static string GetTableNameSufix(string type) => GetTableNameSufix((eDocumentObjectType)int.Parse(type));

        /// <summary>The document's header table in the company database, written [DB]..[OINV].</summary>
        public static string GetTableNameMaster(eDocumentObjectType type, string companyDb) => $"[{companyDb}]..[{DocumentTables.Header(type)}]";

        public static string GetTableNameMaster(System.Enum type, string companyDb) => GetTableNameMaster((eDocumentObjectType)System.Convert.ToInt32(type), companyDb);

        public static int ToInt32(eDocumentObjectType type) => (int)type;

        public static eDocumentObjectType ToDocumentObjectTypeEnum(int type) => (eDocumentObjectType)type;
    }
}
