/*
 * Builds LINQ predicates at runtime from a property name given as text and a loosely typed value,
 * for filters where the caller chooses the field. The value is first converted to the property's
 * underlying type, and the code falls back to that type's default when conversion fails. The
 * contains form then compares text, while the equality form compares typed values.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public static class ExtencoesParaLambdaDinamica
    {
        public static Expression<Func<T, bool>> ObterExpressaoDinamicaQueContenha<T>(this string propriedade, object valor)
        {
            var parametro = Expression.Parameter(typeof(T), "t");

            // Expression.Property throws ArgumentException when T has no property of that name.
            var propriedadeEncapsulada = Expression.Property(parametro, propriedade);

            // Only a plain bool property is routed to equality; a bool? has the type name
            // "Nullable`1" and stays on the text path.
            if(propriedadeEncapsulada.Type.Name.Equals("Boolean"))
                return ObterExpressaoDinamicaDeIgualdade<T>(propriedade, valor);

            object valorConvertido;
            var tipoDestino = Nullable.GetUnderlyingType(propriedadeEncapsulada.Type) ?? propriedadeEncapsulada.Type;
            try
            {
                // Example: for an int property, "12" converts to 12, giving t =>
                // t.Id.ToString().Contains("12"); "abc" fails to convert, falls back to 0, and
                // gives Contains("0").
                valorConvertido = Convert.ChangeType(valor, tipoDestino);
            }
            catch (Exception)
            {
                valorConvertido = Convert.ChangeType(GetDefaultValue(tipoDestino), tipoDestino);
            }
            var valorEncapsulado = Expression.Constant(valorConvertido?.ToString());

            var methodInfo = typeof(string).GetMethod("Contains", new[] { typeof(string) });
            Expression chamada;            
            if (!propriedadeEncapsulada.Type.Name.Equals("String"))
            {
                // Properties that are not strings are compared through their ToString text.
                var toStringCall = Expression.Call(propriedadeEncapsulada, "ToString", Type.EmptyTypes);
                chamada = Expression.Call(toStringCall, methodInfo, valorEncapsulado);
            }
            else
            {
                chamada = Expression.Call(propriedadeEncapsulada, methodInfo, valorEncapsulado);
            }
            
            var lambda = Expression.Lambda<Func<T, bool>>(chamada, parametro);

            return lambda;
        }

        public static Expression<Func<T, bool>> ObterExpressaoDinamicaDeIgualdade<T>(this string propriedade, object valor)
        {
            var parametro = Expression.Parameter(typeof(T), "t");

            var propriedadeEncapsulada = Expression.Property(parametro, propriedade);
            object valorConvertido;
            var tipoDestino = Nullable.GetUnderlyingType(propriedadeEncapsulada.Type) ?? propriedadeEncapsulada.Type;
            try
            {
                // A null value cannot be converted to a value type, so it falls back to the
                // default: for an int? property, null becomes t.Prop == 0, not == null.
                valorConvertido = Convert.ChangeType(valor, tipoDestino);
            }
            catch (Exception)
            {
                valorConvertido = Convert.ChangeType(GetDefaultValue(tipoDestino), tipoDestino);
            }
            
            // The constant takes the property type, so Expression.Equal also works for a nullable
            // property type.
            var valorEncapsulado = Expression.Constant(valorConvertido, propriedadeEncapsulada.Type);

            var comparisonEpression = Expression.Equal(propriedadeEncapsulada, valorEncapsulado);

            var lambda = Expression.Lambda<Func<T, bool>>(comparisonEpression, parametro);

            return lambda;
        }

        public static object GetDefaultValue(Type type)
        {
            // Value types yield their zeroed instance (0, false); reference types yield null.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
