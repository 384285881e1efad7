/*
 * Maps three tables through LinqToDB attributes: the main bill-of-exchange row in
 * BoletoDeCobranca, its history rows in BoletoDeCobrancaHistorico, and its installment rows in
 * BoletoDeCobrancaParcela. Members marked NotColumn are never read from or written to the
 * database. They either compute a value from the mapped columns or hold data that calling code
 * fills in. Most coded values are stored as int columns, and each has an enum property that casts
 * in both directions, so the two always stay in step. DocumentoSituacao and DocumentoOuParcela
 * carry no mapping attributes and only move data between callers.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    /// <summary>
    /// One row of IV_IB_BillOfExchange. The Parcelas and Historicos lists are not mapped, so
    /// loading or saving child rows is the caller's job. The constructor creates DocumentoSap and
    /// both lists, so they start non-null and empty.
    /// </summary>
    [Table("IV_IB_BillOfExchange")]
    public class BoletoDeCobranca
    {
        [NotColumn]
        public bool Selecionado { get; set; }
        /// <summary>
        /// Identity key that the database assigns on insert. Until then it is 0. NumeroDeControle
        /// falls back to this value when no control key has been set.
        /// </summary>
        [Column("ID", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column("OurNumber")]
        public string NossoNumero { get; set; }
        [Column(Name = "Status")]
        public int Status { get; set; }
        /// <summary>
        /// Casts the raw Status column without a range check. A stored number with no matching
        /// member gives an enum value outside the declared set, and DiasDeAtraso and StatusNome
        /// both read that value.
        /// </summary>
        [NotColumn]
        public StatusDeBoletoEnum StatusEnum { get => (StatusDeBoletoEnum)Status; set => Status = (int)value; }
        [Column(Name = "Situation")]
        public int Situacao { get; set; }
        [Column(Name = "DocType")]
        public int TipoDeDocumento { get; set; }

        [NotColumn]
        public TipoDeDocumentoDeBoletoEnum TipoDeDocumentoEnum
        {
            get => (TipoDeDocumentoDeBoletoEnum)TipoDeDocumento;
            set => TipoDeDocumento = (int)value;
        }
        [Column(Name = "DocEntry")]
        public int DocumentoId { get; set; }
        [Column(Name = "InstallmentID")]
        public int ParcelaId { get; set; }
        [Column(Name = "CardCode")]
        public string ParceiroCodigo { get; set; }
        [Column(Name = "CardName")]
        public string ParceiroNome { get; set; }
        [Column(Name = "ContractBank")]
        public int ContratoId { get; set; }
        [Column(Name = "CompanyID")]
        public int EmpresaId { get; set; }
        [Column(Name = "PayMethodCode")]
        public string MeioDePagamento { get; set; }
        [Column(Name = "DocDate")]
        public DateTime DataLancamento { get; set; }
        /// <summary>
        /// Built from DataDocumento, not DataLancamento. For a document dated in March this gives
        /// "03/" followed by the four-digit year. In a custom .NET format string "/" is the current
        /// culture's date separator, so under a culture that uses another separator the output
        /// changes.
        /// </summary>
        [NotColumn]
        public string MesAnoReferencia => DataDocumento.ToString("MM/yyyy");
        [Column(Name = "DueDate")]
        public DateTime DataVencimento { get; set; }
        [Column(Name = "InstallmentValue")]
        public decimal ValorDaParcela { get; set; }
        [Column(Name = "Correction")]
        public decimal ValorDeCorrecao { get; set; }
        [Column(Name = "InterestContractual")]
        public decimal JurosContratual { get; set; }
        [Column(Name = "InterestDayOfContract")]
        public decimal JurosDeMoraDoContrato { get; set; }
        [Column(Name = "FineContract")]
        public decimal MultaContratual { get; set; }
        [Column(Name = "ValueAbatment")]
        public decimal ValorDeAbatimento { get; set; }
        [Column(Name = "ValueDiscount")]
        public decimal Desconto { get; set; }
        [Column(Name = "ValueFineLate")]
        public decimal MultaPorAtraso { get; set; }
        [Column(Name = "ValueInterestDaysOfLate")]
        public decimal JurosPorAtraso { get; set; }
        [Column(Name = "OtherIncreases")]
        public decimal OutrasTaxas { get; set; }
        [Column(Name = "ValueDocument")]
        public decimal ValorDocumento { get; set; }
        [Column(Name = "DigitalLine")]
        public string LinhaDigitavel { get; set; }
        [Column(Name = "Document")]
        public string SerialDaNf { get; set; }
        /// <summary>
        /// The column mapping sits on NumeroDeControle, not on this backing field. The field stays
        /// null until a value is assigned.
        /// </summary>
        [NotColumn]
        string _numeroDeControle;
        [Column(Name = "ControlKey")]
        public string NumeroDeControle
        {
            // A null field falls back to the identity. For example, Codigo 57 with nothing
            // assigned reads as "57", and a row not yet inserted reads as "0". An empty string is
            // not null, so it is returned as it is.
            get => _numeroDeControle ?? Codigo.ToString();
            set => _numeroDeControle = value;
        }
        [Column(Name = "ModeId")]
        public int ModalidadeId { get; set; }
        [NotColumn]
        public ModalidadeDeBoletoEnum ModalidadeEnum { get => (ModalidadeDeBoletoEnum)ModalidadeId; set => ModalidadeId = (int)value; }
        [Column(Name = "Comments")]
        public string Observacoes { get; set; }
        [Column(Name = "PayDocEntry")]
        public int CodigoDoContasReceber { get; set; }
        [Column(Name = "SituationByHand")]
        public bool SituacaoManual { get; set; }
        [Column(Name = "IsInstGrouped")]
        public bool ParcelasAgrupadas { get; set; }
        [Column(Name = "NumberOfPrints")]
        public int NrImpressao { get; set; }
        [Column(Name = "NumberOfEmailSent")]
        public int NrEmailEnviado { get; set; }
        [Column(Name = "NumberOfBoeSent")]
        public int NrBoletoEnviado { get; set; }
        [Column(Name = "NumberOfDanfeSent")]
        public int NrDanfeEnviado { get; set; }
        [Column(Name = "NumberOfXmlSent")]
        public int NrXmlEnviado { get; set; }
        [Column(Name = "BoeCurrency")]
        public string MoedaDoBoleto { get; set; }
        [Column(Name = "IsForeignCurrency")]
        public bool MoedaEstrangeira { get; set; }
        [Column(Name = "BoeGeneretedBy")]
        public int BoletoGeradoPor { get; set; }
        [NotColumn]
        public BoletoGeradoPorEnum GeradoPorEnum { get => (BoletoGeradoPorEnum)BoletoGeradoPor; set => BoletoGeradoPor = (int)value; }
        [Column(Name = "BoeSavedByService")]
        public bool BoletoSalvoPeloServico { get; set; }
        [Column(Name = "WithholdingTaxLine")]
        public decimal ImpostoRetinoNoPagamento { get; set; }
        [Column(Name = "DateCreate")]
        public DateTime DataGeracaoBoleto { get; set; }
        [Column(Name = "Project")]
        public string Projeto { get; set; }
        [Column(Name = "Uf")]
        public string Uf { get; set; }
        [NotColumn]
        public DocumentoDoSap DocumentoSap { get; set; }
        [NotColumn]
        public List<BoletoDeCobrancaParcela> Parcelas { get; set; }
        [Column(Name = "CardFName")]
        public string ParceiroNomeFantasia { get; set; }
        [Column]
        public bool LinhaDigitavelRecalculada { get; set; }
        [NotColumn]
        public List<BoletoDeCobrancaHistorico> Historicos { get; set; }
        [Column]
        public DateTime? DataDeEnvio { get; set; }
        [Column(Name = "AdvanceDocEntry")]
        public int CodigoDoAdiantamento { get; set; }
        [Column]
        public bool ErroAoEnviarEmail { get; set; }
        [Column]
        public string NumeroNfse { get; set; }
        [NotColumn]
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        [Column]
        public decimal Desconto2 { get; set; }
        [Column]
        public decimal Desconto3 { get; set; }
        [NotColumn]
        public bool ErroAoEnviarRemessa { get; set; }
        [NotColumn]
        public string MensagemErroRemessa { get; set; }
        [Column]
        public DateTime? DataDoPagamento { get; set; }
        [Column]
        public string QueryNfse { get; set; }
        [Column]
        public decimal DescontoFinanceiro { get; set; }
        [Column]
        public string QrCodePix { get; set; }
        [Column]
        public string LinkUrlPix { get; set; }
        [Column]
        public string TxIdPix { get; set; }
        /// <summary>
        /// Whole days the row is overdue, recalculated on every read against the local
        /// DateTime.Today. It is 0 when the due date is today or later, or when the status is one
        /// of the eight statuses listed below.
        /// </summary>
        [NotColumn]
        public int DiasDeAtraso
        {
            get
            {
                // These eight statuses stop the count. If StatusEnum holds any of them the result
                // is 0, however far in the past DataVencimento is.
                var statusDesconsiderar = new List<StatusDeBoletoEnum>
                {
                    StatusDeBoletoEnum.Baixado,
                    StatusDeBoletoEnum.BaixadoPeloCliente,
                    StatusDeBoletoEnum.Liquidado,
                    StatusDeBoletoEnum.Cancelado,
                    StatusDeBoletoEnum.ProtestadoCartorio,
                    StatusDeBoletoEnum.ProtestadoCartorioEletronico,
                    StatusDeBoletoEnum.TransferidoParaBancoCorrespondente,
                    StatusDeBoletoEnum.CanceladoPorErroDoBanco
                };

                // The test is strict, so a due date of today gives 0. TimeSpan.Days keeps only
                // whole days, so a due date that carries a time of day loses the partial day. For
                // example, due yesterday at 18:00 with today at 00:00 gives a 6-hour span, so 0.
                // Due ten days ago at midnight gives 10.
                if (DataVencimento < DateTime.Today && !statusDesconsiderar.Contains(StatusEnum))
                    return (DateTime.Today - DataVencimento).Days;
                else
                    return 0;
            }
        }
        [NotColumn]
        public int EmpresaIdDocumento { get; set; }
        [NotColumn]
        public string MotivoAlteracao { get; set; }
        [Column]
        public bool EhNotaFiscalTipoServico { get; set; }
        [Column]
        public int TipoCobranca { get; set; }
        [NotColumn]
        public TipoCobrancaEnum TipoCobrancaEnum { get => (TipoCobrancaEnum)TipoCobranca; set => TipoCobranca = (int)value; }
        [Column]
        public string ErroProcessamentoOnLine { get; set; }
        [Column]
        public int CondicaoDePagamentoCodigo { get; set; }
        [Column]
        public string UfCobranca { get; set; }
        [Column]
        public string CodigoMunicipioCobranca { get; set; }
        [NotColumn]
        public string InformacoesParcelas { get; set; }
        /// <summary>
        /// Not persisted, and starts at 0 until a caller fills it.
        /// </summary>
        [NotColumn]
        public decimal ValorBrutoParcelas { get; set; } = 0;
        [Column]
        public string BeneficiarioFinalCodigo { get; set; }
        [Column]
        public string BeneficiarioFinalNome { get; set; }
        /// <summary>
        /// Not persisted. When never assigned it holds DateTime.MinValue, not null.
        /// </summary>
        [NotColumn]
        public DateTime DataProtesto { get; set; }
        [Column]
        public int ParcelamentoCartao { get; set; }
        [Column]
        public DateTime? DataEnvioRecorrente { get; set; }
        [Column]
        public string InscricaoParceiro { get; set; }

        [NotColumn]
        public string Contrato { get; set; }

        [NotColumn]
        public string Empresa { get; set; }

        /// <summary>
        /// StatusNome, TipoCobrancaNome, TipoDocumentoNome, ModalidadeNome and BoletoGeradoPorNome
        /// are computed from their enums on every read. SituacaoNome, ProjetoNome, UfCobrancaNome
        /// and the other plain NotColumn names stay null until a caller sets them.
        /// </summary>
        [NotColumn]
        public string StatusNome => StatusEnum.GetDescription();

        [NotColumn]
        public string SituacaoNome { get; set; }

        [NotColumn]
        public string TipoCobrancaNome => TipoCobrancaEnum.GetDescription();

        [NotColumn]
        public string ProjetoNome { get; set; }

        [NotColumn]
        public string TipoDocumentoNome => TipoDeDocumentoEnum.GetDescription();

        [NotColumn]
        public string ModalidadeNome => ModalidadeEnum.GetDescription();

        /// <summary>
        /// Casts BoletoGeradoPor directly, which gives the same value as GeradoPorEnum.
        /// </summary>
        [NotColumn]
        public string BoletoGeradoPorNome => ((BoletoGeradoPorEnum)BoletoGeradoPor).GetDescription();

        [NotColumn]
        public string UfCobrancaNome { get; set; }

        [NotColumn]
        public string MunicipioCobranca { get; set; }

        [Column]
        public string InformacaoCobranca { get; set; }

        [NotColumn]
        public string ObservacaoAbertura { get; set; }

        [NotColumn]
        public string ObservacaoEncerramento { get; set; }

        [NotColumn]
        public string JsonEnviadoNaApi { get; set; }

        [Column]
        public decimal TaxaMoeda { get; set; }

        [Column]
        public string NumeroDaFatura { get; set; }

        [NotColumn]
        public string JsonRetornoApi { get; set; }

        [Column]
        public DateTime DataDocumento { get; set; }

        [Column]
        public string NossoNumeroCorrespondente { get; set; }

        [Column]
        public decimal DespesaCartorio { get; set; }

        [Column]
        public int CodigoLcmDespesasCartorio { get; set; }

        [NotColumn]
        public string EmpresaDescricao { get; set; }

        [NotColumn]
        public bool BoletoRenegociacao { get; set; }

        [Column]
        public bool BoletoRenegociacaoAlternativa { get; set; }

        /// <summary>
        /// Creating these three members here lets callers add installments or history entries and
        /// read DocumentoSap without null checks, as long as nothing later assigns null to them.
        /// </summary>
        public BoletoDeCobranca()
        {
            DocumentoSap = new DocumentoDoSap();
            Parcelas = new List<BoletoDeCobrancaParcela>();
            Historicos = new List<BoletoDeCobrancaHistorico>();
        }
    }

    /// <summary>
    /// One row of IV_IB_BillOfExchangeHist, tied to a main row through BoletoId (column
    /// BillOfExchange). Unlike BoletoDeCobranca, where TipoDeAmbiente is an unmapped enum, here it
    /// is stored as an int column with an enum wrapper and a computed description.
    /// </summary>
    [Table("IV_IB_BillOfExchangeHist")]
    public class BoletoDeCobrancaHistorico
    {
        [Column("ID", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }
        [Column(Name = "BillOfExchange")]
        public int BoletoId { get; set; }
        [Column(Name = "Status")]
        public int Status { get; set; }

        [NotColumn]
        public StatusDeBoletoEnum StatusEnum { get => (StatusDeBoletoEnum)Status; set => Status = (int)value; }

        [NotColumn]
        public string StatusNome => StatusEnum.GetDescription();
        [Column(Name = "Situation")]
        public int Situacao { get; set; }

        /// <summary>
        /// Not persisted. A caller fills it, because only the Situacao number is stored.
        /// </summary>
        [NotColumn]
        public string SituacaoDescricao { get; set; }
        /// <summary>
        /// Mensagem is stored in AutoComments and Obervacao in Comments, so the two texts live in
        /// separate columns.
        /// </summary>
        [Column(Name = "AutoComments")]
        public string Mensagem { get; set; }
        [Column(Name = "Comments")]
        public string Obervacao { get; set; }
        [Column(Name = "UserName")]
        public string Usuario { get; set; }
        [Column(Name = "DateCreate")]
        public DateTime Data { get; set; }
        [Column(Name = "DocType")]
        public int TipoDocumento { get; set; }
        [Column(Name = "DocEntry")]
        public int DocContasReceber { get; set; }
        [Column(Name = "CompanyId")]
        public int EmpresaId { get; set; }

        [NotColumn]
        public string EmpresaDescricao { get; set; }
        [Column(Name = "DataDeEnvio")]
        public DateTime? DataDeEnvio { get; set; }

        [Column]
        public int TipoDeAmbiente { get; set; }

        [NotColumn]
        public EnumTipoAmbienteProcessoApi TipoDeAmbienteEnum { get => (EnumTipoAmbienteProcessoApi)TipoDeAmbiente; set => TipoDeAmbiente = (int)value; }

        [NotColumn]
        public string TipoDeAmbienteNome => TipoDeAmbienteEnum.GetDescription();

        [Column]
        public int TemplateId { get; set; }

        [Column]
        public bool ErroEnvioEmailTemplate { get; set; }

        [Column]
        public string OcorrenciaBanco { get; set; }

        [Column]
        public string JsonEnviadoNaApi { get; set; }

        [Column]
        public string JsonRetornoApi { get; set; }
    }

    /// <summary>
    /// One row of IV_IB_BillOfExchangeInstallment, tied to a main row through BoletoId (column
    /// BoeId). Status and FilialId are not mapped, so their values last only as long as this
    /// object.
    /// </summary>
    [Table("IV_IB_BillOfExchangeInstallment")]
    public class BoletoDeCobrancaParcela
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }
        [Column(Name = "BoeId")]
        public int BoletoId { get; set; }
        [Column(Name = "DocEntry")]
        public int DocumentoId { get; set; }
        [Column(Name = "DocType")]
        public int TipoDocumento { get; set; }

        [NotColumn]
        public string TipoDocumentoNome => TipoDeDocumentoEnum.GetDescription();

        [NotColumn]
        public TipoDeDocumentoDeBoletoEnum TipoDeDocumentoEnum { get => (TipoDeDocumentoDeBoletoEnum)TipoDocumento; set => TipoDocumento = (int)value; }
        [Column(Name = "Document")]
        public string SerialNota { get; set; }
        [Column(Name = "InstallmentId")]
        public int Parcela { get; set; }
        [Column(Name = "InstallmentValue")]
        public decimal ValorDaParcela { get; set; }
        [Column(Name = "DicountValue")]
        public decimal ValorDoDesconto { get; set; }
        [Column(Name = "DocumentValue")]
        public decimal ValorDoDocumento { get; set; }
        /// <summary>
        /// ValorDeJuros is stored in the column named FineValue. ValorDeMulta has its own column
        /// under its property name.
        /// </summary>
        [Column(Name = "FineValue")]
        public decimal ValorDeJuros { get; set; }
        /// <summary>
        /// Column name WithholdingTaxLine, the same name BoletoDeCobranca uses for
        /// ImpostoRetinoNoPagamento.
        /// </summary>
        [Column(Name = "WithholdingTaxLine")]
        public decimal ValorImpostoRetidoPagamento { get; set; }
        [Column(Name = "CompanyID")]
        public int EmpresaId { get; set; }
        [NotColumn]
        public int Status { get; set; }
        [NotColumn]
        public StatusDeBoletoEnum StatusEnum { get => (StatusDeBoletoEnum)Status; set => Status = (int)value; }
        [NotColumn]
        public int FilialId { get; set; }
        [Column(Name = "NumeroNfse")]
        public string NumeroNfse { get; set; }
        [Column]
        public decimal ValorDeMulta { get; set; }
    }

    /// <summary>
    /// A plain pair of a numeric id and its description, with no table mapping.
    /// </summary>
    public class BoletoDeCobrancaSituacao
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
    }

    /// <summary>
    /// Carries the document or installment details that callers gather before a row is built. It
    /// has no table mapping and never reads the database itself.
    /// </summary>
    public class DocumentoOuParcela
    {
        /// <summary>
        /// Sentinel value for ParcelaId meaning the whole document is targeted rather than one
        /// installment. ObterZeroSeNaoForBuscarPorParcela turns it into 0.
        /// </summary>
        public const int NaoBuscarPorParcela = -1;

        public TipoDeDocumentoDeBoletoEnum TipoDeDocumentoEnum { get; set; }

        /// <summary>The document type as the ERP object code that picks its table.</summary>
        public int TipoDoDocumento => (int)TipoDeDocumentoEnum;

        /// <summary>
        /// Builds a new IdDoDocumento on every read, copying DocumentoId and TipoDoDocumento as
        /// they are at that moment. Later changes to this object do not reach an instance already
        /// taken.
        /// </summary>
        public IdDoDocumento IdDoDocumento => new IdDoDocumento { DocumentoId = DocumentoId, TipoDoDocumento = TipoDoDocumento };

        public int DocumentoId { get; set; }

        public int ParcelaId { get; set; }

        public int SequenciaId { get; set; }

        public string BancoDeDados { get; set; }

        public int EmpresaId { get; set; }

        public int FilialId { get; set; }

        public string ModeloDaNota { get; set; }

        public int TentativaDeGeracaoDeBoleto { get; set; }

        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public string ParceiroFantasia { get; set; }
        public string SerieStr { get; set; }
        public string SerialDaNota { get; set; }

        public bool BoletoSalvoPeloServico { get; set; }
        public bool DanfeImpressoPeloServico { get; set; }

        public DateTime VencimentoDaParcela { get; set; }
        public ContratoBancario ContratoBancario { get; set; }

        public string FormaDePagamento { get; set; }

        public string Projeto { get; set; }

        /// <summary>
        /// The three status values below are non-nullable. Their nullable wrappers therefore never
        /// return null.
        /// </summary>
        public StatusDoServicoEnum StatusBoletoEnum { get; set; }

        public StatusDoServicoEnum StatusDanfeEnum { get; set; }

        public StatusDoServicoEnum StatusXmlEnum { get; set; }

        /// <summary>The three statuses as the document repositories write them.</summary>
        public StatusDoServicoEnum? StatusBoleto => StatusBoletoEnum;

        public StatusDoServicoEnum? StatusDanfe => StatusDanfeEnum;

        public StatusDoServicoEnum? StatusXml => StatusXmlEnum;

        public decimal ValorTotal { get; set; }

        public decimal ValorTotalFc { get; set; }

        public DateTime DataDocumento { get; set; }

        public DateTime DataLancamento { get; set; }

        /// <summary>
        /// Can only be assigned from code in the same assembly. Outside it, the property is
        /// read-only.
        /// </summary>
        public int CondicaoDePagamentoCodigo { get; internal set; }

        public string Observacao { get; set; }

        public string MoedaCodigo { get; set; }

        public string EstadoUf { get; set; }

        public string NumeroNfse { get; set; }

        public string TipoDeItemServicoId { get; set; }

        public string QueryNfse { get; set; }

        public string LogErros { get; set; }

        public string UfCobranca { get; set; }

        public string CodigoMunicipioCobranca { get; set; }

        /// <summary>
        /// Has no storage of its own. It converts to and from the TipoDeItemServicoId string
        /// through the two GetTipoDeItemServicoEnum overloads, so reading and writing either
        /// property shows through the other.
        /// </summary>
        public TipoDeItemServicoEnum TipoDeItemServicoEnum { get => TipoDeObjetosDoSapExtencao.GetTipoDeItemServicoEnum(TipoDeItemServicoId); set => TipoDeItemServicoId = TipoDeObjetosDoSapExtencao.GetTipoDeItemServicoEnum(value); }
        public string BeneficiarioFinalCodigo { get; set; }
        public string BeneficiarioFinalNome { get; set; }

        /// <summary>
        /// Maps the sentinel to 0 and passes other values through. For example, -1 gives 0, 3 gives
        /// 3 and 0 gives 0.
        /// </summary>
        public int ObterZeroSeNaoForBuscarPorParcela() => ParcelaId == NaoBuscarPorParcela ? 0 : ParcelaId;
        public string InscricaoParceiro { get; set; }
        public bool BloqueioDePagamento { get; set; }
        public string ObservacaoAbertura { get; set; }
        public string ObservacaoEncerramento { get; set; }
        public bool PdfModelo2122Gerado { get; set; }
        public decimal TotalImpostoRetidoNoPagamento { get; set; }
        public string InformacaoCobranca { get; set; }
        public decimal TaxaMoeda { get; set; }
        public string NumeroDaFatura { get; set; }
        public string ContaControle { get; set; }
        public string ContaControleNome { get; set; }
        public bool EhDocumentoRenegociacao { get; set; }
        public decimal ValoDesconto { get; set; }
    }
}
