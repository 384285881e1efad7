/*
 * Writes and reads the activity rows of a credit score in the addon database by way of the
 * repository base: rows go in as one batch and come back as every row of one score.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores
{
    /// <summary>
    /// Repository for the activity rows of a credit score, keyed by the score code they belong to.
    /// </summary>
    public class TodosOsAdministracaoCreditoScoreAtividade : Repositorio<AdministracaoCreditoScoreAtividade>, ITodosOsAdministracaoCreditoScoreAtividade
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreAtividade(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<AdministracaoCreditoScoreAtividade> atividades)
        {
            // A null list throws in ToArray before IncluirBook is called; an empty list passes an
            // empty array on.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, atividades.ToArray());
        }

        public List<AdministracaoCreditoScoreAtividade> ObterPorScore(int scoreId)
        {
            // Matches the given id against ScoreCodigo, returning all activities of that score.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }
    }
}
