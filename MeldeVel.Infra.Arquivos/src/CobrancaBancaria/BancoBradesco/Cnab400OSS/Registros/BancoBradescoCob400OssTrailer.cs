/*
 * Maps the type "9" closing record to FileHelpers fields: one type column, 393 filler columns and
 * the six-digit file sequence, for exactly 400 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400OssTrailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        #region Trailler

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// When the trailer is the fifth line, this is written as "000005".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        #endregion
    }
}
