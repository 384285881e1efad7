/*
 * Describes a 28-character batch trailer line (2+6+14+6). TotalRegistro and TotalValores stay as
 * raw text and get no Decimal conversion, unlike the amounts in the detail records.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B
{
    [FixedLengthRecord]
    public class SoftwareExpressValeCardL9TrailerLoteV16B
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalValores;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
