/*
 * Writes and reads the contact rows of a credit score in the addon database; inserts take a whole
 * list, and reads return every contact whose ScoreCodigo matches.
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
    /// Repository for the contact rows of a credit score, keyed by the score code they belong to.
    /// </summary>
    public class TodosOsAdministracaoCreditoScoreContato : Repositorio<AdministracaoCreditoScoreContato>, ITodosOsAdministracaoCreditoScoreContato
    {
        /// <summary>
        /// Source of the connection; each method reads BancoDeDados from it anew.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreContato(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<AdministracaoCreditoScoreContato> contatos)
        {
            // The list becomes an array for IncluirBook, so a null list fails in ToArray before
            // any write.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, contatos.ToArray());
        }

        public List<AdministracaoCreditoScoreContato> ObterPorScore(int scoreId)
        {
            // The id is compared with ScoreCodigo of the contact row.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }
    }
}
