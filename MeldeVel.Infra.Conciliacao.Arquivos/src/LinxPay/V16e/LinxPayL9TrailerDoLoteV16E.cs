/*
 * Maps a 28-character line whose counts and 14-digit credit total are all kept as text;
 * TotalValoresCredito gets no decimal conversion, so arithmetic on it requires explicit parsing.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e {
    [FixedLengthRecord()]
    public class LinxPayL9TrailerDoLoteV16E {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TotalRegistroTransacao;
        
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TotalValoresCredito;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequenciaRegistro;
    }
}
