/*
 * Reads the return file's last line: record type "9", 393 characters of filler and a 6-digit
 * sequence, 400 characters in total, matching the remittance trailer field for field.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI.Registros.Retorno
{
    // Layout 9 - Trailler - Retorno
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerRetornoRubi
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
