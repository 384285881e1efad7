/*
 * Describes an 18-character batch header line (2+8+2+6) holding the movement date and a currency
 * code. FileHelpers maps it in field declaration order, so each width fixes the offsets that
 * follow.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B
{
    [FixedLengthRecord]
    public class SoftwareExpressValeCardL0HeaderLoteV16B
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
