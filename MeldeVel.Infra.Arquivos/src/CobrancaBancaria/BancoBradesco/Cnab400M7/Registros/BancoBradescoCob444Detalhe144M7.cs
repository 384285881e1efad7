/*
 * Adds a 44-character, zero-padded ChaveNfe after the fields inherited from
 * BancoBradescoCob400Detalhe1M7. AllowVariableLength accepts lines whose length differs from the
 * summed widths.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob444Detalhe144M7 : BancoBradescoCob400Detalhe1M7
    {
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
