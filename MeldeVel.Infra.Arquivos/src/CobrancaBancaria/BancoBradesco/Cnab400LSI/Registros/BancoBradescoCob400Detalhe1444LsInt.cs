/*
 * Adds a 44-position ChaveNfe field, right-aligned and zero-padded, after the fields of the type-1
 * detail record it inherits.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1444LsInt : BancoBradescoCob400Detalhe1LsInt
    {
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
