/*
 * Describes a 28-character fixed-width batch trailer line for FileHelpers. Its count and total
 * stay as zero-padded strings, so TotalValoresCredito is not converted to decimal the way the
 * amounts in LinxPayCvComprovanteVendaV402 are.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    [FixedLengthRecord()]
    public class LinxPayL9TrailerDoLoteV402
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistroTransacao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalValoresCredito;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
