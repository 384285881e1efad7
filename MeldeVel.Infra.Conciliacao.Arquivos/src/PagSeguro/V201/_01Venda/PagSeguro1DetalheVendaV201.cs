/*
 * Maps one detail line of the PagSeguro V2.01 sales file onto fields that FileHelpers reads in
 * declaration order, at fixed widths that total 530 characters. Three columns are parsed as
 * yyyyMMdd dates, eleven 13-character amount columns are handed to Convert2Decimal, and every
 * other column, including the codes, stays as raw text.
 */
using System;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._01Venda
{
    /// <summary>
    /// With AllowVariableLength, lines shorter or longer than 530 characters are still accepted
    /// instead of being rejected for their length.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro1DetalheVendaV201
    {
        /// <summary>
        /// The fields must stay in this order, because moving or resizing any one of them shifts
        /// the columns of every field after it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;
        /// <summary>
        /// The date is in columns 12 to 19 and the time in columns 20 to 25. HoraTransacao stays as
        /// text, so the time is not merged into DataTransacao here.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraVendaAjuste;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoEvento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;
        /// <summary>
        /// IdTransacao spans columns 46 to 77 and NrPedido spans columns 78 to 97. Both are
        /// left-aligned and padded with spaces on the right when written.
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdTransacao;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrPedido;
        /// <summary>
        /// VendaBruta takes columns 98 to 110. Its 13 characters go to Convert2Decimal, so the
        /// decimal scale depends on that converter and not on this class.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Pagamento;
        /// <summary>
        /// Plano, NumeroParcela and Parcelas occupy columns 125 to 130 as two-digit text and are
        /// not converted to numbers.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Plano;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Parcelas;
        /// <summary>
        /// PrevisaoPagamento is in columns 131 to 138. Like the other dates it is a non-nullable
        /// DateTime, so a value that is not in yyyyMMdd form fails conversion.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PrevisaoPagamento;
        /// <summary>
        /// Nine consecutive 13-character amounts follow, running from column 139 to column 255, and
        /// each one is passed through Convert2Decimal.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaParcelaConprador;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaBoletoComprador;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOrioginalTranacao;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaParcelaVendedor;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaIntermediacao;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaIntermediacao;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaBoletoVendedor;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaRepasseAplicacao;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquisoTransacao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDePagamento;
        /// <summary>
        /// NomeOperadoraBandeira holds 30 characters of text in columns 262 to 291.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadoraBandeira;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CanalEntrada;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Leitor;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroLogico;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNsu;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CartaoBin;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CartaoHolder;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCvTransacao;
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroSerieLeitor;
        /// <summary>
        /// The final 107 columns, 424 to 530, are read as text and are not interpreted here.
        /// </summary>
        [FieldFixedLength(107)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoInternoPagSeguro;
    }
}
