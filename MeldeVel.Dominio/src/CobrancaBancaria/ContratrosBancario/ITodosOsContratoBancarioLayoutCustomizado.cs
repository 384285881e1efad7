/*
 * Read contract for custom layouts by id, by name, or all at once; its Atualizar method takes no
 * argument.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioLayoutCustomizado
    {
        ContratoBancarioLayoutCustomizado ObterPor(int id);

        ContratoBancarioLayoutCustomizado ObterPor(string nome);

        List<ContratoBancarioLayoutCustomizado> ObterTodos();

        void Atualizar();
    }
}
