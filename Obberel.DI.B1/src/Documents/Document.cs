/*
 * Reads a marketing document header from the table that DocumentTables.Header picks for its object
 * type, and its installments from the table that DocumentTables.Installments picks. Every
 * constructor ends in the (companyDb, eDocumentObjectType) one, which fixes the header table once.
 * DocumentObjectType is then kept separately: it decides which installment table FillInstallments
 * reads and which type DocType falls back to. Installments load lazily from the current DocEntry,
 * so DocEntry must already hold the header's key, as GetByKey(int) arranges, before the list is
 * first read.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Obberel.DI.B1.Documents
{
    /// <summary>
    /// A marketing document of SAP Business One (invoice, down payment, ...): its header row, in
    /// the table of its object type (OINV, ODPI, ...), and its installments.
    /// </summary>
    public class Document : TableAdapter
    {
        /// <summary>
        /// Column names shared with callers that build queries. DocRate has no entry here or in
        /// Description.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string DocEntry = "DocEntry";
            public static readonly string DocNum = "DocNum";
            public static readonly string ObjType = "ObjType";
            public static readonly string DocStatus = "DocStatus";
            public static readonly string CANCELED = "CANCELED";
            public static readonly string CardCode = "CardCode";
            public static readonly string CardName = "CardName";
            public static readonly string NumAtCard = "NumAtCard";
            public static readonly string DocDate = "DocDate";
            public static readonly string DocDueDate = "DocDueDate";
            public static readonly string TaxDate = "TaxDate";
            public static readonly string DocTotal = "DocTotal";
            public static readonly string DocTotalFC = "DocTotalFC";
            public static readonly string DocCur = "DocCur";
            public static readonly string PeyMethod = "PeyMethod";
            public static readonly string GroupNum = "GroupNum";
            public static readonly string Installmnt = "Installmnt";
            public static readonly string Serial = "Serial";
            public static readonly string SeriesStr = "SeriesStr";
            public static readonly string Model = "Model";
            public static readonly string Project = "Project";
            public static readonly string BPLId = "BPLId";
            public static readonly string Printed = "Printed";
            public static readonly string Comments = "Comments";
        }

        public struct Description
        {
            public static readonly string DocEntry = "Nº Interno";
            public static readonly string DocNum = "Nº do Documento";
            public static readonly string ObjType = "Tipo de Objeto";
            public static readonly string DocStatus = "Status";
            public static readonly string CANCELED = "Cancelado";
            public static readonly string CardCode = "Cód. do Parceiro";
            public static readonly string CardName = "Nome do Parceiro";
            public static readonly string NumAtCard = "Nº Ref. do Parceiro";
            public static readonly string DocDate = "Data de Lançamento";
            public static readonly string DocDueDate = "Data de Vencimento";
            public static readonly string TaxDate = "Data do Documento";
            public static readonly string DocTotal = "Total do Documento";
            public static readonly string DocTotalFC = "Total do Documento (ME)";
            public static readonly string DocCur = "Moeda";
            public static readonly string PeyMethod = "Forma de Pagamento";
            public static readonly string GroupNum = "Condição de Pagamento";
            public static readonly string Installmnt = "Nº de Parcelas";
            public static readonly string Serial = "Nº da Nota";
            public static readonly string SeriesStr = "Série";
            public static readonly string Model = "Modelo";
            public static readonly string Project = "Projeto";
            public static readonly string BPLId = "Filial";
            public static readonly string Printed = "Impresso";
            public static readonly string Comments = "Observações";
        }

        private readonly TableAdapterField m_DocEntry = new TableAdapterField(FieldsName.DocEntry, Description.DocEntry, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_DocNum = new TableAdapterField(FieldsName.DocNum, Description.DocNum, DbType.Int32);
        private readonly TableAdapterField m_ObjType = new TableAdapterField(FieldsName.ObjType, Description.ObjType, 20);
        private readonly TableAdapterField m_DocStatus = new TableAdapterField(FieldsName.DocStatus, Description.DocStatus, 1);
        private readonly TableAdapterField m_CANCELED = new TableAdapterField(FieldsName.CANCELED, Description.CANCELED, 1);
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, Description.CardCode, 15);
        private readonly TableAdapterField m_CardName = new TableAdapterField(FieldsName.CardName, Description.CardName, 100);
        private readonly TableAdapterField m_NumAtCard = new TableAdapterField(FieldsName.NumAtCard, Description.NumAtCard, 100);
        private readonly TableAdapterField m_DocDate = new TableAdapterField(FieldsName.DocDate, Description.DocDate, DbType.DateTime);
        private readonly TableAdapterField m_DocDueDate = new TableAdapterField(FieldsName.DocDueDate, Description.DocDueDate, DbType.DateTime);
        private readonly TableAdapterField m_TaxDate = new TableAdapterField(FieldsName.TaxDate, Description.TaxDate, DbType.DateTime);
        /// <summary>
        /// Built from literal strings rather than FieldsName and Description entries, so callers
        /// cannot reach this column through FieldsName.
        /// </summary>
        private readonly TableAdapterField m_DocRate = new TableAdapterField("DocRate", "Taxa de Câmbio", DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_DocTotal = new TableAdapterField(FieldsName.DocTotal, Description.DocTotal, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_DocTotalFC = new TableAdapterField(FieldsName.DocTotalFC, Description.DocTotalFC, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_DocCur = new TableAdapterField(FieldsName.DocCur, Description.DocCur, 3);
        private readonly TableAdapterField m_PeyMethod = new TableAdapterField(FieldsName.PeyMethod, Description.PeyMethod, 15);
        private readonly TableAdapterField m_GroupNum = new TableAdapterField(FieldsName.GroupNum, Description.GroupNum, DbType.Int32);
        private readonly TableAdapterField m_Installmnt = new TableAdapterField(FieldsName.Installmnt, Description.Installmnt, DbType.Int32);
        private readonly TableAdapterField m_Serial = new TableAdapterField(FieldsName.Serial, Description.Serial, DbType.Int32);
        private readonly TableAdapterField m_SeriesStr = new TableAdapterField(FieldsName.SeriesStr, Description.SeriesStr, 3);
        private readonly TableAdapterField m_Model = new TableAdapterField(FieldsName.Model, Description.Model, DbType.Int32);
        private readonly TableAdapterField m_Project = new TableAdapterField(FieldsName.Project, Description.Project, 20);
        private readonly TableAdapterField m_BPLId = new TableAdapterField(FieldsName.BPLId, Description.BPLId, DbType.Int32);
        private readonly TableAdapterField m_Printed = new TableAdapterField(FieldsName.Printed, Description.Printed, 1);
        private readonly TableAdapterField m_Comments = new TableAdapterField(FieldsName.Comments, Description.Comments, 254);

        /// <summary>A document of the object type given by any enum of SAP's object codes.</summary>
        public Document(string companyDb, System.Enum objectType) : this(companyDb, (eDocumentObjectType)Convert.ToInt32(objectType))
        {
        }

        /// <summary>
        /// Defaults to invoices with no company database, so DBName keeps the base default.
        /// </summary>
        public Document() : this(null, eDocumentObjectType.oInvoices)
        {
        }

        /// <summary>A copy of another document: same object type, database and field values.</summary>
        public Document(Document source) : this(source.DBName, source.DocumentObjectType)
        {
            // Copies by column name: each source field whose name gives a TableAdapterField in
            // this document passes its Value across, and any lookup that yields no such field is
            // skipped. source must not be null, because its DBName and type are read in the
            // chained call. The installment cache is not copied, so the copy loads its own list
            // from the copied DocEntry on first use.
            foreach (var field in source.Collumns)
                if (Collumns[field.Name] is TableAdapterField own) own.Value = field.Value;
        }

        /// <summary>A document of the object type, in the company database.</summary>
        public Document(string companyDb, eDocumentObjectType objectType) : base(DocumentTables.Header(objectType), false)
        {
            // A null or empty companyDb keeps the base DBName. The header table was already fixed
            // by the base call from objectType.
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
            // Stored after the base call. Setting DocumentObjectType later changes the installment
            // table and the DocType fallback, but not the header table this adapter reads.
            DocumentObjectType = objectType;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public eDocumentObjectType DocumentObjectType { get; set; }

        public int DocEntry { get { return m_DocEntry.GetInt32(); } set { m_DocEntry.Value = value; } }
        public int DocNum { get { return m_DocNum.GetInt32(); } set { m_DocNum.Value = value; } }
        public string ObjType { get { return m_ObjType.GetString(); } set { m_ObjType.Value = value; } }
        /// <summary>
        /// Parses the stored ObjType text. "13" gives (eDocumentObjectType)13, while an empty or
        /// non-numeric value falls back to DocumentObjectType. A number with no matching enum
        /// member still casts and gives an unnamed value.
        /// </summary>
        public eDocumentObjectType DocType => (eDocumentObjectType)(int.TryParse(ObjType, out var type) ? type : (int)DocumentObjectType);
        /// <summary>
        /// DocStatus and CANCELED stay raw one-character strings, with no conversion to eYesNo.
        /// </summary>
        public string DocStatus { get { return m_DocStatus.GetString(); } set { m_DocStatus.Value = value; } }
        public string CANCELED { get { return m_CANCELED.GetString(); } set { m_CANCELED.Value = value; } }
        public string CardCode { get { return m_CardCode.GetString(); } set { m_CardCode.Value = value; } }
        public string CardName { get { return m_CardName.GetString(); } set { m_CardName.Value = value; } }
        public string NumAtCard { get { return m_NumAtCard.GetString(); } set { m_NumAtCard.Value = value; } }
        public DateTime DocDate { get { return m_DocDate.GetDateTime(); } set { m_DocDate.Value = value; } }
        public DateTime DocDueDate { get { return m_DocDueDate.GetDateTime(); } set { m_DocDueDate.Value = value; } }
        public DateTime TaxDate { get { return m_TaxDate.GetDateTime(); } set { m_TaxDate.Value = value; } }
        /// <summary>
        /// Amounts are decimals read with GetDecimal, so totals and rates keep exact decimal digits
        /// rather than binary floating-point values.
        /// </summary>
        public decimal DocRate { get { return m_DocRate.GetDecimal(); } set { m_DocRate.Value = value; } }
        public decimal DocTotal { get { return m_DocTotal.GetDecimal(); } set { m_DocTotal.Value = value; } }
        public decimal DocTotalFC { get { return m_DocTotalFC.GetDecimal(); } set { m_DocTotalFC.Value = value; } }
        public string DocCur { get { return m_DocCur.GetString(); } set { m_DocCur.Value = value; } }
        public string PeyMethod { get { return m_PeyMethod.GetString(); } set { m_PeyMethod.Value = value; } }
        public int GroupNum { get { return m_GroupNum.GetInt32(); } set { m_GroupNum.Value = value; } }
        public int Installmnt { get { return m_Installmnt.GetInt32(); } set { m_Installmnt.Value = value; } }
        public int Serial { get { return m_Serial.GetInt32(); } set { m_Serial.Value = value; } }
        public string SeriesStr { get { return m_SeriesStr.GetString(); } set { m_SeriesStr.Value = value; } }
        public int Model { get { return m_Model.GetInt32(); } set { m_Model.Value = value; } }
        public string Project { get { return m_Project.GetString(); } set { m_Project.Value = value; } }
        public int BPLId { get { return m_BPLId.GetInt32(); } set { m_BPLId.Value = value; } }
        public string Printed { get { return m_Printed.GetString(); } set { m_Printed.Value = value; } }
        public string Comments { get { return m_Comments.GetString(); } set { m_Comments.Value = value; } }

        /// <summary>
        /// Backing store for Installments. Null means the list has not been read yet or was reset.
        /// </summary>
        private List<Installment> _installments;

        /// <summary>The document's installments, read on first use.</summary>
        public List<Installment> Installments
        {
            // The first read loads from the database. Later reads return the same list object, so
            // changes made to it stay until the cache is replaced.
            get { return _installments ?? (_installments = FillInstallments()); }
            // Assigning null makes the next read load again. Assigning a list replaces the cached
            // one without touching the database.
            set { _installments = value; }
        }

        /// <summary>
        /// Queries the installment table for DocumentObjectType, filtered only by DocEntry. It
        /// stores the result in the cache before returning it, so calling it directly also
        /// refreshes Installments.
        /// </summary>
        public List<Installment> FillInstallments()
        {
            // Built with this document's DBName and object type, so it reads the matching
            // installment table in the same company database.
            var installment = new Installment(DBName, DocumentObjectType);
            var query = new TableQuery(installment);
            // Filters on DocEntry alone. The table chosen above already limits rows to this
            // document type. Whatever DocEntry holds at this moment is used as is.
            query.Where.Add(new QueryParam(installment.GetTableField(Installment.FieldsName.DocEntry), DocEntry));
            _installments = installment.FillCollection<Installment>(query);
            // Each loaded installment gets the parent's object type, so its DocumentObjectType
            // agrees with this document however FillCollection built it.
            _installments.ForEach(i => i.DocumentObjectType = DocumentObjectType);
            return _installments;
        }

        /// <summary>
        /// Sets the key field first so the inherited parameterless GetByKey sees the new DocEntry.
        /// Its result is returned unchanged. The cached installment list is left as it is.
        /// </summary>
        public bool GetByKey(int docEntry)
        {
            DocEntry = docEntry;
            return GetByKey();
        }
    }
}
