/*
 * Maps the 400-column trailer line of the return file: a type code, 393 columns read as one
 * string, and a six-digit sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoItauCob400TrailerRetornoLsInt
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
