/*
 * Describes a card reconciliation layout for payments, plus fixed-width record classes that
 * FileHelpers uses to read its files. LayoutAccesstage003Pagamento fills the reconciliation layout
 * contract with fixed identifiers. Its lookup tables are forwarded from a private
 * TabelasDaAccesstage instance, and it turns off all web-service and credential options. Each
 * record class maps one line, with fields cut at fixed widths in declared order. The classes are
 * named for record types 00 (header), 05 (sale), 11 (payment), 12 (cancellation and adjustment)
 * and 99 (trailer). The header, 05, 11 and trailer classes each total 349 characters when their
 * trailing filler is present.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    public class LayoutAccesstage003Pagamento : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Each layout instance creates one lookup-table source in its constructor. All the list
        /// and dictionary Obter* methods below forward to it, so what they return depends wholly on
        /// TabelasDaAccesstage.
        /// </summary>
        private readonly TabelasDaAccesstage _tabelasDaAccesstage;
        /// <summary>
        /// TipoDeComunicacao has no setter, so this constructor is the only place it is fixed;
        /// TipoDeConciliacao, by contrast, stays publicly settable after construction.
        /// </summary>
        public LayoutAccesstage003Pagamento()
        {
            TipoDeConciliacao = TipoDeConciliacao.Pagamento;
            _tabelasDaAccesstage = new TabelasDaAccesstage();
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhum;
        }

        public string CodigoDoLayout => "ACC_003P";
        public string DescricaoDoLayout => "Pagamentos Conciliados";
        public string OperadoraCodigo => "003";
        /// <summary>
        /// Publicly writable, so a caller can overwrite the Pagamento value set in the constructor;
        /// CodigoDoLayout and DescricaoDoLayout keep saying ACC_003P and payments either way.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        /// <summary>
        /// These lookup methods pass the call straight through and return whatever
        /// TabelasDaAccesstage returns, with no filtering or caching in this class.
        /// </summary>
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaAccesstage.ObterBandeiras();
        }
        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaAccesstage.ObterProdutos();
        }
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaAccesstage.ObterStatusDoCredito();
        }
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaAccesstage.ObterMotivosDeAjuste();
        }
        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaAccesstage.ObterTipoDeTransacao();
        }
        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaAccesstage.ObterTipoDeAjuste();
        }
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaAccesstage.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }
        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaAccesstage.ObterTipoDeCaptura();
        }
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaAccesstage.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string rather than null; together with HabilitaWsBaseUrl false and
        /// TipoDeComunicacao Nenhum, this layout carries no web-service endpoint.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All credential, user, password, authorization and base-URL flags here are false, and the
        /// labels and the file-name template are empty, so this layout enables none of those
        /// inputs.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => false;
        public bool ChaveAutenticacao1EhSenha => false;
        public string LabelChaveAutenticacao1 => "";
        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "";
        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "";
        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;
        public string TemplateNomeArquivo => "";
    }

    #region Layouts
    #region Headers
    /// <summary>
    /// Header line. AllowVariableLength lets FileHelpers accept lines shorter or longer than the
    /// declared 349 characters. Fields are cut at fixed offsets in declaration order, so resizing
    /// or reordering one field shifts all the fields after it.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class AccRegistro00HeaderDoArquivoVenda
    {
        /// <summary>
        /// FieldAlign sets the side and character used to pad a value to its width when a record is
        /// written; right alignment with '0' zero-pads numeric codes on the left.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjDaEmpresa;

        /// <summary>
        /// Parsed from the 8 characters at offsets 24 to 31 in yyyyMMdd order; text that does not
        /// match that format makes the date conversion for the line fail.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldFixedLength(8)]
        public DateTime DataDoArquivo;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoDoTipoDoArquivo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoDoLayout;

        /// <summary>
        /// FieldOptional lets a line end before this filler, which starts at offset 64, so a header
        /// that stops right after VersaoDoLayout still reads.
        /// </summary>
        [FieldFixedLength(285)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoAccesstage;
    }

    #endregion

    #region Detalhes

    /// <summary>
    /// Sale detail. AllowLessChars accepts lines shorter than the declared 349 characters but not
    /// longer ones. Its first 133 characters have the same field widths as the payment and the
    /// adjustment detail records, ending with two yyyyMMdd dates at offsets 117 to 132.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class AccRegistro05DetalheDaVenda
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoEstabelecimento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoEstabelecimento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLote;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PlanoParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaAutorizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldFixedLength(8)]
        public DateTime DataDaVenda;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldFixedLength(8)]
        public DateTime DataPrevisaoDePagamento;

        /// <summary>
        /// Amounts are read through Convert2Decimal from 15 characters each: ValorBruto at offsets
        /// 133 to 147, ValorTaxaAdministracao at 148 to 162, and ValorLiquido at 193 to 207.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBruto;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTaxaAdministracao;

        /// <summary>
        /// Zeros1 and Zeros2 are read through Convert2Decimal like the amounts around them and hold
        /// offsets 163 to 192, keeping ValorLiquido at its place.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Zeros1;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Zeros2;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquido;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Zeros3;

        /// <summary>
        /// The codes from here to ContaCorrenteCredito are kept as strings, so leading zeros
        /// survive the read.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeArquivo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusDaTransacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operadora;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCredito;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCredito;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteCredito;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdConciliacao;

        /// <summary>
        /// Optional filler at offsets 308 to 348; a sale line that ends after IdConciliacao still
        /// reads.
        /// </summary>
        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoAccesstage;
    }


    /// <summary>
    /// Payment detail, with the same widths, the same AllowLessChars rule and the same
    /// 349-character total as the sale detail. Here the second date is the credit date, and the
    /// fourth amount slot holds TaxaDeAntecipacao instead of filler.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class AccRegistro11DetalheDoPagamento
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoEstabelecimento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoEstabelecimento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLote;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PlanoParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaAutorizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldFixedLength(8)]
        public DateTime DataDaVenda;

        /// <summary>
        /// Credit date at offsets 125 to 132, read in yyyyMMdd order like DataDaVenda at 117 to
        /// 124.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldFixedLength(8)]
        public DateTime DataDoCredito;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBruto;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTaxaAdministracao;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Zeros2;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TaxaDeAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquido;

        /// <summary>
        /// Kept as an 11-character string at offsets 208 to 218, so it is not converted, unlike the
        /// decimal Zeros3 in the same slot of the sale record.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaAntecipacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeExportacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusDaTransacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operadora;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCredito;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCredito;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteCredito;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdConciliacao;

        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoAccesstage;
    }


    /// <summary>
    /// Cancellation and adjustment detail. The instalment fields become Brancos1 and Brancos2,
    /// there are three amount fields instead of five, and MovitoDoAjuste adds 50 characters. With
    /// the optional filler, a full line runs to 369 characters under AllowLessChars.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class AccRegistro12DetalheCancelamentoEAjuste
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoEstabelecimento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoEstabelecimento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLote;

        /// <summary>
        /// Blank fillers held as strings, so their content is read without any conversion.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaAutorizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldFixedLength(8)]
        public DateTime DataDaVenda;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldFixedLength(8)]
        public DateTime DataDoCredito;

        /// <summary>
        /// There are only three amounts here: ValorBruto at offsets 133 to 147,
        /// ValorTaxaAdministracao at 148 to 162 and ValorLiquido at 163 to 177. Brancos3 follows at
        /// 178 to 188, so every later field sits 30 characters earlier than in the sale record.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBruto;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTaxaAdministracao;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquido;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeExportacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusDaTransacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operadora;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCredito;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCredito;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteCredito;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdConciliacao;

        /// <summary>
        /// Adjustment reason text at offsets 278 to 327; it is not optional, and the filler begins
        /// after it at 328.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MovitoDoAjuste;

        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoAccesstage;
    }
    #endregion

    #region Trailers

    /// <summary>
    /// Trailer line, with the same 349-character total and the same AllowVariableLength rule as the
    /// header.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class AccRegistro99TrailerDoArquivo
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        /// The record count is left as a 7-character string at offsets 9 to 15; nothing in this
        /// class compares it with the lines read.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeRegistro;

        /// <summary>
        /// Optional filler from offset 16, so a trailer of only 16 characters still reads.
        /// </summary>
        [FieldFixedLength(333)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoAccesstage;
    }
    #endregion
    #endregion
}
