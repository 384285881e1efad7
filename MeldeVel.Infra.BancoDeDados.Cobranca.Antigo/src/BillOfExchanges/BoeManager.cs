/*
 * Maps one row of the boleto management table through TableAdapter. Each column is a
 * TableAdapterField named from FieldsName and labelled from FieldsDescription, and each public
 * property reads it with a typed getter and writes it through Value. Status, DocType and ModeId
 * are stored as integers and exposed as enums, converting on both read and write. DueDateEnd,
 * DocDateEnd and InstallValueEnd are plain auto-properties with no field behind them. The
 * Definition, FieldsName and FieldsDescription structs come after the members that use them, which
 * works because their static fields are initialized before first read.
 */
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Data;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    #region Summary
    /// <summary>
    /// Gerenciamento os boletos.
    /// </summary> 
    ///<Description>Classe responsável por gerenciar todos os boletos.</Description> 
    #endregion 
    public class BoeManager : TableAdapter
    {
        /// <summary>
        /// These fields are not readonly, unlike those of BillOfExchangeInstallment, though nothing
        /// in this class reassigns them. Sel is a Boolean column whose name and label are the same
        /// text.
        /// </summary>
        private TableAdapterField m_Sel = new TableAdapterField(FieldsName.Sel, FieldsDescription.Sel, DbType.Boolean);
        /// <summary>
        /// ID alone uses the long constructor form (Int32, 11, 0, true, true), the same form as Id
        /// in BillOfExchangeInstallment.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true, true);
        private TableAdapterField m_OurNumber = new TableAdapterField(FieldsName.OurNumber, FieldsDescription.OurNumber, 100);
        private TableAdapterField m_Status = new TableAdapterField(FieldsName.Status, FieldsDescription.Status, DbType.Int32);
        private TableAdapterField m_Situation = new TableAdapterField(FieldsName.Situation, FieldsDescription.Situation, DbType.Int32);
        private TableAdapterField m_Origin = new TableAdapterField(FieldsName.Origin, FieldsDescription.Origin, DbType.Int32);
        private TableAdapterField m_DocEntry = new TableAdapterField(FieldsName.DocEntry, FieldsDescription.DocEntry, DbType.Int32);
        private TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, FieldsDescription.CardCode, 15);
        private TableAdapterField m_CardName = new TableAdapterField(FieldsName.CardName, FieldsDescription.CardName, 250);
        private TableAdapterField m_ContractBank = new TableAdapterField(FieldsName.ContractBank, FieldsDescription.ContractBank, DbType.Int32);
        /// <summary>
        /// The name comes from FieldsName.CompanyId and the label from FieldsDescription.CompanyID;
        /// each struct has its own spelling of the member.
        /// </summary>
        private TableAdapterField m_CompanyId = new TableAdapterField(FieldsName.CompanyId, FieldsDescription.CompanyID, DbType.Int32);
        private TableAdapterField m_PayMethodCode = new TableAdapterField(FieldsName.PayMethodCode, FieldsDescription.PayMethodCode, 15);
        private TableAdapterField m_DueDate = new TableAdapterField(FieldsName.DueDate, FieldsDescription.DueDate, DbType.DateTime);
        private TableAdapterField m_DocDate = new TableAdapterField(FieldsName.DocDate, FieldsDescription.DocDate, DbType.DateTime);
        private TableAdapterField m_InstallId = new TableAdapterField(FieldsName.InstallId, FieldsDescription.InstallId, DbType.Int32);
        /// <summary>
        /// InstallValue and ValueDocument are the decimal fields given (16, 2) after the DbType.
        /// The other numeric fields use the DbType alone.
        /// </summary>
        private TableAdapterField m_InstallValue = new TableAdapterField(FieldsName.InstallValue, FieldsDescription.InstallValue, DbType.Decimal, 16, 2);
        private TableAdapterField m_ValueDocument = new TableAdapterField(FieldsName.ValueDocument, FieldsDescription.ValueDocument, DbType.Decimal, 16, 2);
        private TableAdapterField m_DigitalLine = new TableAdapterField(FieldsName.DigitalLine, FieldsDescription.DigitalLine, 254);
        /// <summary>
        /// Document is declared with length 10 here, against 20 for the same field name in
        /// BillOfExchangeInstallment.
        /// </summary>
        private TableAdapterField m_Document = new TableAdapterField(FieldsName.Document, FieldsDescription.Document, 10);
        private TableAdapterField m_ControlKey = new TableAdapterField(FieldsName.ControlKey, FieldsDescription.ControlKey, 30);
        private TableAdapterField m_DocType = new TableAdapterField(FieldsName.DocType, FieldsDescription.DocType, DbType.Int32);
        private TableAdapterField m_ModeId = new TableAdapterField(FieldsName.ModeId, FieldsDescription.ModeId, DbType.Int32);
        private TableAdapterField m_Comments = new TableAdapterField(FieldsName.Comments, FieldsDescription.Comments, 250);


        #region Construtors
        public BoeManager() : base(Definition.TableName) { }

        /// <summary>
        /// Chains to this() so the table name reaches the base before CopyBy receives the source
        /// instance.
        /// </summary>
        public BoeManager(BoeManager pBoeManager) : this()
        {
            CopyBy(pBoeManager);
        }
        #endregion

        #region Properties

        public bool Sel
        {
            get { return m_Sel.GetBool(); }
            set { m_Sel.Value = value; }
        }

        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }
        public string OurNumber
        {
            get { return m_OurNumber.GetString(); }
            set { m_OurNumber.Value = value; }
        }
        /// <summary>
        /// Status is stored as an int and cast both ways with no range check. A stored 99, for
        /// example, reads back as (BoeStatusEnum)99 even if no member has that value. The labelled
        /// values are the ones BoeStatus lists.
        /// </summary>
        public BoeStatusEnum Status
        {
            get { return (BoeStatusEnum)m_Status.GetInt32(); }
            set { m_Status.Value = (int)value; }
        }

        public int Situation
        {
            get { return m_Situation.GetInt32(); }
            set { m_Situation.Value = value; }
        }
        public int DocEntry
        {
            get { return m_DocEntry.GetInt32(); }
            set { m_DocEntry.Value = value; }
        }
        public string CardCode
        {
            get { return m_CardCode.GetString(); }
            set { m_CardCode.Value = value; }
        }
        public string CardName
        {
            get { return m_CardName.GetString(); }
            set { m_CardName.Value = value; }
        }
        public int ContractBank
        {
            get { return m_ContractBank.GetInt32(); }
            set { m_ContractBank.Value = value; }
        }
        public int CompanyId
        {
            get { return m_CompanyId.GetInt32(); }
            set { m_CompanyId.Value = value; }
        }
        /// <summary>
        /// The property is named PayMethodCod, while its field name string is "PayMethodCode". A
        /// lookup that matches a property name to a field name string, as StringBoeFields does for
        /// BillOfExchange, would not pair these two.
        /// </summary>
        public string PayMethodCod
        {
            get { return m_PayMethodCode.GetString(); }
            set { m_PayMethodCode.Value = value; }
        }
        public DateTime DueDate
        {
            get { return m_DueDate.GetDateTime(); }
            set { m_DueDate.Value = value; }
        }
        /// <summary>
        /// DueDateEnd has no field behind it, so it is held only on the object and only its name
        /// ties it to DueDate. The same holds for DocDateEnd and InstallValueEnd.
        /// </summary>
        public DateTime DueDateEnd { get; set; }
        public DateTime DocDate
        {
            get { return m_DocDate.GetDateTime(); }
            set { m_DocDate.Value = value; }
        }
        public DateTime DocDateEnd { get; set; }
    
        public int InstallId
        {
            get { return m_InstallId.GetInt32(); }
            set { m_InstallId.Value = value; }
        }
        public decimal InstallValue
        {
            get { return m_InstallValue.GetDecimal(); }
            set { m_InstallValue.Value = value; }
        }
        public decimal InstallValueEnd { get; set; }
        public string DigitalLine
        {
            get { return m_DigitalLine.GetString(); }
            set { m_DigitalLine.Value = value; }
        }
        public string Document
        {
            get { return m_Document.GetString(); }
            set { m_Document.Value = value; }
        }
        public decimal ValueDocument
        {
            get { return m_ValueDocument.GetDecimal(); }
            set { m_ValueDocument.Value = value; }
        }
        /// <summary>
        /// The field is declared with a length of 30, the form the text fields use, yet this
        /// property reads it with GetInt64 and writes a long.
        /// </summary>
        public long ControlKey
        {
            get { return m_ControlKey.GetInt64(); }
            set { m_ControlKey.Value = value; }
        }
        /// <summary>
        /// DocType and ModeId convert on write with the To&lt;int&gt;() extension, while Status
        /// uses a plain (int) cast. All three reads cast the stored int back to the enum without
        /// checking it.
        /// </summary>
        public BoeDocTypeEnum DocType
        {
            get { return (BoeDocTypeEnum)m_DocType.GetInt32(); }
            set { m_DocType.Value = value.To<int>(); }
        }
        public BoeModeEnum ModeId
        {
            get { return (BoeModeEnum)m_ModeId.GetInt32(); }
            set { m_ModeId.Value = value.To<int>(); }
        }
        public string Comments
        {
            get { return m_Comments.GetString(); }
            set { m_Comments.Value = value; }
        }

        #endregion

        #region Definition
        /// <summary>
        /// The constructors above read TableName. As a static readonly field it is set before that
        /// first read, even though the struct is declared later in the file.
        /// </summary>
        public struct Definition
        {
            public static readonly string TableName = Common.DataBaseConstants.PrefixoDeTabela("BoeManager");     
        }
        #endregion

        #region FieldsName

        /// <summary>
        /// Field name strings passed to each TableAdapterField. PayMethodCode is the one whose
        /// property carries a different name.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Sel = "Sel";
            public static readonly string ID = "ID";
            public static readonly string OurNumber = "OurNumber";
            public static readonly string Status = "Status";
            public static readonly string Situation = "Situation";
            public static readonly string Origin = "Origin";
            public static readonly string DocEntry = "DocEntry";
            public static readonly string CardCode = "CardCode";
            public static readonly string CardName = "CardName";
            public static readonly string ContractBank = "ContractBank";
            public static readonly string CompanyId = "CompanyId";
            public static readonly string PayMethodCode = "PayMethodCode";
            public static readonly string DocDate = "DocDate";
            public static readonly string DueDate = "DueDate";
            public static readonly string InstallId = "InstallId";
            public static readonly string InstallValue = "InstallValue";
            public static readonly string ValueDocument = "ValueDocument";
            public static readonly string DigitalLine = "DigitalLine";
            public static readonly string Document = "Document";
            public static readonly string ControlKey = "ControlKey";
            public static readonly string DocType = "DocType";
            public static readonly string ModeId = "ModeId";
            public static readonly string Comments = "Comments";
        }
        #endregion 

        #region FieldsDescription
        /// <summary>
        /// Labels keyed by the same member names as FieldsName, except CompanyID, whose casing
        /// differs from FieldsName.CompanyId.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string Sel = "Sel";
            public static readonly string ID = "Código";
            public static readonly string OurNumber = "Nosso Número";
            public static readonly string Status = "Status";
            public static readonly string Situation = "Situação";
            public static readonly string Origin = "Origem";
            public static readonly string DocEntry = "Nº Documento";
            public static readonly string CardCode = "Cliente";
            public static readonly string CardName = "Nome do Cliente";
            public static readonly string ContractBank = "Contrato";
            public static readonly string CompanyID = "Empresa de Origem";
            public static readonly string PayMethodCode = "Meio de Pagamento";
            public static readonly string DocDate = "Data do Documento";
            public static readonly string DueDate = "Vencimento";
            public static readonly string InstallId = "Parcela";
            public static readonly string InstallValue = "Valor da Parcela";
            public static readonly string ValueDocument = "Valor Documento";
            public static readonly string DigitalLine = "Linha Digitável";
            public static readonly string Document = "Serial da NF";
            public static readonly string ControlKey = "Nº Controle";
            public static readonly string DocType = "Tipo de Documento";
            public static readonly string ModeId = "Modalidade de Cobrança";
            public static readonly string Comments = "Observações";
        }
        #endregion 
    }
}
