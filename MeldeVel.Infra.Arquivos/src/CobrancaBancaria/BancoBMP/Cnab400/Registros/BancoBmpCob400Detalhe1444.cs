/*
 * Extends the type-1 detail line with a 44-character, zero-padded ChaveNfe field, making each
 * record 444 characters wide.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoBmpCob400Detalhe1444 : BancoBmpCob400Detalhe1
    {
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
