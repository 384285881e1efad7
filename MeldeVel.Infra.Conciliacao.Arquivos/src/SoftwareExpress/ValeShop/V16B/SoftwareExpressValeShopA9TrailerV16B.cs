/*
 * Maps the A9 file trailer: the record type plus two zero-padded 6-character counters, 14
 * characters in all, which is the exact length the reader's selector requires.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    using FileHelpers;

    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressValeShopA9TrailerV16B
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
