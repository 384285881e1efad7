/*
 * Maps the J detail segment, a 240-column FileHelpers fixed-width record laid out in field
 * declaration order. The header part takes columns 1-17 and the 44-column barcode 18-61. The payee
 * name, due date, three amounts, payment date and payment amount then run through column 167.
 * Currency quantity, the two numbers, the currency code and blanks follow, with return occurrences
 * at 231-240. Sequencia is hidden from FileHelpers, so it takes no column and is never read from
 * the line.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class BtgPag240PixSegmentoJ
    {
        [FieldHidden()]
        public int Sequencia;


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
        /// Columns 9-13, zero-filled, so 7 becomes "00007".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// The segment letter, column 14.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// Zero-filled on the left, so a barcode shorter than 44 characters gets leading zeros. The
        /// O segment pads the same slot with trailing spaces instead.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// Written in columns 92-99 as eight digits, day then month then four-digit year, with no
        /// separators. Text in any other shape fails to convert when reading.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Conversion between the decimal and its 15 columns is left to TwoDecimalsConverter, and
        /// the zero fill applies to what that converter produces. The next two amounts and
        /// ValorDoPagamento use the same pairing.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Kept as text rather than decimal, so it goes through no converter and gets only the zero
        /// fill on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Defaults to "09" in columns 223-224.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda = "09";

        [FieldFixedLength(6)]
        public string Brancos6;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

    }
}
