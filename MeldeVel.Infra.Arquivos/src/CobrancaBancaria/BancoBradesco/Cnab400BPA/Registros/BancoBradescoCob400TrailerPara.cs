/*
 * Describes the last line of an outgoing Bradesco CNAB 400 file: type "9", 393 blanks and a
 * six-digit sequence, 400 characters in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA.Registros
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerPara
    {
         [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

         /// <summary>
         /// Left-aligned with spaces, so an unset value writes blanks only.
         /// </summary>
         [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
         [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
