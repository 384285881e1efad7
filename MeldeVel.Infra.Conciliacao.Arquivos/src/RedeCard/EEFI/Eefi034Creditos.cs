/*
 * Describes one credit line of the EEFI layout as a fixed-width record that FileHelpers fills by
 * position in declaration order. Its first nine fields, the 67 characters from TipoDeRegistro to
 * ContaCorrente, have the same widths as the antecipation and bank-debit records. Amounts go
 * through Convert2Decimal instead of the built-in decimal conversion.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// ExactLength with one optional trailing field: the required fields add up to 131 characters,
    /// or 140 when NumeroDoPvOriginal is present.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Eefi034Creditos
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Two of the three date columns are parsed as ddMMyyyy, and a value that is not a real
        /// date stops the line from reading. DataDoMovimento stays raw text and is not checked.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoLancamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NaturezaDoLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoMovimento;

        /// <summary>
        /// Read as int. Nine digits top out at 999,999,999, which stays below int.MaxValue.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvRo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoRv;

        /// <summary>
        /// With left alignment and '0', a written value shorter than the field gets zeros added on
        /// its right. The same holds for TipoDeTransacao, NumeroDaParcela and StatusDoCredito.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Bandeira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoDeTransacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoRv;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaDesconto;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string StatusDoCredito; // == XX para os outros registros

        //Dado opcional para débitos referente ao P001 para R003
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string NumeroDoPvOriginal;
    }
}
