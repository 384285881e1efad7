/*
 * Wraps FluentValidation's ValidateAndThrow so each operation picks its rule set. Inclusion and
 * update use "SALVAR" unless a rule set is passed to ValideParaIncluir, and removal uses
 * "Remover". The list versions validate items in order and stop at the first ValidationException,
 * so earlier items have already been checked. An empty list passes.
 */
using System.Collections.Generic;
using FluentValidation;

namespace MeldeVel.Dominio.Comum.Validacoes
{
    /// <summary>
    /// Names of the rule sets the validators declare.
    /// </summary>
    public static class RulesSetNames
    {
        public const string SALVAR = "SALVAR";
        public const string REMOVER = "Remover";
        public const string VALIDARSENHA = "VALIDAR_SENHA";
    }

    /// <summary>
    /// Runs a validator's rule set for the operation and throws ValidationException on failure:
    /// inclusion and update run "SALVAR", removal runs "Remover".
    /// </summary>
    public static class ExtensoesDeValidacao
    {
        /// <summary>
        /// A null ruleSet falls back to "SALVAR", so callers can pick another set such as
        /// "VALIDAR_SENHA".
        /// </summary>
        public static void ValideParaIncluir<T>(this IValidator<T> validador, T objeto, string ruleSet = null)
            => validador.ValidateAndThrow(objeto, ruleSet ?? RulesSetNames.SALVAR);

        public static void ValideParaAtualizar<T>(this IValidator<T> validador, T objeto)
            => validador.ValidateAndThrow(objeto, RulesSetNames.SALVAR);

        public static void ValideParaInclusaoOuAtualizacao<T>(this IValidator<T> validador, T objeto)
            => validador.ValidateAndThrow(objeto, RulesSetNames.SALVAR);

        /// <summary>
        /// Each item goes through the default "SALVAR" set; a null sequence throws before any item
        /// is validated.
        /// </summary>
        public static void ValideParaIncluirLista<T>(this IValidator<T> validador, IEnumerable<T> objetos)
        {
            foreach (var objeto in objetos) validador.ValideParaIncluir(objeto);
        }

        public static void ValideParaAtualizar<T>(this IValidator<T> validador, IEnumerable<T> objetos)
        {
            foreach (var objeto in objetos) validador.ValideParaAtualizar(objeto);
        }

        public static void ValidParaRemover<T>(this IValidator<T> validador, T objeto)
            => validador.ValidateAndThrow(objeto, RulesSetNames.REMOVER);

        public static void ValidParaRemover<T>(this IValidator<T> validador, IEnumerable<T> objetos)
        {
            foreach (var objeto in objetos) validador.ValidParaRemover(objeto);
        }
    }
}
