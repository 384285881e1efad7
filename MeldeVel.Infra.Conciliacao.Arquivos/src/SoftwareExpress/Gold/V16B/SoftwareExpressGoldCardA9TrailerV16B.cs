/*
 * Describes the A9 file trailer: a type code followed by two six-character fields, 14 characters
 * in all, the exact length the reader requires for A9 lines.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.Gold.V16B
{
    [FixedLengthRecord]
    public class SoftwareExpressGoldCardA9TrailerV16B
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
