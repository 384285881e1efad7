/*
 * Storage contract for a contract's custom fields, listed by contract code and written as lists.
 * Fields can be removed either as a list or by contract id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioCampoCustomizado
    {
        List<ContratoBancarioCampoCustomizado> ObterTodosPor(int contratoCodigo);

        void Incluir(List<ContratoBancarioCampoCustomizado> contratoBancarioCampos);

        void Atualizar(List<ContratoBancarioCampoCustomizado> contratoBancarioCampos);

        void Remover(List<ContratoBancarioCampoCustomizado> contratoBancarioCampos);

        void Remover(int contratoId);
    }
}
