/*
 * Describes the 400-character type 2 detail line for FileHelpers. The line holds a fixed type
 * code, one filler character, four 69-character message fields, 116 blanks and a 6-digit sequence
 * number, in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros
{
    /// <summary>
    /// The widths add up to 1 + 1 + 4 × 69 + 116 + 6 = 400. Changing any width moves every later
    /// field and changes the line length.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe2Daycoval
    {
        /// <summary>
        /// Tipod e registro 2 - sendo 2
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        /// <summary>
        /// 01 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros;
        /// <summary>
        /// mensagem 1 – 69
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;
        /// <summary>
        /// Mensagem 2 – 69
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;
        /// <summary>
        /// Mensagem 3 – 69
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;
        /// <summary>
        /// Mensagem 4 – 69
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;
        /// <summary>
        /// Brancos – 116
        /// </summary>
        [FieldFixedLength(116)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// sequencial 6
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
