/*
 * Declares the contract for saving a batch of partner score updates.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsParceiroAtualizacaoScore
    {
        void AtualizarParceiro(List<ParceiroAtualizacaoScore> parceirosAtualizacao);
    }
}
