/*
 * Storage contract for query entries attached to a contract, fetched by code or per contract and
 * written as lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioQuery
    {
        ContratoBancarioQuery ObterPor(int codigo);

        List<ContratoBancarioQuery> ObterPorContrato(int contratoCodigo);

        void Incluir(List<ContratoBancarioQuery> contratoQuery);

        void Atualizar(List<ContratoBancarioQuery> contratoQuery);

        void Remover(List<ContratoBancarioQuery> contratoQuery);
    }
}
