/*
 * Reads the batch trailer line, 2+6+14+6 = 28 characters in declaration order. All four fields
 * stay text, so the record count and the 14-character total must be converted by whatever checks
 * them against the batch.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BellunoL9TrailerLoteV1
    {
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')] //L9 - TRAILER DO LOTE
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotal;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;
    }
}
