/*
 * Maps the batch trailer line of the Safrapay V0020 file: record type, total record count, total
 * value and sequence number, padded with blanks to 600 characters. AllowVariableLength lets
 * FileHelpers accept lines whose length differs from that.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    using global::FileHelpers;

    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayL9TrailerLoteV0020
    {
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(14)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ValorTotal;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(568)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
