/*
 * Maps an 18-character batch header line through FileHelpers in declaration order: record type, a
 * yyyyMMdd DataMovimentacao, two characters of IdentificacaoMoeda text and a six-character
 * sequence.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    [FixedLengthRecord]
    public class LinxPayL0HeadeLoteV17E
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataMovimentacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
