/*
 * Maps one document header row onto a LinqToDB entity. Properties marked Column are read and
 * written under the named column. NotColumn properties are either wrappers computed from a stored
 * column or collections filled separately. Each typed wrapper converts on every get and set, so it
 * and its stored column can never hold different values. Installments and item lines hang off the
 * header as lists; the lines are attached by ServicoDocumentoSap when items are requested.
 * User-defined fields are kept in a dictionary through IComCampoDeUsuario.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class DocumentoDoSap : IComCampoDeUsuario
    {
        /// <summary>
        /// Starts with empty collections so callers can add to CamposDeUsuario, Parcelas and Linhas
        /// without null checks; a loader that assigns these properties replaces the lists.
        /// </summary>
        public DocumentoDoSap()
        {
            CamposDeUsuario = new Dictionary<string, object>();
            Parcelas = new List<ParcelaDoDocumentoDoSap>();
            Linhas = new List<LinhaDocumentoDoSap>();
        }

        /// <summary>
        /// DocEntry alone is the key here, while lines and installments also key on ObjType and
        /// their own line or installment number.
        /// </summary>
        [Column(Name = "DocEntry", IsPrimaryKey = true)]
        public int DocumentoId { get; set; }

        [Column(Name = "ObjType")]
        public int DocumentoTipo { get; set; }

        /// <summary>
        /// This is a plain cast with no range check. An ObjType value with no matching
        /// ObjetoDeDocumentoEnum member comes back as an unnamed enum value rather than failing.
        /// Setting the enum writes its number straight into DocumentoTipo.
        /// </summary>
        [NotColumn]
        public ObjetoDeDocumentoEnum DocumentoTipoEnum
        {
            get => (ObjetoDeDocumentoEnum) DocumentoTipo;
            set => DocumentoTipo = (int) value;
        }

        [Column("DocStatus")]
        public string Status { get; set; }

        /// <summary>
        /// Converts through TipoDeObjetosDoSapExtencao in both directions, so the DocStatus code
        /// string remains the only stored state behind this property.
        /// </summary>
        [NotColumn]
        public StatusDoDocumentoEnum DocStatusEnum
        {
            get => TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(this.Status);
            set => this.Status = TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(value);
        }

        /// <summary>
        /// Not loaded by the column mapping; it holds whatever list the caller assigns, or the
        /// empty list from the constructor.
        /// </summary>
        [NotColumn]
        public List<ParcelaDoDocumentoDoSap> Parcelas { get; set; }

        [Column("DocNum")]
        public int NumeroDocumento { get; set; }

        [Column("Serial")]
        public int NumeroSerial { get; set; }

        [Column("SeriesStr")]
        public string Serie { get; set; }

        [Column("Model")]
        public int ModeloId { get; set; }

        [Column("SeqCode")]
        public int SequenciaId { get; set; }

        [Column("Installmnt")]
        public int NrParcelas { get; set; }

        [Column("NumAtCard")]
        public string NumeroRefCliente { get; set; }

        [Column("TaxDate")]
        public DateTime DataDoDocumento { get; set; }

        [Column("DocDate")]
        public DateTime DataDoLancamento { get; set; }

        [Column("DocDueDate")]
        public DateTime DataDeVencimento { get; set; }

        [Column("CardCode")]
        public string ParceiroCodigo { get; set; }

        [Column("CardName")]
        public string ParceiroNome { get; set; }

        [Column("Comments")]
        public string Observacao { get; set; }

        [Column("PeyMethod")]
        public string FormaDePagamento { get; set; }

        [Column("DocTotal")]
        public decimal ValorTotal { get; set; }

        [Column("BPLId")]
        public int FilialId { get; set; }

        [Column("CANCELED")]
        public string Cancelado { get; set; }

        [Column("Address")]
        public string Endereco { get; set; }

        /// <summary>
        /// User field values keyed by name, kept outside the column mapping and exposed through
        /// IComCampoDeUsuario.
        /// </summary>
        [NotColumn]
        public Dictionary<string, object> CamposDeUsuario { get; set; }

        //Campos MeldeVel
        [Column("U_BoeServiceStatus")]
        public int StatusBoleto { get; set; }

        /// <summary>
        /// Uses the same unchecked cast as DocumentoTipoEnum on the U_BoeServiceStatus integer; the
        /// Danfe and Xml status pairs below work the same way.
        /// </summary>
        [NotColumn]
        public StatusDoServicoEnum StatusBoletoEnum
        {
            get => (StatusDoServicoEnum) StatusBoleto;
            set => StatusBoleto = (int) value;
        }

        [Column("U_DanfeServiceStatus")]
        public int StatusDanfe { get; set; }

        [NotColumn]
        public StatusDoServicoEnum StatusDanfeEnum
        {
            get => (StatusDoServicoEnum) StatusDanfe;
            set => StatusDanfe = (int) value;
        }

        [Column("U_XmlServiceStatus")]
        public int StatusXml { get; set; }

        [NotColumn]
        public StatusDoServicoEnum StatusXmlEnum
        {
            get => (StatusDoServicoEnum) StatusXml;
            set => StatusXml = (int) value;
        }

        [Column("U_BoeSavedByService")]
        public int BoletoSalvo { get; set; }

        [Column("U_NrTentaGerarBoleto")]
        public int NrTentativaGerarBoleto { get; set; }

        [Column("U_DanfePrintedByServ")]
        public int DanfeImpresso { get; set; }

        [Column("U_GenerateBoeByServ")]
        public int GeracaoAutomaticaBoleto { get; set; }

        [Column("U_NrImpressaoNfe")]
        public int NrImpressaoNfeNfse { get; set; }

        [Column("Project")]
        public string Projeto { get; set; }

        [Column("DocTotalFC")]
        public decimal ValorTotalFc { get; set; }

        [Column("DocCur")]
        public string MoedaCodigo { get; set; }

        [Column("GroupNum")]
        public int CondicaoDePagamentoCodigo { get; set; }

        [Column("DocRate")]
        public decimal TaxaMoeda { get; set; }

        [Column("U_BoletoGeradoServ")]
        public int BoletoGeradoPeloServico { get; set; }

        [Column("PaidToDate")]
        public decimal PagoAteData { get; set; }

        [Column("TransId")]
        public int TransacaoId { get; set; }

        [Column("DiscPrcnt")]
        public decimal DescontoPercentual { get; set; }

        [Column("TrnspCode")]
        public int TipoDeTransporte { get; set; }

        [Column("U_WB_RouteNumber")]
        public string NumeroDaRota { get; set; }

        [Column("DocType")]
        public string TipoDeItemServicoId { get; set; }

        /// <summary>
        /// The DocType code string goes through the same helper class as the status, so this enum
        /// and TipoDeItemServicoId always agree.
        /// </summary>
        [NotColumn]
        public TipoDeItemServicoEnum TipoDeItemServicoEnum
        {
            get => TipoDeObjetosDoSapExtencao.GetTipoDeItemServicoEnum(this.TipoDeItemServicoId);
            set => this.TipoDeItemServicoId = TipoDeObjetosDoSapExtencao.GetTipoDeItemServicoEnum(value);
        }

        [Column("SlpCode")]
        public int CodigoVendendor { get; set; }

        [Column("WTSum")]
        public decimal ImpostoRetido { get; set; }

        [Column("FatherCard")]
        public string ConsolidadorCodigo { get; set; }

        [Column("FatherType")]
        public string ConsolidadorTipo { get; set; }

        /// <summary>
        /// Not read from the table, so it stays null unless other code fills it, even when
        /// ConsolidadorCodigo is set.
        /// </summary>
        [NotColumn]
        public string ConsolidadorNome { get; set; }

        [Column("PayBlock")]
        public string BloqueioDePagamento { get; set; }

        /// <summary>
        /// The == comparison is ordinal and case-sensitive, so only the exact string returned for
        /// SimNaoEnum.Sim gives true; null, empty or any other value gives false.
        /// </summary>
        [NotColumn]
        //Campos de choice como Y/N nao sao mapeados para booleano.
        public bool EhBloqueioPagamento => BloqueioDePagamento == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim);

        [Column("Header")]
        public string ObservacaoAbertura { get; set; }

        [Column("Footer")]
        public string ObservacaoEncerramento { get; set; }

        /// <summary>
        /// The other service flags in this class are int columns; this one maps directly to bool.
        /// </summary>
        [Column("U_TX_PDV_NF_21_22_Gerado")]
        public bool PdfModelo2122Gerado { get; set; }

        [Column("U_IB_NumeroFaturaDDA")]
        public string NumeroDaFatura { get; set; }

        [Column("ShipToCode")]
        public string CodigoDoEnderecoDeEntrega { get; set; }

        /// <summary>
        /// ServicoDocumentoSap.ObterPor fills this only when the filter asks for items, using the
        /// lines whose DocumentoId and TipoDocumento both match this header.
        /// </summary>
        [NotColumn]
        public List<LinhaDocumentoDoSap> Linhas { get; set; }

        [Column("AtcEntry")]
        public int AnexoId { get; set; }

        [Column("CtlAccount")]
        public string ContaControle { get; set; }
    }
}
