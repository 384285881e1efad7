/*
 * Describes the closing line of the remittance file: record type 9, 393 blank characters and a
 * six-character sequence, 400 in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoVoiterCob400Trailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// This field is typed as a string, so the caller must supply digits. For example, "12" is
        /// written as 000012.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
