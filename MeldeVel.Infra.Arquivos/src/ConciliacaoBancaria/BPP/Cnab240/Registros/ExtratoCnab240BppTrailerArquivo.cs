/*
 * Maps the 240-column file trailer, batch 9999 with type 9, onto fields read in declaration order
 * by fixed width. The reader lists it in its engine but takes no data from it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BPP.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BppTrailerArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// The only numeric field here, parsed as int, so non-digit text in columns 17 to 22 fails
        /// the read of the record. The two counts after it stay as text.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeContasConciliadas;

        /// <summary>
        /// Pads the record to 240 columns after the three 6-digit counts.
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
