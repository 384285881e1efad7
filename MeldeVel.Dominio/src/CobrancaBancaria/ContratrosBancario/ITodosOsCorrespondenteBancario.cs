/*
 * Read-only contract for correspondent banks: all of them, or those for one bank string.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsCorrespondenteBancario
    {
        List<CorrespondenteBancario> ObterTodos();

        List<CorrespondenteBancario> ObterPor(string banco);
    }
}
