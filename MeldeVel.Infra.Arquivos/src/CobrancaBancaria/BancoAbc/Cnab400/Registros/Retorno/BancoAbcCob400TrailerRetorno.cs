/*
 * Maps the last line of a return file, type "9", which carries the return, service and bank codes
 * before its filler and the line sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Return trailer. The widths 1+1+2+3+98+289+6 add up to 400 columns.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcCob400TrailerRetorno
    {
        /// <summary>
        /// Column 1. The initializer sets the marker for records built in code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string codigoRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        /// <summary>
        /// Columns 8-105 are right-aligned and filled with '0'.
        /// </summary>
        [FieldFixedLength(98)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Columns 106-394 are filler.
        /// </summary>
        [FieldFixedLength(289)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
