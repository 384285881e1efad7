/*
 * Lists consolidator types as integer key and text value pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;

public interface ITodosTipoDeConsolidadorDeCartao
{
    List<KeyValuePair<int, string>> ObterTodos();
}
