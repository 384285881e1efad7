/*
 * Repository contract for TipoDeAjusteDaOperadora. It looks up by integer id or by consolidator,
 * operator and code, and lists per operator, per consolidator or whole. It also gives string
 * key-value pairs per operator and inserts and removes in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeAjuste
{
    public interface ITodosTiposDeAjuste
    {
        TipoDeAjusteDaOperadora ObterPor(int id);
        TipoDeAjusteDaOperadora ObterPor(string consolidadorCodigo, string operadora, string codigo);
        List<TipoDeAjusteDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora);
        List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora);
        List<TipoDeAjusteDaOperadora> ObterTodos();
        /// <summary>
        /// This ObterPor overload takes only a consolidator code and returns a list, unlike the
        /// single-result overloads.
        /// </summary>
        List<TipoDeAjusteDaOperadora> ObterPor(string consolidadorCodigo);
        void Incluir(List<TipoDeAjusteDaOperadora> tiposDeAjuste);
        void Remover(List<TipoDeAjusteDaOperadora> tiposDeAjuste);
    }
}
