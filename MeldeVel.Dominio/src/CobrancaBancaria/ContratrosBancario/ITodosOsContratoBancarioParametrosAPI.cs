/*
 * Storage contract for a contract's API parameters, listed by contract code and written as lists.
 * Parameters can be removed as a list or by contract id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioParametrosAPI
    {
        List<ContratoBancarioParametrosAPI> ObterTodosPor(int contratoCodigo);

        void Incluir(List<ContratoBancarioParametrosAPI> contratoBancarioCampos);

        void Atualizar(List<ContratoBancarioParametrosAPI> contratoBancarioCampos);

        void Remover(List<ContratoBancarioParametrosAPI> contratoBancarioCampos);

        void Remover(int contratoId);
    }
}
