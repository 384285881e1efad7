/*
 * Writes, reads and deletes the debt rows of credit scores in the addon database through the
 * repository base. Besides the single-score read, it can read and delete for a list of score codes
 * in one call each.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores
{
    /// <summary>
    /// Repository for the debt rows of a credit score, keyed by the score code they belong to.
    /// </summary>
    public class TodosOsAdministracaoCreditoScoreDebito : Repositorio<AdministracaoCreditoScoreDebito>, ITodosOsAdministracaoCreditoScoreDebito
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreDebito(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<AdministracaoCreditoScoreDebito> protestos)
        {
            // Inserted as one batch; a null list throws in ToArray.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, protestos.ToArray());
        }

        public List<AdministracaoCreditoScoreDebito> ObterPorScore(int scoreId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }

        public List<AdministracaoCreditoScoreDebito> ObterPorScore(List<int> scoreIds)
        {
            // Contains over the ids becomes an IN on ScoreCodigo; an empty list matches no row and
            // returns an empty result.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => scoreIds.Contains(c.ScoreCodigo));
        }

        public void RemoverPor(List<int> scoreIds)
        {
            // Deletes every debt row of each listed score, not selected rows; an empty list
            // removes nothing.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => scoreIds.Contains(c.ScoreCodigo));
        }
    }
}
