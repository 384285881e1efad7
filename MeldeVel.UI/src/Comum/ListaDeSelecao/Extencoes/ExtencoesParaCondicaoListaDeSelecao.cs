/*
 * Fills a CondicaoListaDeSelecao filter condition with the property name taken from a lambda, the
 * value to compare and the operation. It returns the same instance for chaining, and a lambda that
 * reads a field rather than a property leaves Propriedade null.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace MeldeVel.UI.Comum.ListaDeSelecao.Extencoes
{
    public static class ExtencoesParaCondicaoListaDeSelecao
    {
        public static CondicaoListaDeSelecao Para<TSource, TProperty>(this CondicaoListaDeSelecao condicaoLista, Expression<Func<TSource, TProperty>> propriedade, object valorDaPropriedade, CondicaoOperacaoEnum operacao)
        {
            var memberExpression = propriedade.Body as MemberExpression;
            // A conversion wrapper such as (object)x.Codigo is unwrapped to reach the property
            // access.
            var propertyInfo = memberExpression != null ? memberExpression.Member as PropertyInfo : (((UnaryExpression)propriedade.Body).Operand as MemberExpression)?.Member as PropertyInfo;

            condicaoLista.Propriedade = propertyInfo?.Name;
            condicaoLista.ValorDaPropriedade = valorDaPropriedade;
            condicaoLista.Operacao = operacao;

            return condicaoLista;
        }
    }
}
