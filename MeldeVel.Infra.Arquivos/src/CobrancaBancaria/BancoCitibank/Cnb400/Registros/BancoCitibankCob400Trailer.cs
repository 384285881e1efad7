/*
 * Describes the 400-character trailer line (record type 9) of the same file: the type, 393 blank
 * columns and a 6-digit zero-padded sequence.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros
{
    [FixedLengthRecord]
    public class BancoCitibankCob400Trailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
