/*
 * Lays out the 400-character closing line of a remittance file: 393 spaces, a six-digit
 * zero-padded sequence number, and the type marker preset to "9" in the final column.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoIxmevikCob400Trailer
    {
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro  = "9";
    }
}
