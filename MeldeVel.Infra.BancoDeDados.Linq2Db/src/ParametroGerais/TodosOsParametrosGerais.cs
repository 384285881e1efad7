/*
 * Reads and writes the general parameters in the add-on database rather than the logged company's
 * database. Each public method hands the add-on connection, _bancoDeDadosAddon.BancoDeDados, to
 * the matching Repositorio base method, which does the query or the change.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ParametroGerais
{
    /// <summary>
    /// Repository for the add-on's general parameters, a single row in the add-on database.
    /// </summary>
    public class TodosOsParametrosGerais : Repositorio<ParametroGeral>, ITodosOsParametrosGerais
    {
        /// <summary>
        /// Supplies the add-on database connection, which every method here uses in place of the
        /// company one.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsParametrosGerais(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// No fluent mapping is registered here for ParametroGeral.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// The first row, or null while no parameters were saved yet.
        /// </summary>
        public ParametroGeral Obter()
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados);
        }

        public void Incluir(ParametroGeral parametro)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, parametro);
        }

        public void Atualizar(ParametroGeral parametro)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, parametro);
        }

        public void Remover(ParametroGeral parametro)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, parametro);
        }
    }
}
