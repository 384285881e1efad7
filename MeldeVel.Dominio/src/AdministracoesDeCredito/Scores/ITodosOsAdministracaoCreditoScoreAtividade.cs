/*
 * Repository contract for a score's activity records: read all of them by one score id and insert
 * a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreAtividade
    {
        List<AdministracaoCreditoScoreAtividade> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreAtividade> atividades);
    }
}
