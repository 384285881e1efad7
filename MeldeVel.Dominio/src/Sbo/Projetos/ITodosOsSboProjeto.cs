/*
 * Declares lookup of one SboProjeto by database and code, or of all by database.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Projetos
{
    public interface ITodosOsSboProjeto
    {
        SboProjeto ObterPor(string bancoDeDados, string codigo);

        List<SboProjeto> ObterTodosPor(string bancoDeDados = null);
    }
}
