/*
 * Declares reads of bank payment types, either whole or as pairs of an int and a string.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco
{
    public interface ITodosOsTipoDePagamentoBanco
    {
        List<KeyValuePair<int, string>> ObterTodosChavesDeValores();
        List<TipoDePagamentoBanco> ObterTodos();
    }
}
