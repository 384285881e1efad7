/*
 * Maps the lot trailer line. Its record count and total value are kept as digit text rather than
 * parsed into numbers.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayL9TrailerLoteV0017
    {
        [FieldFixedLength(2), FieldAlign( AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8), FieldAlign( AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(14), FieldAlign( AlignMode.Right, '0')]
        public string ValorTotal;

        [FieldFixedLength(8), FieldAlign( AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        /// These 312 blanks bring the widths to 344 characters (2+8+14+8+312).
        /// </summary>
        [FieldFixedLength(312), FieldAlign( AlignMode.Left, ' ')]
        public string Brancos;
    }
}
