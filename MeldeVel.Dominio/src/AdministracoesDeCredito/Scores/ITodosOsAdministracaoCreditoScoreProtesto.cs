/*
 * Repository contract for a score's protest records: read by one score id and insert a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreProtesto
    {
        List<AdministracaoCreditoScoreProtesto> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreProtesto> protestos);
    }
}
