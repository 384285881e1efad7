/*
 * Maps one fixed-width detail line onto fields through FileHelpers attributes, so a FileHelpers
 * engine built for this class can read or write it. Columns are taken in declaration order at the
 * widths given. The mandatory part is 467 characters long, and the optional IdentificacaoPix
 * brings a full line to 503. Amounts go through Convert2Decimal and the two dates through the
 * yyyyMMdd converter. NumeroParcelas is parsed as an int, and every other column stays as text.
 */
using System;

using FileHelpers;

using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    /// <summary>
    /// A field's starting column is the running sum of the widths declared before it, so inserting,
    /// removing or reordering a field shifts every later column.
    /// </summary>
    [FixedLengthRecord()]
    public class LinxPayCvComprovanteVendaV402
    {
        /// <summary>
        /// Columns 1–2. The header and trailer classes also begin with this same 2-character field.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Columns 30–37 are read as four-digit year, month and day. Text that does not match that
        /// pattern makes the conversion fail.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaTransacao;

        /// <summary>
        /// Kept as the raw 6-character string with no time conversion, so it is never merged into
        /// DataDaTransacao here.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLancamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeProduto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura;

        /// <summary>
        /// Columns 55–65 are handed to Convert2Decimal. Every decimal field in this record uses the
        /// same 11-character width and converter.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        /// Columns 109–110. Unlike the text fields around it, this one is parsed into an int, so a
        /// column holding 03 reads as 3.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDaParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDescontoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Left-aligned and padded with spaces, unlike the zero-padded Banco and Agencia just
        /// before it.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutorizacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchange;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracao;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchangePacela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracaoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRedutorMFronteira;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTransacao;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido;

        /// <summary>
        /// Columns 292–302, carried as plain text with no conversion.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaPais;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTerminal;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado2;

        /// <summary>
        /// Columns 357–425, the widest field in the record.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TransacaoId;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PagamentoId;

        /// <summary>
        /// Columns 462–467, the last mandatory column.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;

        /// <summary>
        /// FieldOptional lets a line end right after SequenciaRegistro at 467 characters. When this
        /// field is present, it fills columns 468–503.
        /// </summary>
        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string IdentificacaoPix;
    }
}
