/*
 * Declares address-type lookups as a list of entities or as int-to-string key value pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.TiposDeEndereco
{
    public interface ITodosOsTipoDeEndereco
    {
        List<TipoDeEndereco> ObterTodos();

        List<KeyValuePair<int, string>> ObterTodosChavesDeValores();
    }
}
