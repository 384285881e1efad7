/*
 * Declares the GetNet V8.0 trailer layout: record type at position 1, a nine-character count at 2
 * to 10 kept as text, and optional filler, so a ten-character line reads.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet9TrailerV8
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(390)]
        [FieldAlign(AlignMode.Left, ' ')]
		[FieldOptional]
        public string UsoGetNet;
    }
}
