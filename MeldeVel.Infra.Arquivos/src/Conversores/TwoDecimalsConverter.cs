/*
 * Same implied-decimal scheme with two places, except that NULL reads as 0 and writing uses Int64.
 * "12345" reads as 123.45, and 123.45 writes back as "12345".
 */
using System;
using System.Globalization;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    public class TwoDecimalsConverter : ConverterBase
    {
        public const int MDecimals = 2;
        private readonly decimal _divisor = (decimal)Math.Pow(10, MDecimals);

        public override object StringToField(string from)
        {
            return Convert.ToDecimal(decimal.Parse(from.Replace("NULL", "0")) / _divisor);
        }

        public override string FieldToString(object fieldValue)
        {
            return Convert.ToInt64(Convert.ToDecimal(fieldValue) * _divisor).ToString(CultureInfo.InvariantCulture);
        }
    }
}
