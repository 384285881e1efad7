/*
 * Maps a 400-column record of type "9" that carries only blank filler and a six-digit sequence
 * number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros
{
    /// <summary>
    /// 1 + 393 blanks + 6 sequence digits = 400 columns.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerM7
    {
        /// <summary>
        /// The default "9" sets this record apart from the header "0" and the detail "3" and "6"
        /// records.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
