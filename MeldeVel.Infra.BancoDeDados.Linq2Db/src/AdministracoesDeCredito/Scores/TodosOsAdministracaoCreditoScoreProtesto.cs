/*
 * Inserts and loads the protest rows tied to a credit score, relying on the inherited Repositorio
 * helpers and a connection read from IBancoDeDadosAddon on each call. Protests arrive as a list
 * and are inserted together, and they are read back by the score's code.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores
{
    public class TodosOsAdministracaoCreditoScoreProtesto : Repositorio<AdministracaoCreditoScoreProtesto>, ITodosOsAdministracaoCreditoScoreProtesto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreProtesto(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// No fluent mapping is added for this entity here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<AdministracaoCreditoScoreProtesto> protestos)
        {
            // The list is copied to an array for IncluirBook; an empty list passes an empty array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, protestos.ToArray());
        }

        public List<AdministracaoCreditoScoreProtesto> ObterPorScore(int scoreId)
        {
            // Returns every protest row with ScoreCodigo equal to scoreId.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }
    }
}
