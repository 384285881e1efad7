/*
 * Gives data access to boleto migration records. The constructor settles the environment-prefixed
 * table name, and DefinirExtrutura maps the entity to that table. The query and insert methods run
 * through the base repository's Executar or Incluir, using the connection from the injected addon.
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
    public class TodosOsBoletoMigracao : Repositorio<BoletoMigracao>, ITodosOsBoletoMigracao
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "BoletoMigracao";

        public TodosOsBoletoMigracao(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // Replaces the base name with the prefixed form for the current environment, so the
            // mapping and every query point at that environment's table.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
               .Entity<BoletoMigracao>()
               .HasTableName(_nomeDaTabela)
               .Ignore(p => p.OrigemEnum)
               .Property(p => p.Id).IsPrimaryKey().IsIdentity();
        }


        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        /// <summary>
        /// Returns every migration row whose BoletoId is in the list, so an empty list yields an
        /// empty result.
        /// </summary>
        public List<BoletoMigracao> ObterPor(List<int> boletosIds)
        {
            var boletoMigracoes = Executar(_bancoDeDadosAddon.BancoDeDados, (db) =>
            {
                var query = ObterTabela<BoletoMigracao>(db)
                    .Where(b => boletosIds.Contains(b.BoletoId));

                return query.ToList();
            });

            return boletoMigracoes;
        }

        public void Incluir(BoletoMigracao boletosMigracao)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, new BoletoMigracao[] { boletosMigracao });
        }
    }
}
