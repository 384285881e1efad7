/*
 * Store for card consolidators keyed by string code. It offers single and multi-code lookup, a
 * full list, key/value pairs, and update of one entity, with no insert or remove.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;

public interface ITodosConsolidadorDeCartao
{
    List<ConsolidadorDeCartao> ObterTodos();
    ConsolidadorDeCartao ObterPor(string codigo);
    List<KeyValuePair<string, string>> ObterTodosChavesEValores();
    void Atualizar(ConsolidadorDeCartao consolidador);
    List<ConsolidadorDeCartao> ObterTodosPor(List<string> codigos);
}
