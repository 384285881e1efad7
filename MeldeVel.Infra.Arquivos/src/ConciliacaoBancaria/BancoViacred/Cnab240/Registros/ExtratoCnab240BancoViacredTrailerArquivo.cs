/*
 * Maps the file trailer line of a CNAB 240 statement onto 240 characters of fields. The two counts
 * are parsed straight into int, so a non-numeric value in columns 18–29 fails conversion, while
 * the count in columns 30–35 stays text.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoViacred.Cnab240.Registros
{
    using FileHelpers;

    [FixedLengthRecord]
    public class ExtratoCnab240BancoViacredTrailerArquivo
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

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeContasConciliadas;

        /// <summary>
        /// Columns 36–240 fill the rest of the line.
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
