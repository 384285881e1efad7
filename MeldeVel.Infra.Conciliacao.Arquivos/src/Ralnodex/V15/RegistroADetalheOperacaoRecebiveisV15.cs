/*
 * Maps one receivables-operation detail line (record type A) of a Ralnodex V15 file, 250
 * characters wide, onto fields that FileHelpers reads in declaration order. Unlike the trailer,
 * its two dates are parsed into DateTime with the ddMMyy pattern. A value such as 000000, which is
 * not a valid ddMMyy date, therefore makes the line fail conversion instead of arriving as text.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    [FixedLengthRecord(FileHelpers.FixedMode.AllowMoreChars)]
    public class RegistroADetalheOperacaoRecebiveisV15
    {
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]

        public string TipoDeRegistros;

        /// <summary>
        /// Positions 2–7, read as two-digit day, month and year, so the century comes from the
        /// two-digit-year rule that .NET date parsing applies.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataNegociacao;

        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataPagamento;

        [FileHelpers.FieldFixedLength(14)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]

        public string CpfCnpj;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]

        public string PrazoMedio;


        /// <summary>
        /// Positions 31–35, handed to Convert3Decimal rather than the Convert2Decimal used for the
        /// amounts.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldConverter(typeof(Convert3Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal TaxaNominal;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorBruto;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBruto;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorLiquido;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquido;

        /// <summary>
        /// Positions 64–83, kept as a string because the field is alphanumeric, which a numeric
        /// type could not hold.
        /// </summary>
        [FileHelpers.FieldFixedLength(20)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string CodigoOperacaoContrato; // alfanumerico

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]

        public string FormaPagamento;

        /// <summary>
        /// Filler at 87–250 that completes the 250-character line.
        /// </summary>
        [FileHelpers.FieldFixedLength(164)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string UsoRalnodex;

    }
}
