/*
 * Maps a 28-character batch trailer line in declaration order; the 6-character count and
 * 14-character total stay raw text, so no numeric conversion or decimal scaling happens when read.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    [FixedLengthRecord]
    public class LinxPayL9TrailerDoLoteV17E
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistroTransacao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string TotalValoresCredito;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
