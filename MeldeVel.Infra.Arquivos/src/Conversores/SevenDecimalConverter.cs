/*
 * Reads implied-decimal numbers by dividing by 10^7, and writes them back multiplied and converted
 * to Int32. "123456789" reads as 12.3456789, and values above 214.7483647 throw OverflowException
 * when written.
 */
using System;
using System.Globalization;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    public class SevenDecimalConverter : ConverterBase
    {
        public const int MDecimals = 7;
        private readonly decimal _divisor = (decimal)Math.Pow(10, MDecimals);

        public override object StringToField(string from)
        {
            return Convert.ToDecimal(decimal.Parse(from) / _divisor);
        }

        public override string FieldToString(object fieldValue)
        {
            return (Convert.ToInt32(Convert.ToDecimal(fieldValue) * _divisor)).ToString(CultureInfo.InvariantCulture);
        }
    }
}
