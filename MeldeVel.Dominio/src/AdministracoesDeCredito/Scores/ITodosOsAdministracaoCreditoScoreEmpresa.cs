/*
 * Repository contract for a score's company records: read by one score id and insert a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreEmpresa
    {
        List<AdministracaoCreditoScoreEmpresa> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreEmpresa> empresas);
    }
}
