/*
 * Writes and reads the registration row of a credit score in the addon database; unlike the other
 * score repositories it handles one entity, not a list, in both directions.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores
{
    /// <summary>
    /// Repository for the registration data of a credit score: one row per score code.
    /// </summary>
    public class TodosOsAdministracaoCreditoScoreCadastro : Repositorio<AdministracaoCreditoScoreCadastro>, ITodosOsAdministracaoCreditoScoreCadastro
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScoreCadastro(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(AdministracaoCreditoScoreCadastro cadastros)
        {
            // Inserted on its own through the base Incluir, not through IncluirBook.
            Incluir(_bancoDeDadosAddon.BancoDeDados, cadastros);
        }

        public AdministracaoCreditoScoreCadastro ObterPorScore(int scoreId)
        {
            // Uses ObterSimplesPor, so a single AdministracaoCreditoScoreCadastro is returned for
            // the score code instead of a list.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.ScoreCodigo == scoreId);
        }
    }
}
