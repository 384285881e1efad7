/*
 * FileHelpers fixed-length layout for the file trailer of this bank's CNAB 240 statement; its
 * widths add up to 240 characters, in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoAbc.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BancoAbcTrailerArquivo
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
        /// Both file counts are read as int, so blank or non-numeric text in positions 18–29 fails
        /// parsing.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        /// <summary>
        /// Unlike the two counts above, this count stays text, padded with zeros on the right when
        /// written.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeContasConciliadas;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
