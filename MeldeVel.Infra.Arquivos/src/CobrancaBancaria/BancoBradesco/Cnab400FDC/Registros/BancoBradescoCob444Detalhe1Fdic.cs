/*
 * Extends the detail layout with a 44-digit zero-padded ChaveNfe after column 400, giving
 * 444-column lines.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob444Detalhe1Fdic : BancoBradescoCob400Detalhe1Fdic
    {
        [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
