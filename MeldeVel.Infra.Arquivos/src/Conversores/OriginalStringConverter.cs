using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    /// <summary>
    /// Keeps a text field as it stands in the line (leading zeros included), and writes the value
    /// as it is.
    /// </summary>
    public class OriginalStringConverter : ConverterBase
    {
        public override object StringToField(string from) => from;

        public override string FieldToString(object fieldValue) => fieldValue?.ToString() ?? string.Empty;
    }
}
