/*
 * Maps the last line of the remittance file: record type "9", 393 spaces of filler and a 6-digit
 * sequence number, 400 characters in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI.Registros
{
    // Layout 9 - Trailler - Remessa

    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerRubi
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
