/*
 * Maps a 14-character fixed-length line (2+6+6) onto three text fields read in declaration order,
 * so the counts stay strings and keep their leading zeros.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e {
    [FixedLengthRecord()]
    public class LinxPayA9TrailerDoArquivoV16E {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TotalRegistro;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequenciaRegistro;
    }
}
