/*
 * Lists boleto situations as Int32 code and text pairs.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodasAsSituacoesDoBoleto
    {
        List<KeyValuePair<Int32, String>> ObterTodos();
    }
}
