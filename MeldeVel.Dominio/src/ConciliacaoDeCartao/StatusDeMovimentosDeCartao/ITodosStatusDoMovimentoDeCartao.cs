/*
 * Read-only contract that lists movement statuses, either as full objects or as integer-keyed
 * string pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao
{
    public interface ITodosStatusDoMovimentoDeCartao
    {
        List<KeyValuePair<int, string>> ObterTodosChavesEValores();
        List<StatusDoMovimentoDeCartao> ObterTodos(); 
    }
}
