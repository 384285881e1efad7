/*
 * Lists bank payment forms as Int32 pairs or as full objects, and finds one by int code.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodosOsTiposDeFormasDePagamentoBanco
    {
        List<KeyValuePair<Int32, String>> ObterTodos();

        IEnumerable<TipoDeFormaDePagamentoBanco> Todos();

        TipoDeFormaDePagamentoBanco ObterPor(int codigo);
    }
}
