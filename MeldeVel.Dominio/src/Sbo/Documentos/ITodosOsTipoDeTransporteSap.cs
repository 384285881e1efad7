/*
 * Declares a read of all transport types, with an optional database.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface ITodosOsTipoDeTransporteSap
    {
        List<TipoDeTransporteSap> ObterTodosPor(string bancoDeDados = null);

    }
}
