/*
 * Repository contract for a score's debt records; unlike the other score detail repositories
 * shown, it also reads by a list of score ids and removes by score ids, so one call covers many
 * scores.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreDebito
    {
        List<AdministracaoCreditoScoreDebito> ObterPorScore(int scoreId);
        List<AdministracaoCreditoScoreDebito> ObterPorScore(List<int> scoreIds);
        void Incluir(List<AdministracaoCreditoScoreDebito> protestos);
        void RemoverPor(List<int> scoreIds);
    }
}
