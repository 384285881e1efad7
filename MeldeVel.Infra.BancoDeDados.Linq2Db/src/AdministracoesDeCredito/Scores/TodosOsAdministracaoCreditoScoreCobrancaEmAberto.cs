/*
 * Writes and reads the open-collection rows attached to a credit score in the addon database
 * through the repository base: the rows of a score are inserted together and read back together by
 * score code.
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
    /// Repository for the open collection rows of a credit score, keyed by the score code they belong to.
    /// </summary>
    public class TodosOsAdministracaoCreditoScoreCobrancaEmAberto : Repositorio<AdministracaoCreditoScoreCobrancaEmAberto>, ITodosOsAdministracaoCreditoScoreCobrancaEmAberto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreCobrancaEmAberto(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<AdministracaoCreditoScoreCobrancaEmAberto> cobrancasEmAberto)
        {
            // Passes the list as an array to IncluirBook; a null list throws in ToArray first.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, cobrancasEmAberto.ToArray());
        }

        public List<AdministracaoCreditoScoreCobrancaEmAberto> ObterPorScore(int scoreId)
        {
            // Filters on ScoreCodigo only, so every open collection stored for that score comes
            // back.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }
    }
}
