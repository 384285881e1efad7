/*
 * Appends a 44-character key after the inherited 400 columns, giving a 444-character detail line.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoIxmevikCob400RegistroTransacao444 : BancoIxmevikCob400RegistroTransacao
    {
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ChaveNfe;
    }
}
