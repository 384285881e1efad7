using System;
using System.Globalization;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    /// <summary>
    /// Reads and writes a ddMMyyyy date; zero-filled or blank columns read as DateTime.MinValue.
    /// </summary>
    public class DataDdMMyyyyConverter : ConverterBase
    {
        protected override bool CustomNullHandling { get { return true; } }

        public override object StringToField(string from)
        {
            if ((from ?? string.Empty).Trim('0', ' ').Length == 0)
                return DateTime.MinValue;
            return DateTime.ParseExact(from.Trim(), "ddMMyyyy", CultureInfo.InvariantCulture);
        }

        public override string FieldToString(object from)
        {
            return ((DateTime)from).ToString("ddMMyyyy", CultureInfo.InvariantCulture);
        }
    }
}
