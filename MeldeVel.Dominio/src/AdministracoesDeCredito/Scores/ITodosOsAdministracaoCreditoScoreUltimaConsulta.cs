/*
 * Repository contract for a score's last-query records: read all of them by one score id and
 * insert a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreUltimaConsulta
    {
        List<AdministracaoCreditoScoreUltimaConsulta> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreUltimaConsulta> ultimasConsultas);
    }
}
