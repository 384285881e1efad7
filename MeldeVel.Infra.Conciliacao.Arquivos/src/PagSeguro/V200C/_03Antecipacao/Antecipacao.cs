/*
 * Describes the PagSeguro V2.0C anticipation extract, using three classes. A layout class with
 * code 03 and operator 010 reports its FTP transport and forwards every lookup to a
 * TabelasDaPagSeguroV200C instance it creates. Two FileHelpers fixed-width record classes describe
 * the header and detail lines. The header has the same fields and widths as the payment header.
 * The detail has fewer columns and adds PrevisaoPagamento. Fields map to columns strictly in
 * declaration order, so the order of declarations defines the file format.
 */
using System;
using System.Collections.Generic;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._03Antecipacao
{
    /// <summary>
    /// Anticipation variant of the reconciliation layout contract. Apart from code 03, its
    /// description and TipoDeConciliacao, it returns the same values as the payment layout.
    /// </summary>
    public class LayoutPagSeguroV200CAntecipacao : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasDaPagSeguroV200C _tabelasDaPago;

        /// <summary>
        /// Sets the kind to Antecipacao and the transport to FTP. TipoDeComunicacao is get-only and
        /// cannot change after this, while TipoDeConciliacao keeps a public setter.
        /// </summary>
        public LayoutPagSeguroV200CAntecipacao()
        {
            TipoDeConciliacao = TipoDeConciliacao.Antecipacao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.FTP;
            _tabelasDaPago = new TabelasDaPagSeguroV200C();
        }

        public string CodigoDoLayout { get => "03"; }
        public string DescricaoDoLayout { get => "PagSeguro V2.0C - Antecipação"; }
        public string OperadoraCodigo { get => "010"; }
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        /// <summary>
        /// Every lookup delegates to the tables object built in the constructor; both V2.0C layouts
        /// build the same type of table set.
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
        /// No web-service endpoint, authentication key, user, password or file-name template
        /// applies here: every such flag below is false and every label is empty.
        /// </summary>
        public string ObterWsBaseUri() { return String.Empty; }
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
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
        public string TemplateNomeArquivo { get => ""; }

    }

    /// <summary>
    /// Header line of the anticipation extract: field for field the same as
    /// PagSeguro0HeaderPagamentoV200C, 529 declared characters, with AllowVariableLength accepting
    /// lines of other lengths.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro0HeaderAntecipacaoV200C
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        /// <summary>
        /// Three 8-character yyyyMMdd dates filling columns 12 to 35: processing date, then the
        /// start and end of the period.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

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

        [FieldFixedLength(453), FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPagSeguro;

    }

    /// <summary>
    /// Detail line of the anticipation extract, 530 declared characters. It has no SerieTerminal
    /// field, so IdTransacao starts at column 38 rather than 46 as in the payment detail.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro1DetalheAntecipacaoV200C
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraVendaAjuste;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoEvento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        [FieldFixedLength(32), FieldAlign(AlignMode.Left, ' ')]
        public string IdTransacao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NrPedido;

        /// <summary>
        /// 13-character amounts read through Convert2Decimal: VendaBruta in columns 90 to 102 and
        /// ValorDaParcela in columns 103 to 115.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Plano;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Parcelas;

        /// <summary>
        /// PrevisaoPagamento and DataPagamento are consecutive 8-character yyyyMMdd fields in
        /// columns 122 to 137.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PrevisaoPagamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        /// <summary>
        /// ValorLiquido, TaxaAntecipacao and ValorLiquidoAntecipacao follow one another in columns
        /// 138 to 176, each 13 characters wide.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento;

        /// <summary>
        /// From this field on, the card fields use the same widths as in the payment detail (32,
        /// 11, 3, 6, 4, 6 and 32), starting here at column 179.
        /// </summary>
        [FieldFixedLength(32), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroLogico;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNsu;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string CartaoBin;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CartaoHolder;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(32), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCvTransacao;

        /// <summary>
        /// Reserved tail of 258 characters, columns 273 to 530, left unparsed. It is longer than
        /// the payment detail's 82-character tail because this record declares fewer columns before
        /// it.
        /// </summary>
        [FieldFixedLength(258), FieldAlign(AlignMode.Left, ' ')]
        public string UsoInternoPagSeguro;

    }
}
