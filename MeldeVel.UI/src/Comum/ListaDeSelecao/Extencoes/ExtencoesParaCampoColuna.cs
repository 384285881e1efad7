/*
 * Builds CampoColuna column definitions from a property lambda and writes values into properties
 * by reflection. Each Para overload resolves the property name from the lambda body, then sets
 * description, type, width and visibility on the same instance and returns it so calls can be
 * chained. The shorter overloads fall back to width 0 and visible true. The two setters convert
 * the incoming value to the property's type before assigning it.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace MeldeVel.UI.Comum.ListaDeSelecao.Extencoes
{
    public static class ExtencoesParaCampoColuna
    {
        public static CampoColuna Para<TSource, TProperty>(this CampoColuna campoColuna, Expression<Func<TSource, TProperty>> nome, string descricao, TipoDaColuna tipo, int tamanho, bool visivel)
        {
            var memberExpression = nome.Body as MemberExpression;
            // The lambda must be a property access, either direct or wrapped in a conversion such
            // as x => (object)x.Id for a value-type property; a member that is a field yields a
            // null Name.
            var propertyInfo = memberExpression != null ? memberExpression.Member as PropertyInfo : (((UnaryExpression)nome.Body).Operand as MemberExpression)?.Member as PropertyInfo;

            campoColuna.Description = descricao;
            campoColuna.Name = propertyInfo?.Name;
            campoColuna.Type = tipo;
            campoColuna.Size = tamanho;
            campoColuna.IsVisible = visivel;

            return campoColuna;
        }

        public static CampoColuna Para<TSource, TProperty>(this CampoColuna campoColuna, Expression<Func<TSource, TProperty>> nome, string descricao, TipoDaColuna tipo)
        {
            // Width defaults to 0 and the column is visible.
            return campoColuna.Para(nome, descricao, tipo, 0, true);
        }

        public static CampoColuna Para<TSource, TProperty>(this CampoColuna campoColuna, Expression<Func<TSource, TProperty>> nome, string descricao, TipoDaColuna tipo, int tamanho)
        {
            return campoColuna.Para(nome, descricao, tipo, tamanho, true);
        }

        public static void SetPropertyValue<T>(this PropertyInfo propriedade, T objeto, object valor)
        {
            // The match is on the short type name, so only int and string properties are assigned;
            // any other property type is left unchanged.
            switch (propriedade.PropertyType.Name)
            {
                case "Int32":
                    var valorCinvertido = Convert.ToInt32(valor);
                    propriedade.SetValue(objeto, valorCinvertido);
                    break;
                case "String":
                    propriedade.SetValue(objeto, valor.ToString());
                    break;
            }
        }

        /// <summary>
        /// The property is set on the object passed as valor, using the value passed as objeto.
        /// </summary>
        public static void DefinirValorDaGrid<T>(this PropertyInfo propriedade, object valor, T objeto)
        {
            if (objeto == null) return;

            var tipoDaColuna = propriedade?.PropertyType;
            // For a nullable property such as int?, GetUnderlyingType gives int, so ChangeType
            // converts to int before the value is assigned.
            propriedade.SetValue(valor, Convert.ChangeType(objeto, Nullable.GetUnderlyingType(tipoDaColuna) ?? tipoDaColuna), null);
        }
    }
}
