/*
 * Maps one installment row of a marketing document onto TableAdapter fields. It reads from the
 * table that DocumentTables.Installments picks for the object type given at construction. Rows tie
 * to their header through DocEntry and are told apart by InstlmntID. Constructors taking an Enum
 * or an ObjType string convert it to eDocumentObjectType and chain to the main one.
 * Document.FillInstallments fills a list of these by DocEntry and then stamps the parent's type on
 * each.
 */
using System;
using System.Data;

namespace Obberel.DI.B1.Documents
{
    /// <summary>An installment of a marketing document (INV6, DPI6, ...).</summary>
    public class Installment : TableAdapter
    {
        /// <summary>
        /// FieldsName.DocEntry is the column Document.FillInstallments filters on.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string DocEntry = "DocEntry";
            public static readonly string InstlmntID = "InstlmntID";
            public static readonly string ObjType = "ObjType";
            public static readonly string DueDate = "DueDate";
            public static readonly string InsTotal = "InsTotal";
            public static readonly string InsTotalFC = "InsTotalFC";
            public static readonly string PaidToDate = "PaidToDate";
            public static readonly string PaidFC = "PaidFC";
            public static readonly string Status = "Status";
        }

        public struct Description
        {
            public static readonly string DocEntry = "Nº Interno";
            public static readonly string InstlmntID = "Parcela";
            public static readonly string ObjType = "Tipo de Objeto";
            public static readonly string DueDate = "Vencimento";
            public static readonly string InsTotal = "Valor da Parcela";
            public static readonly string InsTotalFC = "Valor da Parcela (ME)";
            public static readonly string PaidToDate = "Valor Pago";
            public static readonly string PaidFC = "Valor Pago (ME)";
            public static readonly string Status = "Status";
        }

        private readonly TableAdapterField m_DocEntry = new TableAdapterField(FieldsName.DocEntry, Description.DocEntry, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_InstlmntID = new TableAdapterField(FieldsName.InstlmntID, Description.InstlmntID, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_ObjType = new TableAdapterField(FieldsName.ObjType, Description.ObjType, 20);
        private readonly TableAdapterField m_DueDate = new TableAdapterField(FieldsName.DueDate, Description.DueDate, DbType.DateTime);
        private readonly TableAdapterField m_InsTotal = new TableAdapterField(FieldsName.InsTotal, Description.InsTotal, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_InsTotalFC = new TableAdapterField(FieldsName.InsTotalFC, Description.InsTotalFC, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_PaidToDate = new TableAdapterField(FieldsName.PaidToDate, Description.PaidToDate, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_PaidFC = new TableAdapterField(FieldsName.PaidFC, Description.PaidFC, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_Status = new TableAdapterField(FieldsName.Status, Description.Status, 1);

        /// <summary>
        /// Any enum whose numbers match eDocumentObjectType works. The value goes through
        /// Convert.ToInt32 and is cast, with no check that the number is a defined member.
        /// </summary>
        public Installment(string companyDb, Enum objectType) : this(companyDb, (eDocumentObjectType)Convert.ToInt32(objectType))
        {
        }

        /// <summary>By the object code as SAP stores it in ObjType ("13").</summary>
        public Installment(string companyDb, string objectType) : this(companyDb, (eDocumentObjectType)int.Parse(objectType))
        {
        }

        /// <summary>
        /// Invoices with no company database, matching Document's parameterless constructor.
        /// </summary>
        public Installment() : this(null, eDocumentObjectType.oInvoices)
        {
        }

        /// <summary>
        /// The table is picked here from objectType. It does not change if DocumentObjectType is
        /// set later.
        /// </summary>
        public Installment(string companyDb, eDocumentObjectType objectType) : base(DocumentTables.Installments(objectType), false)
        {
            // A null or empty companyDb keeps the base DBName.
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
            DocumentObjectType = objectType;
        }

        /// <summary>
        /// Empty, so neither construction nor Create ever changes the schema.
        /// </summary>
        public override void Create()
        {
        }

        /// <summary>
        /// Set by the constructor, then overwritten by Document.FillInstallments with the parent
        /// document's type.
        /// </summary>
        public eDocumentObjectType DocumentObjectType { get; set; }

        public int DocEntry { get { return m_DocEntry.GetInt32(); } set { m_DocEntry.Value = value; } }
        public int InstlmntID { get { return m_InstlmntID.GetInt32(); } set { m_InstlmntID.Value = value; } }
        /// <summary>
        /// The raw stored text. Nothing here keeps it in step with DocumentObjectType.
        /// </summary>
        public string ObjType { get { return m_ObjType.GetString(); } set { m_ObjType.Value = value; } }
        public DateTime DueDate { get { return m_DueDate.GetDateTime(); } set { m_DueDate.Value = value; } }
        /// <summary>
        /// Installment amounts and paid amounts are decimals, read with GetDecimal like the
        /// document totals.
        /// </summary>
        public decimal InsTotal { get { return m_InsTotal.GetDecimal(); } set { m_InsTotal.Value = value; } }
        public decimal InsTotalFC { get { return m_InsTotalFC.GetDecimal(); } set { m_InsTotalFC.Value = value; } }
        public decimal PaidToDate { get { return m_PaidToDate.GetDecimal(); } set { m_PaidToDate.Value = value; } }
        public decimal PaidFC { get { return m_PaidFC.GetDecimal(); } set { m_PaidFC.Value = value; } }
        public string Status { get { return m_Status.GetString(); } set { m_Status.Value = value; } }
    }
}
