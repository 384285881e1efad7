/*
 * Lists all countries or finds one by its string code.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Localizacoes
{
    public interface ITodosOsPaises
    {
        List<Pais> ObterTodos();
        Pais ObterPor(string codigoDoPais);
    }
}
