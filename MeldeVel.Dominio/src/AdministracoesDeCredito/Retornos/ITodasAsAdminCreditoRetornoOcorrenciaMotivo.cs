/*
 * Repository contract for occurrence reasons, read and removed by lists of occurrence ids, so one
 * call covers many occurrences, and inserted as one batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    public interface ITodasAsAdminCreditoRetornoOcorrenciaMotivo
    {
        List<AdminCreditoRetornoOcorrenciaMotivo> ObterPor(List<int> ocorrenciaIds);
        void Incluir(List<AdminCreditoRetornoOcorrenciaMotivo> motivos);
        void Remover(List<int> ocorrenciaIds);
    }
}
