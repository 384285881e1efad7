// Stand-in for the maker's Obberel.Framework (not published): ConvertExtentions, the conversions
// its callers use: To<T> (null and DBNull give default(T); enums to and from numbers; text read in
// the invariant culture, a date's in the machine's; "Y"/"N" as booleans) and Fmt (string.Format as an extension); the
// text, date and collection helpers; Base64ToImage (the image a base64 text holds) and the percentage check.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Obberel.Framework
{
    public static class ConvertExtentions
    {
        public static T To<T>(this object value)
        {
            var type = typeof(T);
            var target = Nullable.GetUnderlyingType(type) ?? type;

            if (value == null || value == DBNull.Value)
                return default(T);
            if (target.IsInstanceOfType(value))
                return (T)value;
            if (target.IsEnum)
                return (T)Enum.ToObject(target, value is string s ? (int)decimal.Parse(s, CultureInfo.InvariantCulture) : Convert.ToInt32(value, CultureInfo.InvariantCulture));
            if (target == typeof(string))
                return (T)(object)Convert.ToString(value, CultureInfo.InvariantCulture);
            if (target == typeof(bool) && value is string flag)
            {
                flag = flag.Trim();
                if (flag.Length == 0 || flag.Equals("N", StringComparison.OrdinalIgnoreCase) || flag == "0")
                    return (T)(object)false;
                if (flag.Equals("Y", StringComparison.OrdinalIgnoreCase) || flag == "1")
                    return (T)(object)true;
            }

            if (value is string text && text.Trim().Length == 0)
                return default(T);
            if (value is Enum)
                value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            // A date typed or shown in a screen's field is read in the machine's culture, as the field shows it.
            if (target == typeof(DateTime) && value is string data)
                return (T)(object)DateTime.Parse(data, CultureInfo.CurrentCulture);

            return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        public static string Fmt(this string format, params object[] args) => string.Format(format, args);

        /// <summary>True for null or a sequence without items.</summary>
        public static bool IsEmpty<T>(this System.Collections.Generic.IEnumerable<T> list) =>
            list == null || !System.Linq.Enumerable.Any(list);

        /// <summary>The day's first moment, 00:00:00.</summary>
        public static DateTime FirstHour(this DateTime date) => date.Date;

        /// <summary>The day's last second, 23:59:59.</summary>
        public static DateTime LastHour(this DateTime date) => date.Date.AddDays(1).AddSeconds(-1);

        // Text helpers that 008's slips, remittances and e-mails call.
        /// <summary>The text without diacritics (ç → c, ã → a); null stays null.</summary>
        public static string NoAccents(this string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var sb = new System.Text.StringBuilder();
            foreach (var c in text.Normalize(System.Text.NormalizationForm.FormD))
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            return sb.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }

        /// <summary>At most the first length characters.</summary>
        public static string MaxLength(this string text, int length) =>
            text == null || text.Length <= length ? text : text.Substring(0, length);

        /// <summary>Left-padded with zeros to length.</summary>
        public static string AddZerosTheLeft(this string text, int length) => (text ?? string.Empty).PadLeft(length, '0');

        /// <summary>Each of the characters replaced by replacement.</summary>
        public static string RemoveCharacter(this string text, string characters, string replacement)
        {
            if (string.IsNullOrEmpty(text)) return text;
            foreach (var c in characters) text = text.Replace(c.ToString(), replacement);
            return text;
        }

        public static void CheckForArgumentNull(this object value, string name)
        {
            if (value == null || value is string s && s.Length == 0) throw new ArgumentNullException(name);
        }


        public static bool IsZeroOrNull<T>(this System.Collections.Generic.ICollection<T> list) => list == null || list.Count == 0;

        /// <summary>Right-padded with spaces to length.</summary>
        public static string AddSpaceWhite(this string text, int length) => (text ?? string.Empty).PadRight(length, ' ');

        public static Image Base64ToImage(this string base64)
        {
            var bytes = Convert.FromBase64String(base64);
            using var stream = new MemoryStream(bytes);
            // Image.FromStream keeps reading the stream: copy it into a bitmap that owns its pixels.
            using var image = Image.FromStream(stream);
            return new Bitmap(image);
        }

        /// <summary>Throws when the value is not a percentage, that is outside 0 to 100.</summary>
        public static void ThowExceptionIfNotPercentValue(this decimal value)
        {
            if (value < 0m || value > 100m)
                throw new Exception($"O valor {value} não é um percentual válido (de 0 a 100).");
        }
    }
}

namespace Obberel.Framework
{
    /// <summary>Argument checks.</summary>
    public static class ExpHelper
    {
        public static void CheckForArgumentNull(object value, string name) => value.CheckForArgumentNull(name);
    }
}
