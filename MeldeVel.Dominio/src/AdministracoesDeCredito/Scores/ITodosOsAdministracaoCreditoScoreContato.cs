/*
 * Repository contract for a score's contacts: read all of them by one score id and insert a batch.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreContato
    {
        List<AdministracaoCreditoScoreContato> ObterPorScore(int scoreId);
        void Incluir(List<AdministracaoCreditoScoreContato> contatos);
    }
}
