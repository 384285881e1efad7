/*
 * Describes a segment "J" detail line, record type "3", holding one payment's barcode, payee, due
 * and payment dates, and amounts. Dates go through FileHelpers' day-month-year converter, and
 * amounts go through TwoDecimalsConverter. The widths add up to 240, with occurrence codes in the
 * final ten columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Ixmevik240SegmentoJ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Five zero-padded digits: a value of 3 is written as "00003".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// Columns 18-61. A shorter barcode gets leading zeros up to 44 digits.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// Eight digits in day, month, four-digit-year order.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDeVencimento;

        /// <summary>
        /// Columns 100-114. The discount and addition amounts take the next 30 columns, with the
        /// same converter and width.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// Right-aligned with leading zeros, whereas NossoNumero just below is left-aligned with
        /// trailing zeros: "123" there becomes 123 followed by seventeen zeros.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NossoNumero;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 231-240, padded with trailing blanks.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
