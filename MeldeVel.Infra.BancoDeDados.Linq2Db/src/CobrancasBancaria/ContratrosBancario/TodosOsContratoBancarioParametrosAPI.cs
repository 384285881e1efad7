/*
 * Stores the named API parameters of each bank contract in a table whose name gets an environment
 * prefix at construction. Callers can read them, insert, update or delete them by list, or delete
 * them by contract. Every operation runs against the add-on database through the repository base,
 * and the list overloads convert to arrays before delegating. The fluent mapping makes Codigo an
 * identity primary key and maps ContratoCodigo to the ContratoId column.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioParametrosAPI : Repositorio<ContratoBancarioParametrosAPI>, ITodosOsContratoBancarioParametrosAPI
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Base table name, replaced in the constructor by the value that
        /// ObterPrefixoDeTabelaCobranca returns for it.
        /// </summary>
        private readonly string _nomeDaTabela = "ParametrosApi";

        public TodosOsContratoBancarioParametrosAPI(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ContratoBancarioParametrosAPI>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo)
                .HasColumnName("Codigo")
                .IsPrimaryKey()
                .IsIdentity()
                .Property(c => c.ContratoCodigo)
                .HasColumnName("ContratoId")
                .Property(c => c.Nome)
                .HasColumnName("Nome")
                .Property(c => c.Valor)
                .HasColumnName("Valor");
        }

        public List<ContratoBancarioParametrosAPI> ObterTodosPor(int contratoCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ContratoCodigo == contratoCodigo);
        }

        public void Incluir(List<ContratoBancarioParametrosAPI> contratoBancarioParametrosApi)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, contratoBancarioParametrosApi.ToArray());
        }

        public void Atualizar(List<ContratoBancarioParametrosAPI> contratoBancarioParametrosApi)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancarioParametrosApi.ToArray());
        }

        /// <summary>
        /// Removes the given entities through the base. The overload below instead deletes by
        /// contract id without needing the entities.
        /// </summary>
        public void Remover(List<ContratoBancarioParametrosAPI> contratoBancarioParametrosApi)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, contratoBancarioParametrosApi.ToArray());
        }

        public void Remover(int contratoId)
        {
            // Deletes every parameter row of the contract with a single Delete built from the
            // Where clause, without loading the rows first. The null return only satisfies the
            // delegate's result type.
            ExecutarComBancoETabela<ContratoBancarioParametrosAPI>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela
                    .Where(t => t.ContratoCodigo == contratoId)
                    .Delete();

                return null;
            });
        }
    }
}
