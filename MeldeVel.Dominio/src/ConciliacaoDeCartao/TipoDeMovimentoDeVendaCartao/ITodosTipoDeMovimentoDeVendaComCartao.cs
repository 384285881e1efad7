/*
 * Read-only contract that returns sale movement types as integer-keyed string pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao
{
    public interface ITodosTipoDeMovimentoDeVendaComCartao
    {
        List<KeyValuePair<int, string>> ObterTodos();
    }
}
