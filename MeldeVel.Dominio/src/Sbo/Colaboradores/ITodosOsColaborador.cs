/*
 * Declares reads of collaborators by user code or for all of them.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Colaboradores
{
    public interface ITodosOsColaborador
    {
        Colaborador ObterPor(int usuarioCodigo);
        List<Colaborador> ObterTodos();
    }
}
