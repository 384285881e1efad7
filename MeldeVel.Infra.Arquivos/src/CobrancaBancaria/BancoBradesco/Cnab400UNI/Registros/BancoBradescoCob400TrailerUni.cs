/*
 * Describes the trailer line, record type "9", which is blank from column 2 to column 394 and ends
 * with the six-digit sequence in columns 395-400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    // ReSharper disable InconsistentNaming
    // ReSharper disable UnaccessedField.Global
    public class BancoBradescoCob400TrailerUni
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "9";
        [FieldFixedLength(393)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
