// Stand-in for Nancy's DynamicDictionary: route captures and query values, read as `parameters.name` or
// `Request.Query["name"]`; a missing name gives an empty value (HasValue false) that converts to the type's default.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;

namespace Nancy
{
    public partial class DynamicDictionary : DynamicObject
    {
        private readonly Dictionary<string, DynamicDictionaryValue> _valores =
            new Dictionary<string, DynamicDictionaryValue>(StringComparer.OrdinalIgnoreCase);

        public DynamicDictionaryValue this[string name]
        {
            get => _valores.TryGetValue(name, out var valor) ? valor : new DynamicDictionaryValue(null);
            set => _valores[name] = value ?? new DynamicDictionaryValue(null);
        }

        public void Add(string name, object value) => _valores[name] = new DynamicDictionaryValue(value);

        public bool ContainsKey(string name) => _valores.ContainsKey(name);

        public IEnumerable<string> Keys => _valores.Keys;

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value as DynamicDictionaryValue ?? new DynamicDictionaryValue(value);
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            result = this[Convert.ToString(indexes[0], CultureInfo.InvariantCulture)];
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames() => _valores.Keys;
    }

    public partial class DynamicDictionaryValue : DynamicObject, IConvertible, IEquatable<DynamicDictionaryValue>
    {
        public DynamicDictionaryValue(object value)
        {
            Value = value;
        }

        public object Value { get; }
        public bool HasValue => Value != null;

        /// <summary>
        /// This stub does not catch a failed conversion, so text that does not parse as T throws;
        /// Nancy's TryParse returns defaultValue instead.
        /// </summary>
        public T TryParse<T>(T defaultValue = default) => HasValue ? (T)ConverterPara(typeof(T)) : defaultValue;

        // As Nancy's own: the stored value cast to T (no parsing), or the default when there is none.
        public T Default<T>(T defaultValue = default) => HasValue ? (T)Value : defaultValue;

        private object ConverterPara(Type tipo)
        {
            var alvo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (!HasValue)
                return tipo.IsValueType && Nullable.GetUnderlyingType(tipo) == null ? Activator.CreateInstance(tipo) : null;
            if (alvo.IsInstanceOfType(Value)) return Value;
            if (alvo == typeof(object)) return Value;
            var texto = Convert.ToString(Value, CultureInfo.InvariantCulture);
            if (alvo == typeof(string)) return texto;
            if (alvo.IsEnum) return Enum.Parse(alvo, texto, true);
            if (alvo == typeof(Guid)) return Guid.Parse(texto);
            if (alvo == typeof(bool) && (texto == "1" || texto == "0")) return texto == "1";
            if (alvo == typeof(DateTime)) return DateTime.Parse(texto, CultureInfo.CurrentCulture);
            return Convert.ChangeType(texto, alvo, CultureInfo.InvariantCulture);
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            result = ConverterPara(binder.Type);
            return true;
        }

        public override bool TryBinaryOperation(BinaryOperationBinder binder, object arg, out object result)
        {
            switch (binder.Operation)
            {
                case System.Linq.Expressions.ExpressionType.Equal:
                    result = Equals(arg);
                    return true;
                case System.Linq.Expressions.ExpressionType.NotEqual:
                    result = !Equals(arg);
                    return true;
                case System.Linq.Expressions.ExpressionType.Add when arg is string s:
                    result = ToString() + s;
                    return true;
            }
            result = null;
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj is DynamicDictionaryValue outro) return Equals(outro);
            if (obj == null) return !HasValue;
            if (!HasValue) return false;
            try
            {
                return Equals(ConverterPara(obj.GetType()), obj);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                return false;
            }
        }

        public bool Equals(DynamicDictionaryValue other) => other != null && Equals(other.Value);

        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        public override string ToString() => Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture);

        public static bool operator ==(DynamicDictionaryValue a, object b) => a is null ? b == null : a.Equals(b);
        public static bool operator !=(DynamicDictionaryValue a, object b) => !(a == b);

        public static implicit operator string(DynamicDictionaryValue v) => v?.ToString();
        public static implicit operator int(DynamicDictionaryValue v) => (int)v.ConverterPara(typeof(int));
        public static implicit operator int?(DynamicDictionaryValue v) => (int?)v.ConverterPara(typeof(int?));
        public static implicit operator long(DynamicDictionaryValue v) => (long)v.ConverterPara(typeof(long));
        public static implicit operator decimal(DynamicDictionaryValue v) => (decimal)v.ConverterPara(typeof(decimal));
        public static implicit operator double(DynamicDictionaryValue v) => (double)v.ConverterPara(typeof(double));
        public static implicit operator bool(DynamicDictionaryValue v) => (bool)v.ConverterPara(typeof(bool));
        public static implicit operator DateTime(DynamicDictionaryValue v) => (DateTime)v.ConverterPara(typeof(DateTime));
        public static implicit operator Guid(DynamicDictionaryValue v) => (Guid)v.ConverterPara(typeof(Guid));

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => (bool)ConverterPara(typeof(bool));
        byte IConvertible.ToByte(IFormatProvider provider) => (byte)ConverterPara(typeof(byte));
        char IConvertible.ToChar(IFormatProvider provider) => (char)ConverterPara(typeof(char));
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => (DateTime)ConverterPara(typeof(DateTime));
        decimal IConvertible.ToDecimal(IFormatProvider provider) => (decimal)ConverterPara(typeof(decimal));
        double IConvertible.ToDouble(IFormatProvider provider) => (double)ConverterPara(typeof(double));
        short IConvertible.ToInt16(IFormatProvider provider) => (short)ConverterPara(typeof(short));
        int IConvertible.ToInt32(IFormatProvider provider) => (int)ConverterPara(typeof(int));
        long IConvertible.ToInt64(IFormatProvider provider) => (long)ConverterPara(typeof(long));
        sbyte IConvertible.ToSByte(IFormatProvider provider) => (sbyte)ConverterPara(typeof(sbyte));
        float IConvertible.ToSingle(IFormatProvider provider) => (float)ConverterPara(typeof(float));
        string IConvertible.ToString(IFormatProvider provider) => ToString();
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) => ConverterPara(conversionType);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => (ushort)ConverterPara(typeof(ushort));
        uint IConvertible.ToUInt32(IFormatProvider provider) => (uint)ConverterPara(typeof(uint));
        ulong IConvertible.ToUInt64(IFormatProvider provider) => (ulong)ConverterPara(typeof(ulong));
    }
}
