/*
 * Maps the file trailer line of a Bradesco CNAB 240 statement. FileHelpers reads its eight fields
 * in declaration order, and the 205 filler columns pad the line to 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BradescoTrailerArquivo
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 18-35 hold three six-digit counters read straight into int, so each can hold at
        /// most 999999.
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
