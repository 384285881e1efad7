/*
 * Storage contract for a contract's remittance actions, read one at a time or by contract code and
 * written in batches. Remover has a list overload and an overload that takes a contract id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioAcoesDaRemessa
    {
        ContratoBancarioAcoesDaRemessa ObterPor(int codigo);

        List<ContratoBancarioAcoesDaRemessa> ObterPorContratoCodigo(int contratoCodigo);

        void Incluir(List<ContratoBancarioAcoesDaRemessa> acoesDaRemessa);

        void Atualizar(List<ContratoBancarioAcoesDaRemessa> acoesDaRemessa);

        void Remover(List<ContratoBancarioAcoesDaRemessa> acoesDaRemessa);

        void Remover(int contratoId);
    }
}
