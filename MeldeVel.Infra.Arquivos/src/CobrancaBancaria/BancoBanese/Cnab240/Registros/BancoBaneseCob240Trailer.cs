/*
 * Describes the 240-character file trailer of the Banese CNAB 240 file for FileHelpers, with its
 * fields in declaration order and TipoDeRegistro defaulting to "9".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBaneseCob240Trailer
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? Banco;

        /// <summary>
        /// A lot number shorter than four characters is left-filled with '9', not '0'.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string? LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string? Brancos;

        /// <summary>
        /// The lot and record counts are six-character strings, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? QuantidadeLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? QuantidadeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? Zeros;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string? Brancos2;
    }
}
