/*
 * Storage contract for per-contract customer identifiers. Lookups go by row id, by contract plus
 * bank-side code, or by contract plus company-side code. Writes take arrays, and Remover also
 * accepts an array of contract ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioIdentificacaoClienteNoBanco
    {
        ContratoBancarioIdentificacaoClienteNoBanco ObterPor(int id);

        ContratoBancarioIdentificacaoClienteNoBanco ObterPor(int contratoId, string clientNoBanco);

        ContratoBancarioIdentificacaoClienteNoBanco ObterPorCodigoNaEmpresa(int contratoId, string clientNaEmpresa);

        List<ContratoBancarioIdentificacaoClienteNoBanco> ObterTodosPor(int contratoId);

        void Incluir(ContratoBancarioIdentificacaoClienteNoBanco[] clientes);

        void Atualizar(ContratoBancarioIdentificacaoClienteNoBanco[] clientes);

        void Remover(ContratoBancarioIdentificacaoClienteNoBanco[] clientes);

        void Remover(int[] contratosIds);
    }
}
