/*
 * Repository for migration processes keyed by Codigo. The table name gets the environment prefix
 * at construction, and the entity is mapped to that table with Codigo as a database-generated key.
 * Reads and updates go through the base repository helpers with the addon's connection.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao
{
    public class TodosOsProcessoDeMigracao : Repositorio<ProcessoDeMigracao>, ITodosOsProcessoDeMigracao
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "ProcessoDeMigracao";

        public TodosOsProcessoDeMigracao(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // DefinirExtrutura maps the entity to this prefixed name, so every later query and
            // update depends on it being set here.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
              .Entity<ProcessoDeMigracao>()
              .HasTableName(_nomeDaTabela)
              .Ignore(p => p.OrigemEnum)
              .Property(p => p.Codigo).IsPrimaryKey().IsIdentity();
        }

        /// <summary>
        /// Filters on the key and takes the first row, so an unknown codigo returns null rather
        /// than throwing.
        /// </summary>
        public ProcessoDeMigracao ObterPor(int codigo)
        {
            var remessaCobranca = Executar(_bancoDeDadosAddon.BancoDeDados, (db) =>
            {
                var query = ObterTabela(db).Where(c => c.Codigo == codigo);

                return query.FirstOrDefault();
            });

            return remessaCobranca;
        }

        /// <summary>
        /// Loads the whole table with no filter or ordering, so the list comes back in whatever
        /// order the database returns.
        /// </summary>
        public List<ProcessoDeMigracao> ObterTodos()
        {
            var remessaCobranca = Executar(_bancoDeDadosAddon.BancoDeDados, (db) =>
            {
                var query = ObterTabela(db);

                return query.ToList();
            });

            return remessaCobranca;
        }

        /// <summary>
        /// Wraps the single process in an array to reuse the base repository's batch update.
        /// </summary>
        public void Atualizar(ProcessoDeMigracao processoDeMigracao)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new ProcessoDeMigracao[] { processoDeMigracao });
        }
    }
}
