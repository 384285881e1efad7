/*
 * Repository contract for score records: query with zero or more expression filters through
 * params, insert one score and get an int back, and update a batch.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScore
    {
        List<AdministracaoCreditoScore> ObterPor(params IFiltroAdministracaoCreditoScore[] filtros);
        int Incluir(AdministracaoCreditoScore score);
        void Atualizar(List<AdministracaoCreditoScore> scores);
    }
}
