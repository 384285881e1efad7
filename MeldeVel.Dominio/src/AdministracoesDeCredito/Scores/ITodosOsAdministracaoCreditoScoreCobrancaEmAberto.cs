/*
 * Repository contract for a score's open collection records: read all of them by one score id and
 * insert a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreCobrancaEmAberto
    {
        List<AdministracaoCreditoScoreCobrancaEmAberto> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreCobrancaEmAberto> cobrancasEmAberto);
    }
}
