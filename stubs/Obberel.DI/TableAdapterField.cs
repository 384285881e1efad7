// Stand-in for the maker's Obberel.DI (not published): TableAdapterField, one column of a
// TableAdapter: its name, description, type, size, key and autonumber flags, and the value of the
// current row. Reading a value converts what the database returned to the property's type.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Obberel.DI
{
    public partial class TableAdapterField
    {
        private object _value;

        public string Name { get; set; }
        public string Description { get; set; }
        public DbType Type { get; set; }
        public int Size { get; set; }
        public int? Precision { get; set; }
        public bool IsKey { get; set; }
        public bool AutoNumber { get; set; }
        public bool IsRequired { get; set; }

        /// <summary>The column's name in a select list when it differs from Name.</summary>
        public string Alias { get; set; }

        /// <summary>The table the field belongs to; null for a free-standing field.</summary>
        public TableAdapter Table { get; set; }

        public bool Modified { get; set; }

        /// <summary>A column, or SQL text in the select list (its Value).</summary>
        public eFieldType FieldType { get; set; }

        /// <summary>A field of the class that has no column in the table.</summary>
        public bool Virtual { get; set; }

        /// <summary>A text column of the given size.</summary>
        /// <summary>A field with no column yet (read only where the caller's branch sets it).</summary>
        public TableAdapterField() : this(null, null, DbType.String)
        {
        }

        /// <summary>The alias of the query that reads this field's table (T0, T1, ...).</summary>
        public string TableAlias => Table?.QueryAlias;

        public TableAdapterField(string name, string description, int Size)
            : this(name, description, DbType.String, Size)
        {
        }

        /// <summary>A user field by its SAP Business One type.</summary>
        public TableAdapterField(string name, string description, SboAdoType type)
            : this(name, description, type == SboAdoType.SGv_Alpha ? DbType.String : DbType.Object)
        {
        }

        public TableAdapterField(string name, string description, int size, DbType type)
            : this(name, description, type, size)
        {
        }

        public TableAdapterField(string name, string description, DbType type, int size = 0, int? precision = null,
            bool key = false, bool autonumber = false, bool isPk = false, bool isRequired = false, bool isKey = false)
        {
            Name = name;
            Description = description ?? name;
            Type = type;
            Size = size;
            Precision = precision;
            IsKey = key || isPk || isKey;
            AutoNumber = autonumber;
            IsRequired = isRequired;
        }

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value is Enum ? Convert.ToInt32(value) : value;
                Modified = true;
                if (Table != null && Table.State == eState.None)
                    Table.State = eState.Modified;
            }
        }

        /// <summary>Sets the value read from the database without marking the field modified.</summary>
        internal void Load(object value)
        {
            _value = value == DBNull.Value ? null : value;
            Modified = false;
        }

        public bool IsNull => _value == null || _value == DBNull.Value;

        public string ColumnName => string.IsNullOrEmpty(Alias) ? Name : Alias;

        public int GetInt32() => ConvertTo<int>(_value);
        public long GetInt64() => ConvertTo<long>(_value);
        public short GetInt16() => ConvertTo<short>(_value);
        public decimal GetDecimal() => ConvertTo<decimal>(_value);
        public double GetDouble() => ConvertTo<double>(_value);
        public bool GetBoolean() => ConvertTo<bool>(_value);
        public bool GetBool() => GetBoolean();
        public DateTime GetDateTime() => ConvertTo<DateTime>(_value);
        public DateTime? GetDateTimeNull() => IsNull ? (DateTime?)null : GetDateTime();
        public string GetString() => IsNull ? string.Empty : Convert.ToString(_value, CultureInfo.InvariantCulture);
        public byte[] GetBytes() => _value as byte[];

        /// <summary>
        /// The value as T: null and DBNull give default(T); "Y"/"N" and numbers read as booleans;
        /// text in the invariant culture reads as numbers and dates; integers read as enums.
        /// </summary>
        public static T ConvertTo<T>(object value)
        {
            return (T)ConvertTo(value, typeof(T));
        }

        public static object ConvertTo(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;

            if (target.IsInstanceOfType(value))
                return value;

            if (target == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);

            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt32(value, CultureInfo.InvariantCulture));

            if (target == typeof(bool))
            {
                var text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
                if (text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("S", StringComparison.OrdinalIgnoreCase))
                    return true;
                if (text.Equals("N", StringComparison.OrdinalIgnoreCase) || text.Length == 0)
                    return false;
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var number))
                    return number != 0;
                return bool.Parse(text);
            }

            if (target == typeof(Guid))
                return Guid.Parse(value.ToString());

            if (value is string s && s.Trim().Length == 0)
                return Activator.CreateInstance(target);

            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        public TableAdapterField Clone()
        {
            return (TableAdapterField)MemberwiseClone();
        }

        public override string ToString() => Name + "=" + GetString();
    }

    public partial class TableAdapterFieldCollection : List<TableAdapterField>
    {
        /// <summary>Every column of the query's source is selected.</summary>
        public bool AllFields { get; set; }

        public TableAdapterFieldCollection()
        {
        }

        public TableAdapterFieldCollection(IEnumerable<TableAdapterField> fields) : base(fields)
        {
        }

        /// <summary>The field of that name, in any letter case; null when there is none.</summary>
        public TableAdapterField this[string name] =>
            this.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}

namespace Obberel.DI
{
    /// <summary>SAP Business One's field types (the user fields' ADO types); SGv_Alpha is text.</summary>
    public enum SboAdoType
    {
        SGv_Alpha
    }
}
