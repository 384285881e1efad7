/*
 * Adds a 44-character, left-zero-padded ChaveNfe field to the inherited detail record, read in
 * variable-length mode.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros
{
    using FileHelpers;

    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob444Detalhe1Prem : BancoBradescoCob400Detalhe1Prem
    {
        [FieldFixedLength(44)][FieldAlign(AlignMode.Right, '0')] public string ChaveNfe;
    }
}
