/*
 * Maps one Segment J detail line of a 240-character fixed-width file to public fields that
 * FileHelpers reads and writes in declaration order. The field widths add up to exactly 240, and
 * ExactLength makes FileHelpers reject a line of any other length, so widening one field means
 * narrowing another by the same amount. Numbers and most codes are zero-filled on the left and
 * names and references are space-filled on the right. Dates are eight digits day-month-year, and
 * money goes through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Daycoval240SegmentoJ
    {
        /// <summary>
        /// Positions 1-3. Every later column follows from the order of the fields in the class, so
        /// reordering fields moves columns.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Right-aligned with '0' padding, so lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Initialized so a new record writes J without the caller setting it. Reading a line
        /// overwrites it with whatever that line holds.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";

        /// <summary>
        /// One position, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// Columns 18-61. A shorter code is left-padded with zeros.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// An unset DateTime keeps its default of day 1, month 1, year 1, which is written as
        /// 01010001.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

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
        /// Declared as a string, so the zeros come only from the alignment: an empty value becomes
        /// fifteen zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Space filler at 203-215 that keeps NossoNumero at columns 216-230.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Last ten positions, 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
