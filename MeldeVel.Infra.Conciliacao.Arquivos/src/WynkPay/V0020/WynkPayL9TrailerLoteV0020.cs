/*
 * Describes the lot trailer line of the WynkPay V0020 layout for FileHelpers. TotalRegistro and
 * ValorTotal stay as digit text, so callers comparing them with the lot's contents must parse
 * them.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class WynkPayL9TrailerLoteV0020
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        /// These 568 blanks follow 32 data characters to complete the 600-character line.
        /// </summary>
        [FieldFixedLength(568)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; 
    }
}
