/*
 * Closing 250-character record made of 15 + 233 + 2 positions.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Registros
{
    [FixedLengthRecord()]
    public class BancoDoBrasilCob250Trailer
    {
        /// <summary>
        /// The count is zero-padded, so 42 is written as 000000000000042.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistros;

        [FieldFixedLength(233)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Padding with '9' turns the default 9 into 99.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";
    }
}
