/*
 * Storage contract for bank contracts. It reads all contracts, reads one by code, or reads by any
 * number of expression filters. Incluir returns the new integer code. It also offers narrow
 * updates and lookups by API certificate id.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.Comum;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancario
    {
        List<ContratoBancario> ObterTodos();

        ContratoBancario ObterPor(int codigo);

        /// <summary>
        /// Because of params, a call with no filters is legal and passes an empty array.
        /// </summary>
        List<ContratoBancario> ObterPor(params IFiltroContratoBancario[] filtros);

        int Incluir(ContratoBancario contratoBancario);

        void Atualizar(ContratoBancario contratoBancario);

        void Remover(ContratoBancario contratoBancario);

        void AtualizarProximoNossoNumero(ContratoBancario contratoBancario);

        void AtualizarDadosApi(ContratoBancario contrato);

        List<ContratoBancario> ObterTodosPor(int certificadoApiId);
        bool ExistemContratosComCertificado(int certificadoApiId);
    }
}
