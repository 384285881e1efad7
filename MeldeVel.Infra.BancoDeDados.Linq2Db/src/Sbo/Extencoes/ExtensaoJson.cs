/*
 * Each AddNew overload writes at most one property into the given JsonObject and returns that same
 * object, so calls can be chained to build a payload step by step. The paired overloads run the
 * selector on both the in-memory and the stored instance, compare the results with object.Equals,
 * and add the in-memory value only when they differ. The single-value overloads either filter out
 * empty values or add the value unconditionally. Dates become "yyyy-MM-dd" strings, booleans
 * become tYES or tNO, and decimal selectors are sent as doubles.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using SimpleJson;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes
{
    /// <summary>
    /// AddNew overloads build Service Layer payloads. The pairs that take a stored value add the
    /// property only when it differs from the in-memory value, so a PATCH sends only the changes.
    /// </summary>
    public static class ExtensaoJson
    {
        /// <summary>
        /// Decimal values are compared as decimals but sent as doubles.
        /// </summary>
        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, T propriedadeBanco, Func<T, decimal> func)
        {
            // The comparison uses the decimal values themselves, so 1.50m and 1.5m are equal under
            // decimal.Equals and nothing is added. The conversion to double happens only when the
            // value is written.
            var valorMemoria = func(propriedadeMemoria);
            var valorBanco = func(propriedadeBanco);

            if (object.Equals(valorMemoria, valorBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria.To<double>());
            return obj;
        }

        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, T propriedadeBanco, Func<T, double> func)
        {
            var valorMemoria = func(propriedadeMemoria);
            var valorBanco = func(propriedadeBanco);

            // Double equality here is exact. For example, a computed 0.1 + 0.2 differs from a
            // stored 0.3, so the property is sent even though the two print almost alike.
            if (object.Equals(valorMemoria, valorBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria.To<double>());
            return obj;
        }

        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, T propriedadeBanco, Func<T, string> func)
        {
            var valorMemoria = func(propriedadeMemoria);
            var valorBanco = func(propriedadeBanco);

            // Strings compare by value, but null and "" are different. A memory value of ""
            // against a stored null is therefore added as an empty string.
            if (object.Equals(valorMemoria, valorBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }

        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, T propriedadeBanco, Func<T, int> func)
        {
            var valorMemoria = func(propriedadeMemoria);
            var valorBanco = func(propriedadeBanco);

            if (object.Equals(valorMemoria, valorBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }

        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, T propriedadeBanco, Func<T, DateTime> func)
        {
            var valorMemoria = func(propriedadeMemoria);
            var valorBanco = func(propriedadeBanco);

            // DateTime equality includes the time of day, while only the date is written. Two
            // values on the same day but at different hours still add the property, carrying an
            // unchanged date.
            if (object.Equals(valorMemoria, valorBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria.ToString("yyyy-MM-dd"));
            return obj;
        }

        /// <summary>
        /// Without a stored value, empty strings and zero ints are left out entirely rather than
        /// sent.
        /// </summary>
        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, Func<T, string> func)
        {
            var valorMemoria = func(propriedadeMemoria);

            // Only null and "" are skipped; whitespace such as " " is still added.
            if (string.IsNullOrEmpty(valorMemoria) == false)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }

        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, Func<T, int> func)
        {
            var valorMemoria = func(propriedadeMemoria);

            // Negative numbers are added; only zero is left out.
            if (valorMemoria != 0)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }


        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, T propriedadeBanco, Func<T, bool> func)
        {
            var valorMemoria = func(propriedadeMemoria);
            var valorBanco = func(propriedadeBanco);

            // Booleans are sent as the DI enum names tYES and tNO.
            var valor = valorMemoria ? "tYES" : "tNO";

            // The tYES/tNO text is built before the check, but it is added only when the two
            // booleans differ.
            if (object.Equals(valorMemoria, valorBanco) == false)
                obj.Add(nomeDaPropriedade, valor);
            return obj;
        }

        /// <summary>
        /// This overload always adds the property, even when the value is false.
        /// </summary>
        public static JsonObject AddNew<T>(this JsonObject obj, string nomeDaPropriedade, T propriedadeMemoria, Func<T, bool> func)
        {
            var valorMemoria = func(propriedadeMemoria);
            string valor = valorMemoria ? "tYES" : "tNO";
            obj.Add(nomeDaPropriedade, valor);
            return obj;
        }


        public static JsonObject AddNew(this JsonObject obj, string nomeDaPropriedade, string valorMemoria, string valorDoBanco = null)
        {
            // With the default stored value of null, a null memory value is skipped and any
            // non-null string, including "", is added.
            if (object.Equals(valorMemoria, valorDoBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }
        public static JsonObject AddNew(this JsonObject obj, string nomeDaPropriedade, int valorMemoria, int? valorDoBanco = null)
        {
            // With a null stored value, object.Equals(int, null) is false, so the property is
            // always added.
            if (object.Equals(valorMemoria, valorDoBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }

        public static JsonObject AddNew(this JsonObject obj, string nomeDaPropriedade, decimal valorMemoria, decimal? valorDoBanco = null)
        {
            // A nullable with a value boxes as a plain decimal, so 2.0m and 2m compare equal.
            // Unlike the selector overload, this one writes the decimal as it is rather than as a
            // double.
            if (object.Equals(valorMemoria, valorDoBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }

        public static JsonObject AddNew(this JsonObject obj, string nomeDaPropriedade, double valorMemoria, double? valorDoBanco = null)
        {
            if (object.Equals(valorMemoria, valorDoBanco) == false)
                obj.Add(nomeDaPropriedade, valorMemoria);
            return obj;
        }

        public static JsonObject AddNew(this JsonObject obj, string nomeDaPropriedade, object valorMemoria, object valorDoBanco = null)
        {
            // Equality uses the runtime types of the boxed values. For example, an int 1 against a
            // long 1 is unequal, so the property is added.
            if (object.Equals(valorMemoria, valorDoBanco) == false)
            {
                object resultado = valorMemoria;
                // Boxed doubles are sent as invariant-culture strings, so a comma is never used as
                // the decimal separator.
                if (valorMemoria?.GetType() == typeof(double))
                    resultado = Convert.ToDouble(valorMemoria).ToString(System.Globalization.CultureInfo.InvariantCulture);
                obj.Add(nomeDaPropriedade, resultado);
            }
            return obj;
        }
    }
}
