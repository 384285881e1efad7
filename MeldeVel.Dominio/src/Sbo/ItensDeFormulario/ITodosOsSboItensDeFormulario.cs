/*
 * Declares one read that returns all form items.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.ItensDeFormulario
{
    public interface ITodosOsSboItensDeFormulario
    {
        List<SboItensDeFormulario> ObterTodos();
    }
}
