/*
 * Declares one lookup returning all SboEstado records, with an optional database argument.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Municipios
{
    public interface ITodosOsSboEstado
    {
        List<SboEstado> ObterTodosPor(string bancoDeDados = null);
    }
}
