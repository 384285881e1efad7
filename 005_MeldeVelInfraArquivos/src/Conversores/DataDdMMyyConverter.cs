using System;
using System.Globalization;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    /// <summary>
    /// Reads and writes a ddMMyy date; zero-filled or blank columns read as DateTime.MinValue.
    /// </summary>
    public class DataDdMMyyConverter : ConverterBase
    {
        protected override bool CustomNullHandling { get { return true; } }

        public override object StringToField(string from)
        {
            if ((from ?? string.Empty).Trim('0', ' ').Length == 0)
                return DateTime.MinValue;
            return DateTime.ParseExact(from.Trim(), "ddMMyy", CultureInfo.InvariantCulture);
        }

        public override string FieldToString(object from)
        {
            return ((DateTime)from).ToString("ddMMyy", CultureInfo.InvariantCulture);
        }
    }
}
