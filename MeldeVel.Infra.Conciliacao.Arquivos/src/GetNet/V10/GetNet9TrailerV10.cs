/*
 * FileHelpers mapping of a fixed-width trailer line: a one-character record type, then a
 * nine-digit, zero-padded record count.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    /// <summary>
    /// AllowVariableLength together with the optional filler lets a trailer line end right after
    /// the count.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet9TrailerV10
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        //BRANCOS
        [FieldFixedLength(390)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;
    }
}
