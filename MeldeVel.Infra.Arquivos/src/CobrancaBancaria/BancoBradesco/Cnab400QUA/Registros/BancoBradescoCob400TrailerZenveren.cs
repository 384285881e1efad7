/*
 * Describes the closing line of record type '9' as 1 + 393 + 6 = 400 characters;
 * FixedMode.ExactLength makes lines of any other length fail to read.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerZenveren
    {
        #region Campos do Registro

        #region Código de Registro

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        #endregion Código de Registro

        #region Brancos

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        #endregion Brancos

        #region Campos do complemeto do registro

        /// <summary>
        /// Positions 395-400, zero-filled from the left as in the other record types.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        #endregion Campos do complemeto do registro

        #endregion Campos do Registro
    }
}
