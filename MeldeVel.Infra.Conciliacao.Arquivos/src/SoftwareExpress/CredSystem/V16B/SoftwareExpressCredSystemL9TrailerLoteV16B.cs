/*
 * Maps the 28-character lot trailer line. TotalRegistro and TotalValores are kept as
 * right-aligned, zero-filled text, and the 14-character TotalValores does not pass through any
 * decimal converter.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.CredSystem.V16B
{
    [FixedLengthRecord()]

    public class SoftwareExpressCredSystemL9TrailerLoteV16B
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
