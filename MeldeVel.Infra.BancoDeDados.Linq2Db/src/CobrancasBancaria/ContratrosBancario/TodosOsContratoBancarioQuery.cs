/*
 * Persists query records of bank contracts in an environment-prefixed table and reads them either
 * by code or by contract. Inclusion, update and removal take lists. Inclusion and update convert
 * those lists to arrays for the repository base.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioQuery : Repositorio<ContratoBancarioQuery>, ITodosOsContratoBancarioQuery
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Base table name, replaced in the constructor by the value that
        /// ObterPrefixoDeTabelaCobranca returns for it.
        /// </summary>
        private readonly string _nomeDaTabela = "ContratoBancarioQuery";

        public TodosOsContratoBancarioQuery(IControleDeTransacao controleDeTransacao, ITipoDeAmbiente tipoDeAmbiente, IBancoDeDadosAddon bancoDeDadosAddon)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Only Codigo is configured, as an identity primary key, and the other properties keep
            // the column names the mapping library derives for them.
            fluentMappingBuilder.Entity<ContratoBancarioQuery>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Codigo)
                .IsPrimaryKey()
                .IsIdentity();
        }

        public ContratoBancarioQuery ObterPor(int codigo)
        {
            // ObterSimplesPor yields a single entity for the code, whereas ObterPorContrato below
            // returns every record of the contract as a list.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, q => q.Codigo == codigo);
        }

        public List<ContratoBancarioQuery> ObterPorContrato(int contratoCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, q => q.ContratoCodigo == contratoCodigo);
        }

        public void Incluir(List<ContratoBancarioQuery> contratoQuery)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, contratoQuery.ToArray());
        }

        public void Atualizar(List<ContratoBancarioQuery> contratoQuery)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoQuery.ToArray());
        }

        public void Remover(List<ContratoBancarioQuery> contratoQuery)
        {
            ExecutarComBancoETabela<ContratoBancarioLicenca>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela
                    .Where(t => contratoQuery
                        .Select(x => x.Codigo)
                        .Contains(t.Codigo)).Delete();

                return null;
            });
        }
    }

}
