/*
 * Lists boleto statuses twice: once with Int32 keys and once with string keys.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodosOsBoletoStatus
    {
        List<KeyValuePair<Int32, String>> ObterTodos();
        List<KeyValuePair<String, String>> ObterTodosString();
    }
}
