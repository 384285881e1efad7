/*
 * Lays out the last 400-character line of the file for FileHelpers: the type code "9" at position
 * 1, then 393 blanks, then a six-digit sequence number zero-filled on the left.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class RibeiraoPretoCob400Trailer
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

    }


}
