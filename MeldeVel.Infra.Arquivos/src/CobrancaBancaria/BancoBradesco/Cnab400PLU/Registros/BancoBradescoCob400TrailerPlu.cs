/*
 * Maps the closing line: type "9" in column 1, 393 blank columns, then the six-digit sequence
 * number in columns 395 to 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU.Registros
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerPlu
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
