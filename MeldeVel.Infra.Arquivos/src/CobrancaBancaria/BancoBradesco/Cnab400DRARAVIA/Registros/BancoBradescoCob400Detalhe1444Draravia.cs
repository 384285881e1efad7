/*
 * Extends the type-1 detail layout with one 44-character ChaveNfe field, zero-filled on the left,
 * which FileHelpers places after every inherited field.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1444Draravia : BancoBradescoCob400Detalhe1Draravia
    {
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }

}
