// Stand-in for the maker's Obberel.UI library (not published): a combo's EditValue (its selected ValidValue) converts
// to the text of its value, as the forms read it (`EditValue.To<string>()`); other conversions go through that text.
using System;

namespace Obberel.UI
{
    public partial class ValidValue : IConvertible
    {
        public TypeCode GetTypeCode() => TypeCode.Object;
        public string ToString(IFormatProvider? provider) => Text;
        public object ToType(Type conversionType, IFormatProvider? provider) => Convert.ChangeType(Text, conversionType, provider);
        public bool ToBoolean(IFormatProvider? provider) => Convert.ToBoolean(Text, provider);
        public byte ToByte(IFormatProvider? provider) => Convert.ToByte(Text, provider);
        public char ToChar(IFormatProvider? provider) => Convert.ToChar(Text, provider);
        public DateTime ToDateTime(IFormatProvider? provider) => Convert.ToDateTime(Text, provider);
        public decimal ToDecimal(IFormatProvider? provider) => Convert.ToDecimal(Text, provider);
        public double ToDouble(IFormatProvider? provider) => Convert.ToDouble(Text, provider);
        public short ToInt16(IFormatProvider? provider) => Convert.ToInt16(Text, provider);
        public int ToInt32(IFormatProvider? provider) => Convert.ToInt32(Text, provider);
        public long ToInt64(IFormatProvider? provider) => Convert.ToInt64(Text, provider);
        public sbyte ToSByte(IFormatProvider? provider) => Convert.ToSByte(Text, provider);
        public float ToSingle(IFormatProvider? provider) => Convert.ToSingle(Text, provider);
        public ushort ToUInt16(IFormatProvider? provider) => Convert.ToUInt16(Text, provider);
        public uint ToUInt32(IFormatProvider? provider) => Convert.ToUInt32(Text, provider);
        public ulong ToUInt64(IFormatProvider? provider) => Convert.ToUInt64(Text, provider);
    }
}
