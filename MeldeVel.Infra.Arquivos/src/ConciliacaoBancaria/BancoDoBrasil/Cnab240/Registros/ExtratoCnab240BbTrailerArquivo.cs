/*
 * Maps the 240-character file trailer, which the selector recognises by the prefix "00199999". The
 * three count fields are parsed as integers from six zero-padded digits each, and the
 * 205-character filler completes the record after the first 35 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240.Registros {
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240BbTrailerArquivo
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right,'0')]
        public string LoteDeServico;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos1;
        
        /// <summary>
        /// A non-numeric value in any of these six-digit count fields makes the integer conversion
        /// fail the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public int QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public int QuantidadeContasConciliadas;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos3;
    }
}
