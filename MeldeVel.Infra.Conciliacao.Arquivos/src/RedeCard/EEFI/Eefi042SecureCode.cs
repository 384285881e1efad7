/*
 * Binds a 63-character fixed-width line to seven fields, with the same column positions as the
 * other two query-count records. FileHelpers slices the text by width in the order the fields are
 * declared. Changing any width moves all later columns. FieldAlign only governs padding when
 * writing.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Eefi042SecureCode no formato CMP 
    /// </summary>
    [FixedLengthRecord]
    public class Eefi042SecureCode
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// Five-digit int, so the highest count it can hold is 99999.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeConsulta;

        /// <summary>
        /// Amounts pass through the project's Convert2Decimal converter rather than the default
        /// decimal parsing.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorTotalConsulta;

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
