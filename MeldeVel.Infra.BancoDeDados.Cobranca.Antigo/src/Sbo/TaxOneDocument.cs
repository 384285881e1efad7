/*
 * Maps one row of the "Doc" table to a TableAdapter entity, with a column for each persisted
 * property of a tax document: batch ids, status, the flags that route it through the send, cancel
 * or text flows, the Prestador and Tomador data, and the tax amounts. Each column is a private
 * TableAdapterField built from a name in FieldsName and a label in FieldsDescription. Each public
 * property reads or writes that field's value through a typed accessor. The constructor chooses
 * the database once, from the shared connection parameters. GetDocument then queries this adapter
 * by DocEntry and DocType, and keeps only rows whose EntityId belongs to the given company
 * database.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    #region USING

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Obberel.DI;
    using Obberel.DI.B1;
    using Obberel.DI.B1.Documents;
    using Obberel.Framework;

    #endregion

    /// <summary> Classe entidade da tabela TaxOneDocument </summary>
    public class TaxOneDocument : TableAdapter
    {
        #region FIELDS

        /// <summary>
        /// Each private field binds one column: the name comes from FieldsName, the label from
        /// FieldsDescription, and the third argument is either a DbType or, for the columns whose
        /// properties read through GetString, a plain number. BatchId alone uses the longer
        /// overload with the extra arguments 11, 0, true and false. Their meaning is defined by
        /// TableAdapterField, so keep them with this column if its definition is changed.
        /// </summary>
        private readonly TableAdapterField m_BatchId = new TableAdapterField(FieldsName.BatchId,FieldsDescription.BatchId, DbType.Int64, 11, 0, true, false);
        private readonly TableAdapterField m_BatchIdUpdated = new TableAdapterField(FieldsName.BatchIdUpdated,FieldsDescription.BatchIdUpdated, DbType.Int64);
        private readonly TableAdapterField m_EntityId = new TableAdapterField(FieldsName.EntityId,FieldsDescription.EntityId, DbType.Int32);
        private readonly TableAdapterField m_DocType = new TableAdapterField(FieldsName.DocType,FieldsDescription.DocType, DbType.Int32);
        private readonly TableAdapterField m_DocEntry = new TableAdapterField(FieldsName.DocEntry,FieldsDescription.DocEntry, DbType.Int32);
        private readonly TableAdapterField m_CreateDate = new TableAdapterField(FieldsName.CreateDate,FieldsDescription.CreateDate, DbType.DateTime);
        /// <summary>
        /// KeyNfe is the first column built with a number in place of a DbType. The same form is
        /// used by SerialNfse, DeliveryAddress and the name, address, Cep, phone and registration
        /// columns, and all of their properties read the value back with GetString.
        /// </summary>
        private readonly TableAdapterField m_KeyNfe = new TableAdapterField(FieldsName.KeyNfe,FieldsDescription.KeyNfe, 200);
        private readonly TableAdapterField m_StatusId = new TableAdapterField(FieldsName.StatusId,FieldsDescription.StatusId, DbType.Int32);
        private readonly TableAdapterField m_IsManual = new TableAdapterField(FieldsName.IsManual,FieldsDescription.IsManual, DbType.Boolean);
        private readonly TableAdapterField m_SerialNfse = new TableAdapterField(FieldsName.SerialNfSe,FieldsDescription.SerialNfSe, 30);
        private readonly TableAdapterField m_IsCancel = new TableAdapterField(FieldsName.IsCancel,FieldsDescription.IsCancel, DbType.Boolean);
        private readonly TableAdapterField m_CancelId = new TableAdapterField(FieldsName.CancelId,FieldsDescription.CancelId, DbType.Int32);
        private readonly TableAdapterField m_IsText = new TableAdapterField(FieldsName.IsText,FieldsDescription.IsText, DbType.Boolean);
        private readonly TableAdapterField m_TypeOperation = new TableAdapterField(FieldsName.TypeOperation,FieldsDescription.TypeOperation, DbType.Int32);
        private readonly TableAdapterField m_IbgeCodeOperation = new TableAdapterField(FieldsName.IbgeCodeOperation,FieldsDescription.IbgeCodeOperation, DbType.Int32);
        /// <summary>
        /// The column name here comes from FieldsName.NumRps, whose value is written out as a
        /// literal rather than produced by nameof. Its spelling therefore differs in case from the
        /// member that holds it.
        /// </summary>
        private readonly TableAdapterField m_NumRPS = new TableAdapterField(FieldsName.NumRps, FieldsDescription.NumRps, DbType.Int32);
        /// <summary>
        /// BatchGroupedId and BatchIdSub are Int64 columns, like BatchId and BatchIdUpdated, and
        /// their properties read them with GetInt64.
        /// </summary>
        private readonly TableAdapterField m_BatchGroupedId = new TableAdapterField(FieldsName.BatchGroupedId, FieldsDescription.BatchGroupedId, DbType.Int64);
        private readonly TableAdapterField m_BatchIdSub = new TableAdapterField(FieldsName.BatchIdSub, FieldsDescription.BatchIdSub, DbType.Int64);
        private readonly TableAdapterField m_NumTransmiting = new TableAdapterField(FieldsName.NumTransmiting, FieldsDescription.NumTransmiting, DbType.Int32);
        private readonly TableAdapterField m_IsSubstituicao = new TableAdapterField(FieldsName.IsSubstituicao, FieldsDescription.IsSubstituicao, DbType.Boolean);
        private readonly TableAdapterField m_DeliveryAddress = new TableAdapterField(FieldsName.DeliveryAddress, FieldsDescription.DeliveryAddress, 200);
        private readonly TableAdapterField m_DataDeEmissao = new TableAdapterField(FieldsName.DataDeEmissao, FieldsDescription.DataDeEmissao, DbType.DateTime);
        /// <summary>
        /// From here the columns fall into a Prestador group and a Tomador group that hold the same
        /// kinds of data: registration number, municipal registration, company name, address, Uf,
        /// IBGE code as Int32, and Cep and phone as text.
        /// </summary>
        private readonly TableAdapterField m_CnpjPrestador = new TableAdapterField(FieldsName.CnpjPrestador, FieldsDescription.CnpjPrestador, 14);
        private readonly TableAdapterField m_InscricaoMunicipalPrestador = new TableAdapterField(FieldsName.InscricaoMunicipalPrestador, FieldsDescription.InscricaoMunicipalPrestador, 20);
        private readonly TableAdapterField m_RazaoSocialPrestador = new TableAdapterField(FieldsName.RazaoSocialPrestador, FieldsDescription.RazaoSocialPrestador, 200);
        private readonly TableAdapterField m_EnderecoPrestador = new TableAdapterField(FieldsName.EnderecoPrestador, FieldsDescription.EnderecoPrestador, 200);
        private readonly TableAdapterField m_MunicipioPrestador = new TableAdapterField(FieldsName.MunicipioPrestador, FieldsDescription.MunicipioPrestador, 60);
        private readonly TableAdapterField m_UfPrestador = new TableAdapterField(FieldsName.UfPrestador, FieldsDescription.UfPrestador, 2);
        private readonly TableAdapterField m_IbgePrestador = new TableAdapterField(FieldsName.IbgePrestador, FieldsDescription.IbgePrestador, DbType.Int32);
        private readonly TableAdapterField m_CepPrestador = new TableAdapterField(FieldsName.CepPrestador, FieldsDescription.CepPrestador, 10);
        private readonly TableAdapterField m_TelefonePrestador = new TableAdapterField(FieldsName.TelefonePrestador, FieldsDescription.TelefonePrestador, 20);
        /// <summary>
        /// The Tomador address is split into Logradouro, NumeroEndereco, Bairro and Cidade, whereas
        /// the Prestador has one EnderecoPrestador plus MunicipioPrestador. Code that fills these
        /// columns must set each Tomador part separately. Only the Tomador group has an e-mail
        /// column.
        /// </summary>
        private readonly TableAdapterField m_CpfCnpjTomador = new TableAdapterField(FieldsName.CpfCnpjTomador, FieldsDescription.CpfCnpjTomador, 14);
        private readonly TableAdapterField m_InscricaoMunicipalTomador = new TableAdapterField(FieldsName.InscricaoMunicipalTomador, FieldsDescription.InscricaoMunicipalTomador, 20);
        private readonly TableAdapterField m_RazaoSocialTomador = new TableAdapterField(FieldsName.RazaoSocialTomador, FieldsDescription.RazaoSocialTomador, 200);
        private readonly TableAdapterField m_LogradouroTomador = new TableAdapterField(FieldsName.LogradouroTomador, FieldsDescription.LogradouroTomador, 60);
        private readonly TableAdapterField m_NumeroEnderecoTomador = new TableAdapterField(FieldsName.NumeroEnderecoTomador, FieldsDescription.NumeroEnderecoTomador, 10);
        private readonly TableAdapterField m_BairroTomador = new TableAdapterField(FieldsName.BairroTomador, FieldsDescription.BairroTomador, 60);
        private readonly TableAdapterField m_CidadeTomador = new TableAdapterField(FieldsName.CidadeTomador, FieldsDescription.CidadeTomador, 60);
        private readonly TableAdapterField m_UfTomador = new TableAdapterField(FieldsName.UfTomador, FieldsDescription.UfTomador, 2);
        private readonly TableAdapterField m_IbgeTomador = new TableAdapterField(FieldsName.IbgeTomador, FieldsDescription.IbgeTomador, DbType.Int32);
        private readonly TableAdapterField m_CepTomador = new TableAdapterField(FieldsName.CepTomador, FieldsDescription.CepTomador, 10);
        private readonly TableAdapterField m_TelefoneTomador = new TableAdapterField(FieldsName.TelefoneTomador, FieldsDescription.TelefoneTomador, 20);
        private readonly TableAdapterField m_EmailTomador = new TableAdapterField(FieldsName.EmailTomador, FieldsDescription.EmailTomador, 100);
        private readonly TableAdapterField m_ItemListaServico = new TableAdapterField(FieldsName.ItemListaServico, FieldsDescription.ItemListaServico, 20);
        /// <summary>
        /// Discriminacao passes 2000, the largest number given to any text column in this class.
        /// </summary>
        private readonly TableAdapterField m_Discriminacao = new TableAdapterField(FieldsName.Discriminacao, FieldsDescription.Discriminacao, 2000);
        /// <summary>
        /// All amounts from ValorPis to ValorIss are Decimal columns exposed as decimal. Nothing in
        /// this class derives one from another: ValorLiquido, ValorIss and the rest are stored
        /// exactly as assigned, so any totals must be computed before they are set.
        /// </summary>
        private readonly TableAdapterField m_ValorPis = new TableAdapterField(FieldsName.ValorPis, FieldsDescription.ValorPis, DbType.Decimal);
        private readonly TableAdapterField m_ValorCofins = new TableAdapterField(FieldsName.ValorCofins, FieldsDescription.ValorCofins, DbType.Decimal);
        private readonly TableAdapterField m_ValorIr = new TableAdapterField(FieldsName.ValorIr, FieldsDescription.ValorIr, DbType.Decimal);
        private readonly TableAdapterField m_ValorInss = new TableAdapterField(FieldsName.ValorInss, FieldsDescription.ValorInss, DbType.Decimal);
        private readonly TableAdapterField m_ValorCsll = new TableAdapterField(FieldsName.ValorCsll, FieldsDescription.ValorCsll, DbType.Decimal);
        private readonly TableAdapterField m_ValorDeducoes = new TableAdapterField(FieldsName.ValorDeducoes, FieldsDescription.ValorDeducoes, DbType.Decimal);
        private readonly TableAdapterField m_ValorDescontoIncondicionado = new TableAdapterField(FieldsName.ValorDescontoIncondicionado, FieldsDescription.ValorDescontoIncondicionado, DbType.Decimal);
        private readonly TableAdapterField m_ValorDescontoCondicionado = new TableAdapterField(FieldsName.ValorDescontoCondicionado, FieldsDescription.ValorDescontoCondicionado, DbType.Decimal);
        private readonly TableAdapterField m_ValorOutrasRetencoes = new TableAdapterField(FieldsName.ValorOutrasRetencoes, FieldsDescription.ValorOutrasRetencoes, DbType.Decimal);
        private readonly TableAdapterField m_ValorServico = new TableAdapterField(FieldsName.ValorServico, FieldsDescription.ValorServico, DbType.Decimal);
        private readonly TableAdapterField m_ValorLiquido = new TableAdapterField(FieldsName.ValorLiquido, FieldsDescription.ValorLiquido, DbType.Decimal);
        private readonly TableAdapterField m_ValorAliquotaIss = new TableAdapterField(FieldsName.ValorAliquotaIss, FieldsDescription.ValorAliquotaIss, DbType.Decimal);
        private readonly TableAdapterField m_ValorIss = new TableAdapterField(FieldsName.ValorIss, FieldsDescription.ValorIss, DbType.Decimal);
        /// <summary>
        /// ISS withholding is kept as a Boolean flag, separate from the ValorIss amount.
        /// QtdServicos is a Decimal rather than an integer column, so fractional quantities are
        /// stored unchanged.
        /// </summary>
        private readonly TableAdapterField m_IssRetido = new TableAdapterField(FieldsName.IssRetido, FieldsDescription.IssRetido, DbType.Boolean);
        private readonly TableAdapterField m_QtdServicos = new TableAdapterField(FieldsName.QtdServicos, FieldsDescription.QtdServicos, DbType.Decimal);

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// The base constructor runs first and receives Definition.TableName, "Doc". DBName is then
        /// set from GetDbName. When ConnectionParameter.IsHostedEnvironment is true, that is the
        /// CompanyDb of the current connection; otherwise it is a fixed database name. Because
        /// Connection.Instance and its ConnectionParameter are read here, they must be configured
        /// before any instance is created, including a throwaway instance made only to call
        /// GetDocument. The choice is made once, so a later change to the connection parameters
        /// does not affect an instance that already exists unless DBName is set again.
        /// </summary>
        public TaxOneDocument() : base(Definition.TableName) { DBName = GetDbName(); }

        #endregion

        #region METHODS

        /// <summary>
        /// Overrides the base Create with an empty body, so calling Create on this adapter performs
        /// no action of its own.
        /// </summary>
        public override void Create() { }

        /// <summary>
        /// Método responsável por buscar o nome do banco
        /// </summary> 
        private string GetDbName() => Connection.Instance.ConnectionParameter.IsHostedEnvironment? Connection.Instance.ConnectionParameter.CompanyDb : "SBO_TaxOne";

        /// <summary>
        /// Método responsável por buscar o batchId referente o documento
        /// </summary>
        private long GetBatchId() => $"{EntityId}{DocType}{DocEntry}".To<long>();

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Every persisted property below follows one pattern. The getter converts the stored value
        /// with its field's typed accessor, and the setter assigns Value as given. The value read
        /// back therefore depends on that accessor's conversion, not on the type of what was set.
        /// </summary>
        public long BatchIdUpdated { get => m_BatchIdUpdated.GetInt64(); set => m_BatchIdUpdated.Value = value; }
        public long BatchId { get => m_BatchId.GetInt64(); set => m_BatchId.Value = value; }
        /// <summary>
        /// EntityId, DocType and DocEntry are also the inputs of GetBatchId. It concatenates their
        /// decimal text in that order and converts the result with To&lt;long&gt;. For example,
        /// EntityId 3, DocType 13 and DocEntry 250 give "313250", which becomes 313250.
        /// </summary>
        public int EntityId { get => m_EntityId.GetInt32(); set => m_EntityId.Value = value; }
        public int DocType { get => m_DocType.GetInt32(); set => m_DocType.Value = value; }
        /// <summary>
        /// A C# cast does not validate enum values, so a stored DocType with no matching
        /// eDocumentObjectType member still comes back as that numeric value. The setter stores the
        /// enum through To&lt;int&gt;.
        /// </summary>
        public eDocumentObjectType DocTypeEnum { get => (eDocumentObjectType)DocType; set => DocType = value.To<int>(); }
        public int DocEntry { get => m_DocEntry.GetInt32(); set => m_DocEntry.Value = value; }
        public DateTime CreateDate { get => m_CreateDate.GetDateTime(); set => m_CreateDate.Value = value; }
        public string KeyNfe { get => m_KeyNfe.GetString(); set => m_KeyNfe.Value = value; }
        public int StatusId { get => m_StatusId.GetInt32(); set => m_StatusId.Value = value; }
        /// <summary>
        /// StatusIdEnum uses the same unchecked cast over StatusId. IsAutorized and IsCanceled both
        /// compare against it.
        /// </summary>
        public TaxOneDocumentStatusEnum StatusIdEnum { get => (TaxOneDocumentStatusEnum)StatusId; set => StatusId = value.To<int>(); }
        public bool IsManual { get => m_IsManual.GetBoolean(); set => m_IsManual.Value = value; }
        /// <summary>
        /// IsCancel is a stored flag that is independent of StatusId. IsCanceledProcess and
        /// IsSendProcess read it, while IsCanceled reads the status.
        /// </summary>
        public bool IsCancel { get => m_IsCancel.GetBoolean(); set => m_IsCancel.Value = value; }
        public string SerialNfse { get => m_SerialNfse.GetString();set => m_SerialNfse.Value = value; }
        public int CancelId { get => m_CancelId.GetInt32(); set => m_CancelId.Value = value; }
        public bool IsText { get => m_IsText.GetBoolean(); set => m_IsText.Value = value; }
        public int TypeOperation { get => m_TypeOperation.GetInt32(); set => m_TypeOperation.Value = value; }
        public int IbgeCodeOperation { get => m_IbgeCodeOperation.GetInt32(); set => m_IbgeCodeOperation.Value = value; }
        public long NumRPS { get => m_NumRPS.GetInt64(); set => m_NumRPS.Value = value; }
        public long NumTransmiting { get => m_NumTransmiting.GetInt32(); set => m_NumTransmiting.Value = value; }
        public long BatchGroupedId { get => m_BatchGroupedId.GetInt64(); set => m_BatchGroupedId.Value = value; }
        public long BatchIdSub { get => m_BatchIdSub.GetInt64(); set => m_BatchIdSub.Value = value; }
        public bool IsSubstituicao { get => m_IsSubstituicao.GetBoolean(); set => m_IsSubstituicao.Value = value; }
        /// <summary>
        /// Returns true only when the status is Authorized. Every other value, including Canceled
        /// and any number without a named member, gives false.
        /// </summary>
        public bool IsAutorized() => StatusIdEnum == TaxOneDocumentStatusEnum.Authorized;
        /// <summary>
        /// IsCanceledProcess and IsSendProcess depend only on the IsCancel flag, and one is the
        /// negation of the other. Exactly one of them is true for any instance. IsCanceled checks
        /// the status column instead. A row with IsCancel set and status Authorized therefore
        /// reports IsCanceledProcess true, IsSendProcess false, IsCanceled false and IsAutorized
        /// true.
        /// </summary>
        public bool IsCanceledProcess() => IsCancel;
        public bool IsSendProcess() => !IsCanceledProcess();
        public bool IsCanceled() => StatusIdEnum == TaxOneDocumentStatusEnum.Canceled;
        /// <summary>
        /// IsTextProcess mirrors the IsText flag and does not depend on IsCancel, so a document can
        /// be both a text process and a cancel process.
        /// </summary>
        public bool IsTextProcess() => IsText;
        public string DeliveryAddress { get => m_DeliveryAddress.GetString(); set => m_DeliveryAddress.Value = value; }
        /// <summary>
        /// Unlike the properties around it, DocInBatches has no TableAdapterField behind it. It
        /// starts as null and holds whatever list a caller assigns.
        /// </summary>
        public List<TaxOneDocument> DocInBatches { get; set; }

        /// <summary>
        /// DataDeEmissao and CreateDate are two separate DateTime columns. Nothing in this class
        /// sets one from the other, so each must be assigned on its own.
        /// </summary>
        public DateTime DataDeEmissao { get => m_DataDeEmissao.GetDateTime(); set => m_DataDeEmissao.Value = value; }
        public string CnpjPrestador { get => m_CnpjPrestador.GetString(); set => m_CnpjPrestador.Value = value; }
        public string InscricaoMunicipalPrestador { get => m_InscricaoMunicipalPrestador.GetString(); set => m_InscricaoMunicipalPrestador.Value = value; }
        public string RazaoSocialPrestador { get => m_RazaoSocialPrestador.GetString(); set => m_RazaoSocialPrestador.Value = value; }
        public string EnderecoPrestador { get => m_EnderecoPrestador.GetString(); set => m_EnderecoPrestador.Value = value; }
        public string MunicipioPrestador { get => m_MunicipioPrestador.GetString(); set => m_MunicipioPrestador.Value = value; }
        public string UfPrestador { get => m_UfPrestador.GetString(); set => m_UfPrestador.Value = value; }
        /// <summary>
        /// The IBGE codes of the Prestador and Tomador are read as Int32, whereas the Cep and phone
        /// values next to them are kept as text.
        /// </summary>
        public int IbgePrestador { get => m_IbgePrestador.GetInt32(); set => m_IbgePrestador.Value = value; }
        public string CepPrestador { get => m_CepPrestador.GetString(); set => m_CepPrestador.Value = value; }
        public string TelefonePrestador { get => m_TelefonePrestador.GetString(); set => m_TelefonePrestador.Value = value; }
        public string CpfCnpjTomador { get => m_CpfCnpjTomador.GetString(); set => m_CpfCnpjTomador.Value = value; }
        public string InscricaoMunicipalTomador { get => m_InscricaoMunicipalTomador.GetString(); set => m_InscricaoMunicipalTomador.Value = value; }
        public string RazaoSocialTomador { get => m_RazaoSocialTomador.GetString(); set => m_RazaoSocialTomador.Value = value; }
        public string LogradouroTomador { get => m_LogradouroTomador.GetString(); set => m_LogradouroTomador.Value = value; }
        public string NumeroEnderecoTomador { get => m_NumeroEnderecoTomador.GetString(); set => m_NumeroEnderecoTomador.Value = value; }
        public string BairroTomador { get => m_BairroTomador.GetString(); set => m_BairroTomador.Value = value; }
        public string CidadeTomador { get => m_CidadeTomador.GetString(); set => m_CidadeTomador.Value = value; }
        public string UfTomador { get => m_UfTomador.GetString(); set => m_UfTomador.Value = value; }
        public int IbgeTomador { get => m_IbgeTomador.GetInt32(); set => m_IbgeTomador.Value = value; }
        public string TelefoneTomador { get => m_TelefoneTomador.GetString(); set => m_TelefoneTomador.Value = value; }
        public string EmailTomador { get => m_EmailTomador.GetString(); set => m_EmailTomador.Value = value; }
        public string ItemListaServico { get => m_ItemListaServico.GetString(); set => m_ItemListaServico.Value = value; }
        public string Discriminacao { get => m_Discriminacao.GetString(); set => m_Discriminacao.Value = value; }
        public decimal ValorPis { get => m_ValorPis.GetDecimal(); set => m_ValorPis.Value = value; }
        public decimal ValorCofins { get => m_ValorCofins.GetDecimal(); set => m_ValorCofins.Value = value; }
        public decimal ValorIr { get => m_ValorIr.GetDecimal(); set => m_ValorIr.Value = value; }
        public decimal ValorInss { get => m_ValorInss.GetDecimal(); set => m_ValorInss.Value = value; }
        public decimal ValorCsll { get => m_ValorCsll.GetDecimal(); set => m_ValorCsll.Value = value; }
        public decimal ValorDeducoes { get => m_ValorDeducoes.GetDecimal(); set => m_ValorDeducoes.Value = value; }
        public decimal ValorDescontoIncondicionado { get => m_ValorDescontoIncondicionado.GetDecimal(); set => m_ValorDescontoIncondicionado.Value = value; }
        public decimal ValorDescontoCondicionado { get => m_ValorDescontoCondicionado.GetDecimal(); set => m_ValorDescontoCondicionado.Value = value; }
        public decimal ValorOutrasRetencoes { get => m_ValorOutrasRetencoes.GetDecimal(); set => m_ValorOutrasRetencoes.Value = value; }
        public decimal ValorServico { get => m_ValorServico.GetDecimal(); set => m_ValorServico.Value = value; }
        public decimal ValorLiquido { get => m_ValorLiquido.GetDecimal(); set => m_ValorLiquido.Value = value; }
        public decimal ValorAliquotaIss { get => m_ValorAliquotaIss.GetDecimal(); set => m_ValorAliquotaIss.Value = value; }
        public decimal ValorIss { get => m_ValorIss.GetDecimal(); set => m_ValorIss.Value = value; }
        public bool IssRetido { get => m_IssRetido.GetBool(); set => m_IssRetido.Value = value; }
        public decimal QtdServicos { get => m_QtdServicos.GetDecimal(); set => m_QtdServicos.Value = value; }
        public string CepTomador { get => m_CepTomador.GetString(); set => m_CepTomador.Value = value; }

        #endregion

        #region CONSULTS

        /// <summary>
        /// Returns the first row with the given DocEntry and DocType whose EntityId belongs to an
        /// entity of companyDb, or null if there is none. For example, if the entities of companyDb
        /// have Ids 1 and 4, and the table holds rows for DocEntry 250 and DocType 13 with EntityId
        /// 2 and 4, the row with EntityId 4 is returned. The instance it is called on supplies only
        /// the table and database; none of its column values are read.
        /// </summary>
        public TaxOneDocument GetDocument(int docEntry, int docType, string companyDb)
        {
            var entidade = new TaxOneEntidade();
            // Loads every entity registered for companyDb, which means an extra lookup on each
            // call to GetDocument.
            var entidades = entidade.GetAll(companyDb);

            // Only the Ids are kept for the filter below. Duplicate Ids are harmless, because
            // Contains only tests presence. If companyDb has no entities, the list stays empty, no
            // row passes, and the method returns null.
            var entidadeIds = new List<int>();
            entidades.ForEach(e => entidadeIds.Add(e.Id));

            // The query is built over this adapter, so its rows come from the adapter's own table.
            // companyDb only decides which entities are allowed.
            var query = new TableQuery(this);
            // EntityId is not part of the query. Rows for this DocEntry and DocType pair are
            // fetched for every entity and narrowed afterwards in memory.
            query.Where.Add(new QueryParam(m_DocEntry, docEntry));
            query.Where.Add(new QueryParam(m_DocType, docType));

            // All matching rows are materialized before the entity filter is applied. When several
            // rows pass, the one returned is simply the first in the order FillCollection yields
            // them, because the query sets no ordering.
            return FillCollection<TaxOneDocument>(query).ToList().Where(d => entidadeIds.Contains(d.EntityId)).FirstOrDefault();
        }

        #endregion

        #region STRUCTS

        // Nomeando os campos da UDT
        public struct FieldsName
        {
            /// <summary>
            /// Most column names come from nameof, so each one equals the name of its member.
            /// Renaming a member here therefore renames the column it maps to.
            /// </summary>
            public static readonly string BatchId = nameof(BatchId);
            public static readonly string BatchIdUpdated = nameof(BatchIdUpdated);
            public static readonly string EntityId = nameof(EntityId);
            public static readonly string DocType = nameof(DocType);
            public static readonly string DocEntry = nameof(DocEntry);
            public static readonly string CreateDate = nameof(CreateDate);
            public static readonly string KeyNfe = nameof(KeyNfe);
            public static readonly string StatusId = nameof(StatusId);
            public static readonly string IsManual = nameof(IsManual);
            public static readonly string SerialNfSe = nameof(SerialNfSe);
            public static readonly string IsCancel = nameof(IsCancel);
            public static readonly string CancelId = nameof(CancelId);
            public static readonly string IsText = nameof(IsText);
            public static readonly string TypeOperation = nameof(TypeOperation);
            public static readonly string IbgeCodeOperation = nameof(IbgeCodeOperation);
            /// <summary>
            /// This is the only name written as a literal. Its casing differs from that of the
            /// member NumRps.
            /// </summary>
            public static readonly string NumRps = "NumRPS";
            public static readonly string BatchGroupedId = nameof(BatchGroupedId);
            public static readonly string BatchIdSub = nameof(BatchIdSub);
            public static readonly string NumTransmiting = nameof(NumTransmiting);
            public static readonly string IsSubstituicao = nameof(IsSubstituicao);
            public static readonly string DeliveryAddress = nameof(DeliveryAddress);
            public static readonly string DataDeEmissao = nameof(DataDeEmissao);
            public static readonly string CnpjPrestador = nameof(CnpjPrestador);
            public static readonly string InscricaoMunicipalPrestador = nameof(InscricaoMunicipalPrestador);
            public static readonly string RazaoSocialPrestador = nameof(RazaoSocialPrestador);
            public static readonly string EnderecoPrestador = nameof(EnderecoPrestador);
            public static readonly string MunicipioPrestador = nameof(MunicipioPrestador);
            public static readonly string UfPrestador = nameof(UfPrestador);
            public static readonly string IbgePrestador = nameof(IbgePrestador);
            public static readonly string CepPrestador = nameof(CepPrestador);
            public static readonly string TelefonePrestador = nameof(TelefonePrestador);
            public static readonly string CpfCnpjTomador = nameof(CpfCnpjTomador);
            public static readonly string InscricaoMunicipalTomador = nameof(InscricaoMunicipalTomador);
            public static readonly string RazaoSocialTomador = nameof(RazaoSocialTomador);
            public static readonly string LogradouroTomador = nameof(LogradouroTomador);
            public static readonly string NumeroEnderecoTomador = nameof(NumeroEnderecoTomador);
            public static readonly string BairroTomador = nameof(BairroTomador);
            public static readonly string CidadeTomador = nameof(CidadeTomador);
            public static readonly string UfTomador = nameof(UfTomador);
            public static readonly string IbgeTomador = nameof(IbgeTomador);
            public static readonly string CepTomador = nameof(CepTomador);
            public static readonly string TelefoneTomador = nameof(TelefoneTomador);
            public static readonly string EmailTomador = nameof(EmailTomador);
            public static readonly string ItemListaServico = nameof(ItemListaServico);
            public static readonly string Discriminacao = nameof(Discriminacao);
            public static readonly string ValorPis = nameof(ValorPis);
            public static readonly string ValorCofins = nameof(ValorCofins);
            public static readonly string ValorIr = nameof(ValorIr);
            public static readonly string ValorInss = nameof(ValorInss);
            public static readonly string ValorCsll = nameof(ValorCsll);
            public static readonly string ValorDeducoes = nameof(ValorDeducoes);
            public static readonly string ValorDescontoIncondicionado = nameof(ValorDescontoIncondicionado);
            public static readonly string ValorDescontoCondicionado = nameof(ValorDescontoCondicionado);
            public static readonly string ValorOutrasRetencoes = nameof(ValorOutrasRetencoes);
            public static readonly string ValorServico = nameof(ValorServico);
            public static readonly string ValorLiquido = nameof(ValorLiquido);
            public static readonly string ValorAliquotaIss = nameof(ValorAliquotaIss);
            public static readonly string ValorIss = nameof(ValorIss);
            public static readonly string IssRetido = nameof(IssRetido);
            public static readonly string QtdServicos = nameof(QtdServicos);
        }

        // Struct que preenche a descrição dos campos da UDT
        public struct FieldsDescription
        {
            /// <summary>
            /// These labels are passed as the second argument of each TableAdapterField. No code in
            /// this class branches on them, so changing a label does not change which column a
            /// property maps to.
            /// </summary>
            public static readonly string BatchId = "N° do Lote";
            public static readonly string BatchIdUpdated = "N° do Lote Modificado";
            public static readonly string EntityId = "ID da Entidade";
            public static readonly string DocType = "Documento";
            public static readonly string DocEntry = "N° do Documento";
            public static readonly string CreateDate = "Data de Criação";
            public static readonly string KeyNfe = "Chave da NFe/NFSe";
            public static readonly string StatusId = "Status";
            public static readonly string IsManual = "Manual";
            public static readonly string SerialNfSe = "N° da NFSe";
            public static readonly string IsCancel = "Cancelamento";
            public static readonly string CancelId = "Código do Cancelamento";
            public static readonly string IsText = "Arquivo Texto";
            public static readonly string TypeOperation = "Natureza da Operação";
            public static readonly string IbgeCodeOperation = "Cód. Ibge do Serviço prestado";
            public static readonly string NumRps = "Número RPS";
            public static readonly string BatchGroupedId = "Lote de Envio";
            public static readonly string BatchIdSub = "N° Nfse a Ser Substituida";
            /// <summary>
            /// This entry's label repeats the column name instead of giving a Portuguese
            /// description like the other entries.
            /// </summary>
            public static readonly string NumTransmiting = "NumTransmiting";
            public static readonly string IsSubstituicao = "Substituição";
            public static readonly string DeliveryAddress = "Endereço de Prestação";
            public static readonly string DataDeEmissao = "Data de Emissão";
            public static readonly string CnpjPrestador = "CNPJ do Prestador";
            public static readonly string InscricaoMunicipalPrestador = "IM do Prestador";
            public static readonly string RazaoSocialPrestador = "Razão Social do Prestador";
            public static readonly string EnderecoPrestador = "Endereço do Prestador";
            public static readonly string MunicipioPrestador = "Município do Prestador";
            public static readonly string UfPrestador = "Uf do Prestador";
            public static readonly string IbgePrestador = "Código IBGE do Prestador";
            public static readonly string CepPrestador = "Cep do Prestador";
            public static readonly string TelefonePrestador = "Telefone do Prestador";
            public static readonly string CpfCnpjTomador = "Cep do Tomador";
            public static readonly string InscricaoMunicipalTomador = "IM do Tomador";
            public static readonly string RazaoSocialTomador = "Razão Social do Tomador";
            public static readonly string LogradouroTomador = "Logradouro do Tomador";
            public static readonly string NumeroEnderecoTomador = "Nº End. do Tomador";
            public static readonly string BairroTomador = "Bairro do Tomador";
            public static readonly string CidadeTomador = "Cidade do Tomador";
            public static readonly string UfTomador = "Uf do Tomador";
            public static readonly string IbgeTomador = "Código IBGE do Tomador";
            /// <summary>
            /// CepTomador appears here in its Tomador group, even though its property is declared
            /// last. Property order has no effect on the mapping, because each property names its
            /// own field.
            /// </summary>
            public static readonly string CepTomador = "Cep do Tomador";
            public static readonly string TelefoneTomador = "Telefone do Tomador";
            public static readonly string EmailTomador = "Email do Tomador";
            public static readonly string ItemListaServico = "Item Lista Servico";
            public static readonly string Discriminacao = "Discriminacao";
            public static readonly string ValorPis = "Valor Pis";
            public static readonly string ValorCofins = "Valor Cofins";
            public static readonly string ValorIr = "Valor Ir";
            public static readonly string ValorInss = "Valor Inss";
            public static readonly string ValorCsll = "Valor Csll";
            public static readonly string ValorDeducoes = "Valor das Deduções";
            public static readonly string ValorDescontoIncondicionado = "Valor do Desconto Incondicionado";
            public static readonly string ValorDescontoCondicionado = "Valor do Desconto Condicionado";
            public static readonly string ValorOutrasRetencoes = "Valor Outras Retencoes";
            public static readonly string ValorServico = "Valor dos Serviços";
            public static readonly string ValorLiquido = "Valor Líquido";
            public static readonly string ValorAliquotaIss = "Valor Alíquota Iss";
            public static readonly string ValorIss = "Valor Iss";
            public static readonly string IssRetido = "Iss Retido";
            /// <summary>
            /// The label for QtdServicos closes the list. A column added to the class needs an
            /// entry in both FieldsName and FieldsDescription, plus a field and a property that use
            /// them.
            /// </summary>
            public static readonly string QtdServicos = "Qtd. Serviços";
        }

        // Tabela
        public struct Definition { public static readonly string TableName = "Doc"; }

        #endregion
    }
}
