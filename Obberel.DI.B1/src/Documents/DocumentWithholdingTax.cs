using System;
using System.Data;

namespace Obberel.DI.B1.Documents
{
    /// <summary>The withholding tax lines of a document (INV5, DPI5, ...), by the document's AbsEntry.</summary>
    public class DocumentWithholdingTax : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string AbsEntry = "AbsEntry";
            public static readonly string WTCode = "WTCode";
            public static readonly string WTAmnt = "WTAmnt";
            public static readonly string WTAmntFC = "WTAmntFC";
            public static readonly string Category = "Category";
        }

        private readonly TableAdapterField m_AbsEntry = new TableAdapterField(FieldsName.AbsEntry, "Nº do Documento", DbType.Int32, isPk: true);
        private readonly TableAdapterField m_WTCode = new TableAdapterField(FieldsName.WTCode, "Código do IRF", DbType.String, 4, isPk: true);
        private readonly TableAdapterField m_WTAmnt = new TableAdapterField(FieldsName.WTAmnt, "Valor do IRF", DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_WTAmntFC = new TableAdapterField(FieldsName.WTAmntFC, "Valor do IRF (ME)", DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_Category = new TableAdapterField(FieldsName.Category, "Categoria", DbType.String, 1);

        public DocumentWithholdingTax() : this(null, eDocumentObjectType.oInvoices)
        {
        }

        public DocumentWithholdingTax(string companyDb, eDocumentObjectType objectType) : base(DocumentTables.WithholdingTax(objectType), false)
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>By the object code as SAP stores it in ObjType ("13").</summary>
        public DocumentWithholdingTax(string companyDb, string objectType) : this(companyDb, (eDocumentObjectType)int.Parse(objectType))
        {
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public int AbsEntry { get { return m_AbsEntry.GetInt32(); } set { m_AbsEntry.Value = value; } }
        public string WTCode { get { return m_WTCode.GetString(); } set { m_WTCode.Value = value; } }
        public decimal WTAmnt { get { return m_WTAmnt.GetDecimal(); } set { m_WTAmnt.Value = value; } }
        public decimal WTAmntFC { get { return m_WTAmntFC.GetDecimal(); } set { m_WTAmntFC.Value = value; } }
        public string Category { get { return m_Category.GetString(); } set { m_Category.Value = value; } }
    }

    /// <summary>
    /// The category of a withholding tax line: on the invoice ('I') or on the payment ('P'). Vendors, the one its
    /// caller asks for, is read as the payment category: SAP knows only these two.
    /// </summary>
    public enum WTCategoryEnum
    {
        None = 0,
        Invoice = 1,
        Payment = 2,
        Vendors = Payment
    }

    public static class WTCategory
    {
        public static string ToCatString(WTCategoryEnum category) =>
            category == WTCategoryEnum.Invoice ? "I" : category == WTCategoryEnum.Payment ? "P" : null;
    }
}
