/*
 * Maps one fixed-width line of 63 characters onto seven public fields for FileHelpers. The reader
 * cuts each line by the declared widths in field order, so moving or resizing a field shifts every
 * column after it. The FieldAlign padding is used when records are written back out.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Eefi040Serasa no formato CMP 
    /// </summary>
    [FixedLengthRecord]
    public class Eefi040Serasa
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// Parsed as an int; five digits cap it at 99999, well inside int range.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeConsulta;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorTotalConsulta;

        /// <summary>
        /// Eight digits read as two for the day, two for the month and four for the year; text that
        /// fails this pattern is a conversion error.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataInicioDoPeriodo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataFinalDoPeriodo;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorPorConsultaDoPeriodo;
    }
}
