/*
 * Reads the closing type-9 line of a return file, with the same 1 + 393 + 6 layout as the
 * remittance trailer, giving 400 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros.Retorno
{
    /// <summary>
    /// On reading, FileHelpers replaces the "9" default with the line's first character, so the
    /// default only matters for instances built in code.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400TrailerRetorno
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
