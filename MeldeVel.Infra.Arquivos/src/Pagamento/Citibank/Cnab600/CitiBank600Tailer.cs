/*
 * Maps the closing line of the payment file to a fixed-width record, marked by a preset
 * three-letter tag and written by FileHelpers in field order. Its counts and total amount are
 * right-aligned on zeros.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    [FixedLengthRecord]
    public class CitiBank600Tailer
    {
        [FieldFixedLength(3)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string TipoRegistro = "TRL";

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public int NumeroRegistroPagamento;

        /// <summary>
        /// Uses the same TwoDecimalsConverter as the payment amount, so both amounts are formatted
        /// alike.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public decimal ValorTotalPagamento;

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string Reservado1;

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public int NumeroTotalRegistro;

        [FieldFixedLength(37)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string Reservado2;
    }
}
