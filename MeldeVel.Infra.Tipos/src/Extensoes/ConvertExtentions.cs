using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Small conversion and emptiness helpers shared across the infrastructure types.
    /// </summary>
    public static partial class ConvertExtentions
    {
        /// <summary>Converts in the current culture; null, DBNull and blank text give default(T).</summary>
        public static T To<T>(this object value) => To<T>(value, null);

        /// <summary>To&lt;T&gt; with a chosen culture. Also the form found by files that import
        /// this class with "using static" and call To&lt;int&gt;(valor) by its simple name, which
        /// does not see extension methods.</summary>
        public static T To<T>(object value, IFormatProvider formato = null)
        {
            if (value == null || value is DBNull || value is string texto && typeof(T) != typeof(string) && texto.Trim().Length == 0)
                return default(T);
            return (T)Convert.ChangeType(value, typeof(T), formato);
        }

        /// <summary>Converts to <paramref name="tipo"/> for a value read from the database:
        /// null or DBNull gives the type's default (null for classes and Nullable), a Nullable
        /// target converts to its underlying type, an enum target takes the number.</summary>
        public static object To(this object value, Type tipo)
        {
            if (value == null || value is DBNull)
                return tipo.IsValueType && Nullable.GetUnderlyingType(tipo) == null ? Activator.CreateInstance(tipo) : null;
            var alvo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (alvo.IsInstanceOfType(value)) return value;
            if (alvo.IsEnum) return Enum.ToObject(alvo, Convert.ChangeType(value, Enum.GetUnderlyingType(alvo), null));
            return Convert.ChangeType(value, alvo, null);
        }

        public static bool IsEmpty<T>(this IEnumerable<T> list)
        {
            return !list.Any();
        }

        /// <summary>Takes the accents off letters ("São João" gives "Sao Joao"); null stays null.</summary>
        public static string NoAccents(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            var decomposto = texto.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder(decomposto.Length);
            foreach (var c in decomposto)
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>Replaces each of the characters in <paramref name="caracteres"/> by
        /// <paramref name="substituto"/>: "1.234,56".RemoveCharacter(",.") gives "123456".</summary>
        public static string RemoveCharacter(this string texto, string caracteres, string substituto = "")
        {
            if (string.IsNullOrEmpty(texto) || string.IsNullOrEmpty(caracteres)) return texto;
            var sb = new StringBuilder(texto.Length);
            foreach (var c in texto)
                if (caracteres.IndexOf(c) >= 0) sb.Append(substituto);
                else sb.Append(c);
            return sb.ToString();
        }

        /// <summary>string.Format with the text as the format.</summary>
        public static string Fmt(this string formato, params object[] argumentos)
        {
            return string.Format(formato, argumentos);
        }
    }
}
