/*
 * Holds the type-6 line of the same 400-column file. It carries a second and a third discount,
 * partial-payment settings with minimum and maximum amounts, and an abatement value. It is a
 * FileHelpers layout with no logic, and its widths sum to 400. Amounts go through
 * TwoDecimalsConverter, while dates stay as eight-character text. TipoDeRegistro defaults to "6",
 * so a caller fills only the remaining fields.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoSafraCob400Detalhe6
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "6";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDesconto2;

        /// <summary>
        /// Columns 3–17; amounts in this record are 15 wide, two more than the 13-wide amounts of
        /// the type-1 line.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        /// <summary>
        /// Columns 18–25; these dates are eight characters, wider than the six-character ddMMyy
        /// dates of the type-1 line, and are kept as text with no date conversion.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDesconto3;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto3;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '1')]
        public string IdentificadorPagamentoParcial;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '1')]
        public string IdentificadorTipoPagamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeParcelasPagParcial;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValorMinimo;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMinimoPagamentoParcial;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValormaximo;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMaximoPagamentoParcial;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// Columns 102–391 are 290 blanks, which put the sequence fields at 392–400 as on every
        /// other record here.
        /// </summary>
        [FieldFixedLength(290), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
