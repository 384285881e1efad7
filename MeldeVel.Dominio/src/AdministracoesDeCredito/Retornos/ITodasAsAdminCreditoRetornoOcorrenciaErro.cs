/*
 * Repository contract for error records of return occurrences, read and removed by lists of
 * occurrence ids and inserted as one batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    public interface ITodasAsAdminCreditoRetornoOcorrenciaErro
    {
        List<AdminCreditoRetornoErro> ObterPor(List<int> ocorrenciaIds);
        void Incluir(List<AdminCreditoRetornoErro> motivos);
        void Remover(List<int> ocorrenciaIds);
    }
}
