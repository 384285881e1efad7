/*
 * Maps the last line of a 400-column file as a FileHelpers fixed-length record: record type "9",
 * blank filler, then a six-digit, zero-padded sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros
{
    /// <summary>
    /// Widths sum to 1 + 393 + 6 = 400, the length ExactLength demands of each line read.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400GarantiaGarantiaTrailer
    {
        /// <summary>
        /// Tipo 9 Posicao 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Tipo 1 Posicao 2 a 394
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Tipo 9 Posicao 395 a 400
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
