/*
 * Repository contract for MotivoDeAjusteDaOperadora. One record is found by string id or by
 * consolidator code, operator code and code. Lists come per consolidator, per operator, or whole,
 * key-value pairs come per operator, and writes go in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste
{
    public interface ITodosMotivosDeAjuste
    {
        MotivoDeAjusteDaOperadora ObterPor(string id);
        MotivoDeAjusteDaOperadora ObterPor(string consolidadorCodigo, string codigoDaOperadora, string codigo);
        List<MotivoDeAjusteDaOperadora> ObterPorConsolidador(string consolidadorCodigo);
        List<MotivoDeAjusteDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora);
        List<MotivoDeAjusteDaOperadora> ObterTodos();
        List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora);
        void Incluir(List<MotivoDeAjusteDaOperadora> motivosDeAjuste);
        void Atualizar(List<MotivoDeAjusteDaOperadora> motivosDeAjuste);
        void Remover(List<MotivoDeAjusteDaOperadora> motivosDeAjuste);
        /// <summary>
        /// This overload of ObterPorConsolidador takes several consolidator codes in one call
        /// instead of one.
        /// </summary>
        List<MotivoDeAjusteDaOperadora> ObterPorConsolidador(List<string> consolidadorCodigos);
    }
}
