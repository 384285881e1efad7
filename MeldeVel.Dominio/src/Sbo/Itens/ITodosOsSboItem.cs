/*
 * Declares a read of all items, with an optional database.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Itens
{
    public interface ITodosOsSboItem
    {
        List<SboItem> ObterTodosPor(string bancoDeDados = null);
    }
}
