/*
 * Maps the trailer line of a Pago V1.07 file, whose widths add up to 300 characters. The record
 * count and the 10-character file total stay strings, so no decimal conversion is applied to the
 * total.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Pago9TrailerV107
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalDoArquivo;

        [FieldFixedLength(283)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPago;
    }
}
