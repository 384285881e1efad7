/*
 * Maps TipoDeEndereco to its prefixed table, with Codigo as primary key, and reads every address
 * type from the logged-in company's database, either as entities or as code/description pairs.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.TiposDeEndereco
{
    public class TodosOsTipoDeEndereco : Repositorio<TipoDeEndereco>, ITodosOsTipoDeEndereco
    {
        readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The table name comes from PrefixoDeTabela; it is computed once per instance and used by
        /// the mapping.
        /// </summary>
        readonly string _nomeDaTabela = "TipoDeEndereco".PrefixoDeTabela();

        public TodosOsTipoDeEndereco(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                    .Entity<TipoDeEndereco>()
                .HasTableName(_nomeDaTabela)

                //Codigo
                .HasColumn(c => c.Codigo)
                .Property(c => c.Codigo)
                .HasColumnName(nameof(TipoDeEndereco.Codigo))
                .IsPrimaryKey()

                //Descricao
                .Property(c => c.Descricao)
                .HasColumnName(nameof(TipoDeEndereco.Descricao));

        }

        /// <summary>
        /// Reads from the database named by the logged-in company's CompanyDb.
        /// </summary>
        public List<TipoDeEndereco> ObterTodos() => ObterTodos(_empresaLogada.CompanyDb);

        /// <summary>
        /// Codigo is the primary key, so ToDictionary gets distinct keys; the pairs are then
        /// returned as a list.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodosChavesDeValores() => ObterTodas(_empresaLogada.CompanyDb).ToDictionary(c => c.Codigo, c => c.Descricao).ToList();

    }
}
