/*
 * Reads one fixed-width credit adjustment line into fifteen fields. Thirteen required fields cover
 * the first 114 characters. The two optional fields at the end take the line up to 119.
 * FileHelpers slices columns in declaration order, so inserting a field anywhere moves every later
 * one. Dates are parsed to DateTime, amounts go through Convert2Decimal, and identifiers such as
 * bank, branch and account stay strings so their leading zeros survive.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Eefi043AjusteACredito no formato CMP 
    /// </summary>
    [FixedLengthRecord]
    public class Eefi043AjusteACredito
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// Nine digits parsed as an int; the maximum of 999999999 still fits below int.MaxValue.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoResumoDoCredito;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Parsed with the ddMMyyyy pattern, so a line whose date text does not match this pattern
        /// fails to convert.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeEmissao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCredito;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorDoCredito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NaturezaDoCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoDoCredito;

        /// <summary>
        /// Free text, so on write it is padded on the right with spaces instead of zeros.
        /// </summary>
        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoDoMotivoDoCredito;

        /// <summary>
        /// Optional: a line that stops at column 114 still reads, leaving this field and
        /// MotivoCredito unset. Optional fields must stay at the end of the record.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptionalAttribute()]
        public string Bandeira;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptionalAttribute()]
        public string MotivoCredito;
    }
}
