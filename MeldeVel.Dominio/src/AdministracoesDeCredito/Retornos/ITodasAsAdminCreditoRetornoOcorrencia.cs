/*
 * Repository contract for the occurrences of a return: read by one return id, insert or update in
 * batches, and remove by a list of return ids rather than by occurrence ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    public interface ITodasAsAdminCreditoRetornoOcorrencia
    {
        List<AdminCreditoRetornoOcorrencia> ObterPor(int retornoId);
        void Incluir(List<AdminCreditoRetornoOcorrencia> ocorrencias);
        void Atualizar(List<AdminCreditoRetornoOcorrencia> ocorrencias);
        void Remover(List<int> retornosIds);
    }
}
