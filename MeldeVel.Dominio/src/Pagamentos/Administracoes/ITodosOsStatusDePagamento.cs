/*
 * Lists payment statuses as Int16 code and text pairs.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodosOsStatusDePagamento
    {
        List<KeyValuePair<Int16, String>> ObterTodos();
    }
}
