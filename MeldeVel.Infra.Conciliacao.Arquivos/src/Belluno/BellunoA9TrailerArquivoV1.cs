/*
 * Maps a 14-character trailer line onto three text fields, placed by declaration order at widths
 * 2, 6 and 6.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BellunoA9TrailerArquivoV1
    {

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;
    }
}
