/*
 * Describes the PagSeguro V200C trailer line for FileHelpers: a one-character record type, an
 * eleven-character zero-padded record count and a 32-character space-padded filler, with lines of
 * variable length allowed.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro9TrailerV200C
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistros;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPagSeguro;
    }
}
