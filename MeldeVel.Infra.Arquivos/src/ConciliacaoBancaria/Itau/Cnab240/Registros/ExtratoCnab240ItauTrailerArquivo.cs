/*
 * Maps the 240-column line that ends a file. After the common first 8 columns it holds three
 * six-digit counts parsed as integers, and then blank filler up to column 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Itau.Cnab240.Registros {
    [FixedLengthRecord]
    public class ExtratoCnab240ItauTrailerArquivo {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// The counts in columns 18–23, 24–29 and 30–35 are ints, so 000012 reads as 12, and
        /// non-numeric text in them fails the record.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliadas;
        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
