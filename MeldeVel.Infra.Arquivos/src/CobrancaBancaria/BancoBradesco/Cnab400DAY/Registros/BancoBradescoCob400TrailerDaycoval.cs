/*
 * Maps the 400-character type 9 trailer line: the type code, 393 blanks and the 6-digit sequence
 * number (1 + 393 + 6 = 400).
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerDaycoval
    {
        /// <summary>
        /// Código do tipo de registro: 9 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Brancos 393
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// sequencial
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
