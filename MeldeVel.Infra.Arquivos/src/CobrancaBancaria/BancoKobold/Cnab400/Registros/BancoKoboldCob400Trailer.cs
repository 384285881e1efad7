/*
 * Describes the 400-character trailer record of a CNAB 400 file for FileHelpers: a one-character
 * type, 393 blanks and a six-digit sequence, in that column order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400.Registros
{
    /// <summary>
    /// Registro Trailer do arquivo CNAB 400 do BancoKobold
    /// </summary>
    [FixedLengthRecord]
    public class BancoKoboldCob400Trailer
    {
        /// <summary>
        /// Always "9", marking the trailer.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        #region Campos
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Zero-padded to six digits in columns 395 to 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
}
