/*
 * Repository contract for a score's address records: read by one score id and insert a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreEndereco
    {
        List<AdministracaoCreditoScoreEndereco> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreEndereco> enderecos);
    }
}
