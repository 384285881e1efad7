/*
 * Reads implied-decimal numbers by dividing by 10^5, and writes them back multiplied and converted
 * to Int32. "123456" reads as 1.23456, and values above 21474.83647 throw OverflowException when
 * written.
 */
using System;
using System.Globalization;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    public class FiveDecimalsConverter : ConverterBase
    {
        public const int MDecimals = 5;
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
