/*
 * Storage contract for the companies linked to a contract. It reads them by contract, by a
 * contract and company pair, or by company id plus payment-form string, and writes them as lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioEmpresa
    {
        List<ContratoBancarioEmpresa> ObterTodosPor(int contratoCodigo);

        ContratoBancarioEmpresa ObterPor(int contratoCodigo, int empresaCodigo);

        void Incluir(List<ContratoBancarioEmpresa> contratoBancarioEmpresas);

        void Atualizar(List<ContratoBancarioEmpresa> contratoBancarioEmpresas);

        void Remover(List<ContratoBancarioEmpresa> contratoBancarioEmpresas);

        void Remover(int contratoId);

        List<ContratoBancarioEmpresa> ObterTodosPor(int empresaId, string formaDePagamento);
    }
}
