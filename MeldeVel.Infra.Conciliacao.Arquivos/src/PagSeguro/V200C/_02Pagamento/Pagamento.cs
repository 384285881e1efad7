/*
 * Describes the PagSeguro V2.0C payment extract for card reconciliation, using three classes. A
 * layout class reports the extract's codes, its FTP transport and its lookup tables. Two
 * FileHelpers fixed-width record classes describe the header line and each detail line. The layout
 * class sends every lookup to one TabelasDaPagSeguroV200C instance built in its constructor, so it
 * holds no table data of its own. The record classes have no logic: FileHelpers maps each line to
 * their fields in declaration order, using the width, alignment and converter on each attribute.
 */
using System;
using System.Collections.Generic;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._02Pagamento
{
    /// <summary>
    /// Payment variant of the card reconciliation layout contract. Apart from its code, description
    /// and TipoDeConciliacao, it returns exactly what the anticipation layout returns, including no
    /// web-service or authentication settings.
    /// </summary>
    public class LayoutPagSeguroV200CPagamento : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance and never replaced; every Obter lookup method below
        /// reads from it.
        /// </summary>
        private readonly TabelasDaPagSeguroV200C _tabelasDaPago;

        /// <summary>
        /// Sets the reconciliation kind to Pagamento and the transport to FTP, then builds the
        /// tables object. TipoDeComunicacao has no setter, so this is the only place it is
        /// assigned.
        /// </summary>
        public LayoutPagSeguroV200CPagamento()
        {
            TipoDeConciliacao = TipoDeConciliacao.Pagamento;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.FTP;
            _tabelasDaPago = new TabelasDaPagSeguroV200C();
        }

        /// <summary>
        /// Layout code 02 together with operator code 010 identifies this payment extract; the
        /// anticipation layout shares operator 010 but uses 03.
        /// </summary>
        public string CodigoDoLayout { get => "02"; }
        public string DescricaoDoLayout { get => "PagSeguro V2.0C - Pagamento"; }
        public string OperadoraCodigo { get => "010"; }
        /// <summary>
        /// Unlike TipoDeComunicacao, this has a public setter, so a caller can overwrite the
        /// Pagamento value set in the constructor.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        /// <summary>
        /// Each lookup returns whatever the tables object returns, with no filtering or reshaping
        /// in this class.
        /// </summary>
        public List<BandeiraCartao> ObterBandeiras() { return _tabelasDaPago.ObterBandeiras(); }
        public List<ProdutoDoCartao> ObterProdutos() { return _tabelasDaPago.ObterProdutos(); }
        public List<StatusDoCreditoCartao> ObterStatusDeCredito() { return _tabelasDaPago.ObterStatusDoCredito(); }
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes() { return _tabelasDaPago.ObterMotivosDeAjuste(); }
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() { return _tabelasDaPago.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste(); }
        public List<TipoTransacaoCartao> ObterTipoDeTransacao() { return _tabelasDaPago.ObterTipoDeTransacao(); }
        public List<TipoAjusteCartao> ObterTipoDeAjuste() { return _tabelasDaPago.ObterTipoDeAjuste(); }
        public List<TipoCapturaCartao> ObterTipoDeCaptura() { return _tabelasDaPago.ObterTipoDeCaptura(); }
        public Dictionary<string, string> ObterOperadoras() { return _tabelasDaPago.ObterOperadoras(); }
        /// <summary>
        /// Empty, in line with the FTP transport and the false HabilitaWsBaseUrl flag below: no
        /// web-service address applies to this layout.
        /// </summary>
        public string ObterWsBaseUri() { return String.Empty; }
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All three authentication keys are disabled, not flagged as passwords and have empty
        /// labels, so this layout defines no authentication key at all.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get => false; }
        public bool ChaveAutenticacao1EhSenha { get => false; }
        public string LabelChaveAutenticacao1 { get => ""; }
        public bool HabilitaChaveAutenticacao2 { get => false; }
        public bool ChaveAutenticacao2EhSenha { get => false; }
        public string LabelChaveAutenticacao2 { get => ""; }
        public bool HabilitaChaveAutenticacao3 { get => false; }
        public bool ChaveAutenticacao3EhSenha { get => false; }
        public string LabelChaveAutenticacao3 { get => ""; }
        public bool HabilitaWsUsuario { get => false; }
        public bool HabilitaWsSenha { get => false; }
        public bool HabilitaSolicitarAutorizacao { get => false; }
        public bool HabilitaWsBaseUrl { get => false; }
        /// <summary>
        /// An empty template means this layout sets no file-name pattern.
        /// </summary>
        public string TemplateNomeArquivo { get => ""; }

    }


    /// <summary>
    /// Header line of the payment extract, with declared widths totalling 529 characters;
    /// AllowVariableLength lets FileHelpers accept lines that differ from that width. Fields are
    /// read in declaration order, so inserting, removing or resizing one shifts the columns of
    /// every field after it.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro0HeaderPagamentoV200C
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Ten characters. When FileHelpers writes the record, shorter values are left-padded with
        /// zeros, so 12345 becomes 0000012345.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        /// <summary>
        /// Parsed with the exact pattern yyyyMMdd, so each 8-character date must be year, month and
        /// day digits with no separators.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

        /// <summary>
        /// Kept as text so leading zeros survive; it is never converted to a number.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string Sequencia;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadora;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoExtrato;

        [FieldFixedLength(21), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayout;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string RealiseVersao;

        /// <summary>
        /// Reserved tail of 453 characters, covering columns 77 to 529; kept as a plain string and
        /// not interpreted.
        /// </summary>
        [FieldFixedLength(453), FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPagSeguro;

    }


    /// <summary>
    /// Detail line of the payment extract, with declared widths totalling 530 characters. It mixes
    /// codes kept as text, yyyyMMdd dates, and 13-character amounts converted to decimal through
    /// Convert2Decimal.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro1DetalhePagamentoV200C
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;

        /// <summary>
        /// Time of the sale or adjustment, kept as 6 characters of text. It is not merged into
        /// DataVendaAjuste, which holds only the parsed date.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraVendaAjuste;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoEvento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string SerieTerminal;

        /// <summary>
        /// 32-character identifier in columns 46 to 77, right after the 8-character SerieTerminal.
        /// </summary>
        [FieldFixedLength(32), FieldAlign(AlignMode.Left, ' ')]
        public string IdTransacao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NrPedido;

        /// <summary>
        /// First amount field, in columns 98 to 110. Its numeric value comes from Convert2Decimal,
        /// not from FileHelpers' default decimal parsing.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Pagamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Plano;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Parcelas;

        /// <summary>
        /// Payment date in columns 131 to 138. It is followed by eleven consecutive 13-character
        /// amounts spanning columns 139 to 281.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaParcelaConprador;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaBoletoComprador;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOrioginalTrasacao;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaParcelaVendedor;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaIntermediacao;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaIntermediacao;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaBoletoVendedor;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaRepasseAplicacao;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquisoTransacao;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquisoAntecipacao;

        /// <summary>
        /// This field and the codes that follow it up to MeioCaptura stay as raw text; nothing here
        /// resolves them against the lookup tables.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaRevenda;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string MeioDePagamento;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadoraBandeira;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CanalEntrada;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Leitor;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Banco;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
        public string ContaBancaria;

        [FieldFixedLength(32), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroLogico;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNsu;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// CartaoBin and CartaoHolder are 6 and 4 characters of text in columns 401 to 410, never
        /// combined or converted.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string CartaoBin;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CartaoHolder;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(32), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCvTransacao;

        /// <summary>
        /// Reserved tail of 82 characters ending at column 530; left unparsed.
        /// </summary>
        [FieldFixedLength(82), FieldAlign(AlignMode.Left, ' ')]
        public string UsoInternoPagSeguro;

    }
}
