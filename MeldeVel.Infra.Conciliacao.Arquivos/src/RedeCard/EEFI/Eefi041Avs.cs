/*
 * Describes a 63-character fixed-width line split into seven fields by FileHelpers, using the same
 * column layout as the Serasa record. Widths are consumed in declaration order, so field order is
 * part of the file format. Zero and space padding from FieldAlign takes effect on write.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Eefi041Avs no formato CMP 
    /// </summary>
    [FixedLengthRecord]
    public class Eefi041Avs
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// Five digits read as an int, so the largest value is 99999.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeConsulta;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorTotalConsulta;

        /// <summary>
        /// Both period dates use the ddMMyyyy pattern, giving day, month, then four-digit year.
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
