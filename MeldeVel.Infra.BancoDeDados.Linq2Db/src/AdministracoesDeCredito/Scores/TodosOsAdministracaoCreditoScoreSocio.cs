/*
 * Persists and reads the partner rows belonging to a credit score through the base Repositorio
 * methods, with the connection fetched from IBancoDeDadosAddon per call. Partners are inserted
 * together from a list and retrieved by the score's code.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores
{
    public class TodosOsAdministracaoCreditoScoreSocio : Repositorio<AdministracaoCreditoScoreSocio>, ITodosOsAdministracaoCreditoScoreSocio
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreSocio(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// This override registers no fluent mapping for the entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<AdministracaoCreditoScoreSocio> socios)
        {
            // IncluirBook receives the list as an array; an empty list passes an empty array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, socios.ToArray());
        }

        public List<AdministracaoCreditoScoreSocio> ObterPorScore(int scoreId)
        {
            // Loads all partner rows whose ScoreCodigo equals scoreId.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }
    }
}
