using System;
using System.Globalization;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    /// <summary>
    /// Reads and writes a date in the format given to the attribute (ddMMyy, ddMMyyyy);
    /// zero-filled or blank columns read as DateTime.MinValue.
    /// </summary>
    public class DataOuZerosConverter : ConverterBase
    {
        private readonly string _formato;

        public DataOuZerosConverter(string formato)
        {
            _formato = formato;
        }

        protected override bool CustomNullHandling { get { return true; } }

        public override object StringToField(string from)
        {
            if ((from ?? string.Empty).Trim('0', ' ').Length == 0)
                return DateTime.MinValue;
            return DateTime.ParseExact(from.Trim(), _formato, CultureInfo.InvariantCulture);
        }

        public override string FieldToString(object from)
        {
            return ((DateTime)from).ToString(_formato, CultureInfo.InvariantCulture);
        }
    }
}
