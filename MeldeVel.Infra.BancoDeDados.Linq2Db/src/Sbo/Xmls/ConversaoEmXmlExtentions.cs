/*
 * Builds XML text in a StringBuilder, writing each property as an element named after it. Most
 * Append overloads project the in-memory and stored objects through func and write the element
 * only when the two results differ or a force flag is set, so only changed fields appear.
 * Overloads with no stored value always write. Numbers use the invariant culture, dates yyyyMMdd
 * and booleans the BoYesNoEnum names. Callers nest AppendXmlBomFor, AppendGroup and AppendRow
 * lambdas, so each closing tag follows the content its lambda wrote.
 */
using System;
using System.Globalization;
using System.Text;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Xmls
{
    public static class ConversaoEmXmlExtentions
    {
        /// <summary>
        /// Writes the XML declaration, then BOM, BO and AdmInfo, with the caller's content placed
        /// inside BO after AdmInfo; obj 17 gives
        /// &lt;AdmInfo&gt;&lt;Object&gt;17&lt;/Object&gt;&lt;Version&gt;2&lt;/Version&gt;&lt;/AdmInfo&gt;.
        /// </summary>
        public static StringBuilder AppendXmlBomFor(this StringBuilder stringBuilder, int obj, Action<StringBuilder> append)
        {
            stringBuilder.Append("<?xml version=\"1.0\" encoding=\"UTF-16\"?>");
            stringBuilder.AppendGroup("BOM", bom =>
            {
                bom.AppendGroup("BO", bo =>
                {
                    // These calls resolve to the string overload with no stored value, so both
                    // elements are always written.
                    bo.AppendGroup("AdmInfo", admInfo => { admInfo.Append("Object", obj.ToString()).Append("Version", "2"); });

                    append(bo);
                });
            });

            return stringBuilder;
        }

        /// <summary>
        /// The lambda writes into the same builder between the opening and closing tags, and the
        /// builder is returned for chaining.
        /// </summary>
        public static StringBuilder AppendGroup(this StringBuilder stringBuilder, string name, Action<StringBuilder> append)
        {
            stringBuilder.Append($"<{name}>");
            append(stringBuilder);
            stringBuilder.Append($"</{name}>");
            return stringBuilder;
        }

        public static StringBuilder AppendRow(this StringBuilder stringBuilder, Action<StringBuilder> append)
        {
            stringBuilder.Append("<row>");
            append(stringBuilder);
            stringBuilder.Append("</row>");
            return stringBuilder;
        }


        /// <summary>
        /// Both sides are projected to int; with memory 5 and stored 5 nothing is written unless
        /// force is true, which gives &lt;Name&gt;5&lt;/Name&gt;.
        /// </summary>
        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, int> func, bool force)
        {
            var m = func(memory);
            var db = func(fromDb);

            if (!Equals(m, db) | force)
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m.ToString(CultureInfo.InvariantCulture));
            return stringBuilder;
        }

        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, int> func)
        {
            var m = func(memory);
            var db = func(fromDb);

            // With no force flag, equal projections leave the builder unchanged.
            if (!Equals(m, db))
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m);
            return stringBuilder;
        }

        /// <summary>
        /// When no stored value is passed, it is null, so any non-null memory value is written.
        /// Only &amp;, &lt; and &gt; are escaped here.
        /// </summary>
        public static StringBuilder Append(this StringBuilder stringBuilder, string propertyName, string memory, string fromdbValue = null)
        {
            // The comparison is ordinal and case-sensitive; a null memory value against stored
            // text writes an empty element, because formatting treats the null argument as empty.
            if (!Equals(memory, fromdbValue))
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, memory?.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
            return stringBuilder;
        }


        public static StringBuilder Append(this StringBuilder stringBuilder, string propertyName, object memory, object fromdbValue = null)
        {
            // Equals on boxed values also compares their types, so an int 1 against a long 1
            // counts as different and is written.
            if (!Equals(memory, fromdbValue))
            {
                var b = memory;
                // Only double is formatted with the invariant culture here, so 1.5 is written as
                // 1.5 under any culture; other types use default formatting.
                if (memory?.GetType() == typeof(double))
                    b = Convert.ToDouble(memory).ToString(CultureInfo.InvariantCulture);
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, b);
            }

            return stringBuilder;
        }

        /// <summary>
        /// The stored value is never compared, so this element is always written, as tYES or tNO.
        /// </summary>
        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, bool> func)
        {
            var m = func(memory);
            stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m ? SAPbobsCOM.BoYesNoEnum.tYES : SAPbobsCOM.BoYesNoEnum.tNO);
            return stringBuilder;
        }

        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, string> func)
        {
            var m = func(memory);
            var db = func(fromDb);

            // Null, empty or whitespace on both sides counts as no value, so nothing is written.
            if (string.IsNullOrWhiteSpace(m) && string.IsNullOrWhiteSpace(db))
            {
                return stringBuilder;
            }

            // Case is ignored, so memory "abc" against stored "ABC" writes nothing.
            if (!string.Equals(m, db, StringComparison.OrdinalIgnoreCase))
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m.EncodeXml());
            return stringBuilder;
        }

        /// <summary>
        /// No comparison is made; the element is always written.
        /// </summary>
        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, Func<T, string> func)
        {
            var m = func(memory);

            stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m.EncodeXml());
            return stringBuilder;
        }

        /// <summary>
        /// Always written, using default int formatting.
        /// </summary>
        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, Func<T, int> func)
        {
            var m = func(memory);

            stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m);
            return stringBuilder;
        }

        /// <summary>
        /// Always written, using the invariant culture.
        /// </summary>
        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, Func<T, double> func)
        {
            var m = func(memory);

            stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m.ToString(CultureInfo.InvariantCulture));
            return stringBuilder;
        }

        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, DateTime> func)
        {
            var m = func(memory);
            var db = func(fromDb);

            // Equals compares the full DateTime, so two values on the same day at different times
            // count as different and the date is written.
            if (!Equals(m, db))
                stringBuilder.AppendFormat("<{0}>{1:yyyyMMdd}</{0}>", propertyName, m);
            return stringBuilder;
        }

        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, DateTime?> func)
        {
            var m = func(memory);
            var db = func(fromDb);

            // A null memory value against a stored date writes an empty element; when both are
            // null nothing is written.
            if (!Equals(m, db))
                stringBuilder.AppendFormat("<{0}>{1:yyyyMMdd}</{0}>", propertyName, m);
            return stringBuilder;
        }

        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, double> func, bool soDava = false)
        {
            var m = func(memory);
            var db = func(fromDb);

            // soDava forces the write like force does elsewhere; comparison is exact, so any tiny
            // floating-point difference is written.
            if (!Equals(m, db) | soDava)
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m.ToString(CultureInfo.InvariantCulture));
            return stringBuilder;
        }

        public static StringBuilder Append<T>(this StringBuilder stringBuilder, string propertyName, T memory, T fromDb, Func<T, decimal> func, bool force = false)
        {
            var m = func(memory);
            var db = func(fromDb);

            // Decimal equality ignores scale, so 1.0m against 1.00m writes nothing, while a
            // written value keeps its own scale.
            if (!Equals(m, db) | force)
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, m.ToString(CultureInfo.InvariantCulture));
            return stringBuilder;
        }


        public static StringBuilder AppendUserFields(this StringBuilder stringBuilder, System.Collections.Generic.Dictionary<string, object> memory, System.Collections.Generic.Dictionary<string, object> dbValue, bool force = false)
        {
            // Only keys in memory are visited, so fields present only in dbValue are never
            // written; a missing stored key leaves value null, so any non-null memory value is
            // written.
            foreach (var item in memory)
            {
                dbValue.TryGetValue(item.Key, out var value);
                AppendUserField(stringBuilder, item.Key, item.Value, value, force);
            }

            return stringBuilder;
        }

        public static StringBuilder AppendUserField(this StringBuilder stringBuilder, string propertyName, object memoryValue, object fromDbValue, bool force = false)
        {
            // The value uses default formatting with no culture or escaping step, and a null
            // memoryValue writes an empty element.
            if (!Equals(memoryValue, fromDbValue) | force)
                stringBuilder.AppendFormat("<{0}>{1}</{0}>", propertyName, memoryValue);
            return stringBuilder;
        }
    }
}
