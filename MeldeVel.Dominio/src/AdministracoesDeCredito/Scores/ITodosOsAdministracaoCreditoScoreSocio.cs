/*
 * Repository contract for a score's partner records: read by one score id and insert a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreSocio
    {
        List<AdministracaoCreditoScoreSocio> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreSocio> socios);
    }
}
