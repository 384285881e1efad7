/*
 * Maps the closing type-9 line of the remittance file: a type digit, 393 blank positions and a
 * six-digit sequence number, 400 characters in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros
{
    /// <summary>
    /// TipoDeRegistro starts as "9", so a new instance already marks its line as the trailer, and
    /// the filler is aligned left with spaces.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400Trailer
    {
        /// <summary>
        /// 0-1 Tipo de Registro = 9
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// 1-394 Brancos
        /// </summary>
        [FieldFixedLength( 393 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos;

        /// <summary>
        /// 394-400 Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string SequencialArquivo;
    }
}
