/*
 * Describes the A9 file-trailer line: a two-character type, two eight-character counters and 326
 * filler characters, 344 in all. The selector recognises it by the A9 prefix plus spaces at the
 * first two Brancos positions, offsets 18 and 19.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayA9TrailerArquivoV0017
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(326)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
