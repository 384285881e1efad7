/*
 * Maps the 400-character trailer line that closes a remittance file: record type "9", then 393
 * spaces, then the six-digit file sequence number in columns 395 to 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerCresol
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
