/*
 * Maps rows of the Process table onto a TableAdapter subclass, where each row holds a company,
 * document type and entry together with a status and several processing flags. The constructor
 * picks the database from the shared connection and hooks OnBeforeAdd, so a row added without a
 * BatchId gets one derived from CompanyId, DocType and DocEntry. Properties pass values to and
 * from private TableAdapterField instances, the Is methods turn the status and flags into
 * yes-or-no answers, and GetDocument returns the first authorized process for a document whose
 * company is among the entities of a given database.
 */
using System;
using System.Data;
using System.Linq;
using Obberel.DI;
using Obberel.DI.B1.Documents;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public class InvProcess : TableAdapter
    {
        public struct Definition
        {
            public static readonly string TableName = "Process";
        }

        public struct FieldsName
        {
            public static readonly string BatchId = "BatchId";
            public static readonly string CompanyId = "CompanyId";
            public static readonly string DocType = "DocType";
            public static readonly string DocEntry = "DocEntry";
            public static readonly string CreateDate = "CreateDate";
            public static readonly string KeyNfe = "KeyNfe";
            public static readonly string StatusId = "StatusId";
            public static readonly string IsManual = "IsManual";
            public static readonly string IsCanceled = "IsCanceled";
            public static readonly string IsChargeBack = "IsChargeBack";
            public static readonly string IsDisabling = "IsDisabling";
            public static readonly string DeliveryAddress = "DeliveryAddress";
            public static readonly string ProtocolNumber = "ProtocolNumber";
            public static readonly string IsExtemporaneous = "IsExtemporaneous";
            public static readonly string ModelId = "ModelId";
            public static readonly string LayoutVersionId = "LayoutVersionId";
            public static readonly string LayoutVersion = "LayoutVersion";
            public static readonly string EmissionTypeId = "EmissionTypeId";
            public static readonly string EntidadeRetiradaId = "EntidadeRetiradaId";
            public static readonly string DestinoOperacao = "DestinoOperacao";
            public static readonly string EmailCopia = "EmailCopia";
            public static readonly string GenerateTagDevolutionIpi = "GenerateTagDevolutionIpi";
            public static readonly string NotPrintFooterDisc = "NotPrintFooterDisc";
        }

        /// <summary>
        /// Display texts for the columns; LayoutVersionId and LayoutVersion share the same text, so
        /// the two cannot be told apart by description alone.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string BatchId = "N° do Lote";
            public static readonly string CompanyId = "ID Da Entidade";
            public static readonly string DocType = "Documento";
            public static readonly string DocEntry = "N° do Documento";
            public static readonly string CreateDate = "Data de Criação";
            public static readonly string KeyNfe = "Chave da Nfe";
            public static readonly string StatusId = "Status";
            public static readonly string IsManual = "Manual";
            public static readonly string IsCanceled = "IsCanceled";
            public static readonly string IsChargeBack = "IsChargeBack";
            public static readonly string IsDisabling = "IsDisabling";
            public static readonly string DeliveryAddress = "DeliveryAddress";
            public static readonly string ProtocolNumber = "N° Protocolo";
            public static readonly string IsExtemporaneous = "IsExtemporaneous";
            public static readonly string ModelId = "Modelo Fiscal";
            public static readonly string LayoutVersionId = "Versão do Layout";
            public static readonly string LayoutVersion = "Versão do Layout";
            public static readonly string EmissionTypeId = "Tipo de Emissão";
            public static readonly string EntidadeRetiradaId = "Entidade para local de retirada";
            public static readonly string DestinoOperacao = "Destino da Operação";
            public static readonly string EmailCopia = "EmailCopia";
            public static readonly string GenerateTagDevolutionIpi = "Gerar Tag de Devolução de IPI";
            public static readonly string NotPrintFooterDisc = "Não Destacar o Desconto de Rodapé";
        }
        
        /// <summary>
        /// Overridden with an empty body, so Create does nothing for this adapter.
        /// </summary>
        public override void Create()
        {
        }

        /// <summary>
        /// BatchId is the only column built with the longer constructor (DbType.Int64 with the
        /// arguments 11, 0 and true), and it is the value filled in before an add when it is still
        /// zero.
        /// </summary>
        private TableAdapterField m_BatchId = new TableAdapterField(FieldsName.BatchId, FieldsDescription.BatchId, DbType.Int64, 11, 0, true);

        private TableAdapterField m_CompanyId = new TableAdapterField(FieldsName.CompanyId, FieldsDescription.CompanyId, DbType.Int32);
        private TableAdapterField m_DocType = new TableAdapterField(FieldsName.DocType, FieldsDescription.DocType, DbType.Int32);
        private TableAdapterField m_DocEntry = new TableAdapterField(FieldsName.DocEntry, FieldsDescription.DocEntry, DbType.Int32);
        private TableAdapterField m_CreateDate = new TableAdapterField(FieldsName.CreateDate, FieldsDescription.CreateDate, DbType.DateTime);
        private TableAdapterField m_KeyNfe = new TableAdapterField(FieldsName.KeyNfe, FieldsDescription.KeyNfe, 200);
        private TableAdapterField m_StatusId = new TableAdapterField(FieldsName.StatusId, FieldsDescription.StatusId, DbType.Int32);
        private TableAdapterField m_IsManual = new TableAdapterField(FieldsName.IsManual, FieldsDescription.IsManual, DbType.Boolean);
        private TableAdapterField m_IsCanceled = new TableAdapterField(FieldsName.IsCanceled, FieldsDescription.IsCanceled, DbType.Boolean);
        private TableAdapterField m_IsChargeBack = new TableAdapterField(FieldsName.IsChargeBack, FieldsDescription.IsChargeBack, DbType.Boolean);
        private TableAdapterField m_IsDisabling = new TableAdapterField(FieldsName.IsDisabling, FieldsDescription.IsDisabling, DbType.Boolean);
        private TableAdapterField m_DeliveryAddress = new TableAdapterField(FieldsName.DeliveryAddress, FieldsDescription.DeliveryAddress, 200);
        private TableAdapterField m_ProtocolNumber = new TableAdapterField(FieldsName.ProtocolNumber, FieldsDescription.ProtocolNumber, 200);
        private TableAdapterField m_IsExtemporaneous = new TableAdapterField(FieldsName.IsExtemporaneous, FieldsDescription.IsExtemporaneous, DbType.Boolean);
        /// <summary>
        /// ModelId is declared as text with size 4, unlike the other Id columns, which are Int32.
        /// </summary>
        private TableAdapterField m_ModelId = new TableAdapterField(FieldsName.ModelId, FieldsDescription.ModelId, 4);
        private TableAdapterField m_LayoutVersionId = new TableAdapterField(FieldsName.LayoutVersionId, FieldsDescription.LayoutVersionId, DbType.Int32);
        private TableAdapterField m_LayoutVersion = new TableAdapterField(FieldsName.LayoutVersion, FieldsDescription.LayoutVersion, 6);
        private TableAdapterField m_EmissionTypeId = new TableAdapterField(FieldsName.EmissionTypeId, FieldsDescription.EmissionTypeId, DbType.Int32);
        private TableAdapterField m_EntidadeRetiradaId = new TableAdapterField(FieldsName.EntidadeRetiradaId, FieldsDescription.EntidadeRetiradaId, DbType.Int32);
        private TableAdapterField m_DestinoOperacao = new TableAdapterField(FieldsName.DestinoOperacao, FieldsDescription.DestinoOperacao, DbType.Int32);
        private TableAdapterField m_EmailCopia = new TableAdapterField(FieldsName.EmailCopia, FieldsDescription.EmailCopia, 240);
        private TableAdapterField m_GenerateTagDevolutionIpi = new TableAdapterField(FieldsName.GenerateTagDevolutionIpi, FieldsDescription.GenerateTagDevolutionIpi, DbType.Boolean);
        private TableAdapterField m_NotPrintFooterDisc = new TableAdapterField(FieldsName.NotPrintFooterDisc, FieldsDescription.NotPrintFooterDisc, DbType.Boolean);
        
        /// <summary>
        /// The base receives the table name and false; the database and the add hook are set up
        /// here, so every instance, copies included, gets both.
        /// </summary>
        public InvProcess() : base(Definition.TableName, false)
        {
            DBName = GetDbName();
            OnBeforeAdd += Process_OnBeforeAdd;
        }

        /// <summary>
        /// In a hosted environment this uses the company database from the connection parameters;
        /// otherwise it uses the fixed name DBInvOne.
        /// </summary>
        private string GetDbName()
        {
            return Connection.Instance.ConnectionParameter.IsHostedEnvironment ? Connection.Instance.ConnectionParameter.CompanyDb : "DBInvOne";
        }

        /// <summary>
        /// Runs before an add raised by the base adapter and fills BatchId only when it is 0, so a
        /// BatchId set explicitly is kept.
        /// </summary>
        private void Process_OnBeforeAdd(object Sender, TableAdapterEventArgs e)
        {
            if (BatchId == 0)
                BatchId = GetBatchId();
        }

        /// <summary>
        /// Calls this() first so the copy gets its own DBName and OnBeforeAdd handler, then passes
        /// pProcess to the base CopyBy.
        /// </summary>
        public InvProcess(InvProcess pProcess) : this()
        {
            CopyBy(pProcess);
        }

        /// <summary>
        /// Joins the decimal text of CompanyId, DocType and DocEntry and converts it to long:
        /// CompanyId 2, DocType 13 and DocEntry 457 give "213457" and so BatchId 213457. The parts
        /// are joined with no separator, and the joined digits must fit in a long.
        /// </summary>
        private long GetBatchId()
        {
            return Convert.ToString($"{CompanyId}{DocType}{DocEntry}").To<long>();
        }
        
        /// <summary>
        /// Getters convert with the field's typed Get method and setters store the value directly,
        /// with no validation.
        /// </summary>
        public long BatchId
        {
            get { return m_BatchId.GetInt64(); }
            set { m_BatchId.Value = value; }
        }

        public int CompanyId
        {
            get { return m_CompanyId.GetInt32(); }
            set { m_CompanyId.Value = value; }
        }

        public int DocType
        {
            get { return m_DocType.GetInt32(); }
            set { m_DocType.Value = value; }
        }

        /// <summary>
        /// Casts the stored int to eDocumentObjectType without checking that it is a defined
        /// member; the setter converts back with To&lt;int&gt;.
        /// </summary>
        public eDocumentObjectType DocTypeEnum
        {
            get { return (eDocumentObjectType)DocType; }
            set { DocType = value.To<int>(); }
        }

        public int DocEntry
        {
            get { return m_DocEntry.GetInt32(); }
            set { m_DocEntry.Value = value; }
        }

        public DateTime CreateDate
        {
            get { return m_CreateDate.GetDateTime(); }
            set { m_CreateDate.Value = value; }
        }

        public string KeyNfe
        {
            get { return m_KeyNfe.GetString(); }
            set { m_KeyNfe.Value = value; }
        }

        public int StatusId
        {
            get { return m_StatusId.GetInt32(); }
            set { m_StatusId.Value = value; }
        }

        /// <summary>
        /// Same pattern for the status: an int with no matching TaxOneDocumentStatusEnum member
        /// still casts without error.
        /// </summary>
        public TaxOneDocumentStatusEnum StatusIdEnum
        {
            get { return (TaxOneDocumentStatusEnum)StatusId; }
            set { StatusId = value.To<int>(); } 
        }

        public bool IsManual
        {
            get { return m_IsManual.GetBoolean(); }
            set { m_IsManual.Value = value; }
        }

        public bool IsCanceled
        {
            get { return m_IsCanceled.GetBoolean(); }
            set { m_IsCanceled.Value = value; }
        }

        /// <summary>
        /// The setter is internal, so only code in this assembly can mark a process as a charge
        /// back.
        /// </summary>
        public bool IsChargeBack
        {
            get { return m_IsChargeBack.GetBoolean(); }
            internal set { m_IsChargeBack.Value = value; }
        }

        public bool IsDisabling
        {
            get { return m_IsDisabling.GetBoolean(); }
            set { m_IsDisabling.Value = value; }
        }

        /// <summary>
        /// Backed by the DeliveryAddress column.
        /// </summary>
        public string DeliveryAddres
        {
            get { return m_DeliveryAddress.GetString(); }
            set { m_DeliveryAddress.Value = value; }
        }

        public string ProtocolNumber
        {
            get { return m_ProtocolNumber.GetString(); }
            set { m_ProtocolNumber.Value = value; }
        }

        public bool IsExtemporaneous
        {
            get { return m_IsExtemporaneous.GetBoolean(); }
            set { m_IsExtemporaneous.Value = value; }
        }

        public string ModelId
        {
            get { return m_ModelId.GetString(); }
            set { m_ModelId.Value = value; }
        }

        public int LayoutVersionId
        {
            get { return m_LayoutVersionId.GetInt32(); }
            set { m_LayoutVersionId.Value = value; }
        }

        public string LayoutVersion
        {
            get { return m_LayoutVersion.GetString(); }
            set { m_LayoutVersion.Value = value; }
        }

        public int EmissionTypeId
        {
            get { return m_EmissionTypeId.GetInt32(); }
            set { m_EmissionTypeId.Value = value; }
        }

        public int EntidadeRetiradaId
        {
            get { return m_EntidadeRetiradaId.GetInt32(); }
            set { m_EntidadeRetiradaId.Value = value; }
        }

        public int DestinoOperacao
        {
            get { return m_DestinoOperacao.GetInt32(); }
            set { m_DestinoOperacao.Value = value; }
        }

        public string EmailCopia
        {
            get { return m_EmailCopia.GetString(); }
            set { m_EmailCopia.Value = value; }
        }

        public bool GenerateTagDevolutionIpi
        {
            get { return m_GenerateTagDevolutionIpi.GetBoolean(); }
            set { m_GenerateTagDevolutionIpi.Value = value; }
        }

        public bool NotPrintFooterDisc
        {
            get { return m_NotPrintFooterDisc.GetBoolean(); }
            set { m_NotPrintFooterDisc.Value = value; }
        }

        /// <summary>
        /// True only when StatusId equals the Authorized member; the IsCanceled flag is not
        /// consulted.
        /// </summary>
        public bool IsAutorized()
        {
            return StatusIdEnum == TaxOneDocumentStatusEnum.Authorized;
        }

        /// <summary>
        /// Checks the status, not the IsCanceled flag: true only when StatusId equals the Canceled
        /// member.
        /// </summary>
        public bool IsAuthorizedCancel()
        {
            return StatusIdEnum == TaxOneDocumentStatusEnum.Canceled;
        }

        /// <summary>
        /// Reads only the flag column, so it can disagree with IsAuthorizedCancel, which looks at
        /// the status.
        /// </summary>
        public bool IsCanceledProcess()
        {
            return IsCanceled;
        }

        /// <summary>
        /// A send is any process with none of the three flags set; for example IsChargeBack true
        /// with the others false gives false. The status plays no part in this check.
        /// </summary>
        public bool IsSendProcess()
        {
            return !(IsCanceled || IsChargeBack || IsDisabling);
        }

        /// <summary>
        /// Reads the same flag that makes IsSendProcess return false.
        /// </summary>
        public bool IsSendChargeBack()
        {
            return IsChargeBack;
        }
        
        /// <summary>
        /// Returns the first authorized process for the document whose CompanyId is one of the
        /// entities stored in companyDb, or null. companyDb is used only to read the entities; the
        /// Process rows come from the DBName chosen in the constructor.
        /// </summary>
        public InvProcess GetDocument(int docEntry, int docType, string companyDb)
        {
            var tbEntidade = new TaxOneEntidade();
            // An empty entity list means no process can pass the final filter, so the result is
            // null.
            var listEntidade = tbEntidade.GetAll(companyDb);
            var entidadeIds = new System.Collections.Generic.List<int>();
            listEntidade.ForEach(e => entidadeIds.Add(e.Id));

            TableQuery query = new TableQuery(this, false);
            query.Where.Add(new QueryParam(m_DocEntry, docEntry));
            query.Where.Add(new QueryParam(m_DocType, docType));
            // Only rows with status Authorized are read, so IsAutorized holds for any process this
            // method returns.
            query.Where.Add(new QueryParam(m_StatusId, TaxOneDocumentStatusEnum.Authorized));

            // The entity filter runs in memory after every matching row is loaded; with authorized
            // rows for CompanyId 5 and 7 and entities {7}, the row for 7 is returned.
            return FillCollection<InvProcess>(query).ToList().FirstOrDefault(d => entidadeIds.Contains(d.CompanyId));
        }
    }
}
