/*
 * Saves and reads the company rows attached to a credit score through the inherited Repositorio
 * helpers, fetching the connection from IBancoDeDadosAddon on each call. Rows are inserted
 * together from a list and read back all at once by the score's code.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores
{
    public class TodosOsAdministracaoCreditoScoreEmpresa : Repositorio<AdministracaoCreditoScoreEmpresa>, ITodosOsAdministracaoCreditoScoreEmpresa
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreEmpresa(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// No extra fluent mapping is registered for this entity here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<AdministracaoCreditoScoreEmpresa> empresas)
        {
            // The list becomes an array for IncluirBook; an empty list passes an empty array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, empresas.ToArray());
        }

        public List<AdministracaoCreditoScoreEmpresa> ObterPorScore(int scoreId)
        {
            // Returns every row whose ScoreCodigo equals scoreId.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }
    }
}
