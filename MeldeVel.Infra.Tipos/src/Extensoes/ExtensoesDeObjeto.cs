using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using MeldeVel.Infra.Tipos.LogsCadastro;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Copies of records and the comparison of a record with its stored version, field by field,
    /// for the change log.
    /// </summary>
    public static class ExtensoesDeObjeto
    {
        private static readonly MethodInfo MemberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>A deep copy: nested objects and lists are copied too, so changing the copy
        /// never reaches the original. Strings, delegates and value fields are shared as they are.</summary>
        public static T Copy<T>(this T objeto) => (T)CopiaProfunda(objeto, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));

        public static T Copy2<T>(this T objeto) => objeto.Copy();

        /// <summary>True when every simple public property (numbers, text, dates, enums) holds
        /// equal values in both, apart from the names in <paramref name="ignorar"/>.</summary>
        public static bool PublicInstancePropertiesEqual<T>(this T objeto, T outro, params string[] ignorar) where T : class
        {
            if (objeto == null || outro == null) return ReferenceEquals(objeto, outro);
            return !objeto.PropriedadePublicaDiferente(outro, ignorar).Any();
        }

        /// <summary>
        /// One log entry per simple public property whose value differs between
        /// <paramref name="novo"/> and <paramref name="antigo"/> (the stored version), with Classe
        /// the record's class name, Campo the property and both values as text.
        /// </summary>
        public static List<LogCadastro> PropriedadePublicaDiferente<T>(this T novo, T antigo, params string[] ignorar) where T : class
        {
            var tipo = (novo ?? antigo)?.GetType() ?? typeof(T);
            var logs = new List<LogCadastro>();
            foreach (var propriedade in PropriedadesSimples(tipo))
            {
                if (ignorar != null && ignorar.Contains(propriedade.Name)) continue;
                var valorNovo = novo == null ? null : propriedade.GetValue(novo, null);
                var valorAntigo = antigo == null ? null : propriedade.GetValue(antigo, null);
                if (Equals(valorNovo, valorAntigo)) continue;
                logs.Add(new LogCadastro
                {
                    Classe = tipo.Name,
                    Campo = propriedade.Name,
                    ValorAntigo = valorAntigo?.ToString(),
                    ValorNovo = valorNovo?.ToString()
                });
            }
            return logs;
        }

        /// <summary>The items of <paramref name="lista"/> that have a counterpart in
        /// <paramref name="outros"/> (paired by <paramref name="mesmo"/>) whose simple properties
        /// differ from it.</summary>
        public static List<T> ObterDiferentesPor<T>(this IEnumerable<T> lista, IEnumerable<T> outros, Func<T, T, bool> mesmo, params string[] ignorar) where T : class
        {
            var outrosLista = outros?.ToList() ?? new List<T>();
            return (lista ?? Enumerable.Empty<T>())
                .Where(item =>
                {
                    var outro = outrosLista.FirstOrDefault(o => mesmo(item, o));
                    return outro != null && !item.PublicInstancePropertiesEqual(outro, ignorar);
                })
                .ToList();
        }

        /// <summary>The change log of each item of <paramref name="lista"/> against its
        /// counterpart in <paramref name="outros"/>; an item with no counterpart is logged against
        /// empty values.</summary>
        public static List<LogCadastro> ObterDiferentesParaLog<T>(this IEnumerable<T> lista, IEnumerable<T> outros, Func<T, T, bool> mesmo, params string[] ignorar) where T : class
        {
            var outrosLista = outros?.ToList() ?? new List<T>();
            return (lista ?? Enumerable.Empty<T>())
                .SelectMany(item => item.PropriedadePublicaDiferente(outrosLista.FirstOrDefault(o => mesmo(item, o)), ignorar))
                .ToList();
        }

        public static bool IsZeroOrNull<T>(this IEnumerable<T> lista) => lista == null || !lista.Any();

        /// <summary>The object's text, or an empty string when it is null.</summary>
        public static string EmptyIfNull(this object objeto) => objeto?.ToString() ?? string.Empty;

        /// <summary>Runs the action on the object and gives the object back, for use inside an initializer list.</summary>
        public static T With<T>(this T objeto, Action<T> acao)
        {
            acao(objeto);
            return objeto;
        }

        private static IEnumerable<PropertyInfo> PropriedadesSimples(Type tipo)
        {
            return tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && EhSimples(p.PropertyType));
        }

        private static bool EhSimples(Type tipo)
        {
            tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            return tipo.IsPrimitive || tipo.IsEnum || tipo == typeof(string) || tipo == typeof(decimal)
                   || tipo == typeof(DateTime) || tipo == typeof(DateTimeOffset) || tipo == typeof(TimeSpan) || tipo == typeof(Guid);
        }

        private static object CopiaProfunda(object original, IDictionary<object, object> copiados)
        {
            if (original == null) return null;
            var tipo = original.GetType();
            if (tipo.IsPrimitive || tipo.IsEnum || original is string || original is decimal || original is Delegate || original is Type) return original;
            if (copiados.TryGetValue(original, out var jaCopiado)) return jaCopiado;

            if (original is Array array)
            {
                var copiaArray = (Array)array.Clone();
                copiados[original] = copiaArray;
                if (!tipo.GetElementType().IsPrimitive)
                    for (var i = 0; i < array.Length; i++)
                        copiaArray.SetValue(CopiaProfunda(array.GetValue(i), copiados), i);
                return copiaArray;
            }

            var copia = MemberwiseClone.Invoke(original, null);
            copiados[original] = copia;
            for (var t = tipo; t != null; t = t.BaseType)
            {
                foreach (var campo in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (campo.FieldType.IsPrimitive || campo.FieldType.IsEnum) continue;
                    campo.SetValue(copia, CopiaProfunda(campo.GetValue(original), copiados));
                }
            }
            return copia;
        }

        private sealed class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }
    }
}
