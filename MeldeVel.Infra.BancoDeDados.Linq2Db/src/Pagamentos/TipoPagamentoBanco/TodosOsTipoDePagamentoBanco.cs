/*
 * Repository for TipoDePagamentoBanco rows. Its fluent mapping points the entity at a prefixed
 * table, with Codigo as the primary key and Descricao as a plain column. Every read goes to the
 * CompanyDb of the injected IEmpresaLogada, so the results follow whatever that object reports at
 * call time. One method returns the entities as a list, and the other reduces them to
 * Codigo/Descricao pairs.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.TipoPagamentoBanco
{
    public class TodosOsTipoDePagamentoBanco : Repositorio<TipoDePagamentoBanco>, ITodosOsTipoDePagamentoBanco
    {

        private readonly IEmpresaLogada _empresaLogada;

        /// <summary>
        /// The table name is built once per instance by passing the base name through the shared
        /// prefix helper.
        /// </summary>
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDePagamentoBanco");

        public TodosOsTipoDePagamentoBanco(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
            => _empresaLogada = empresaLogada;

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TipoDePagamentoBanco>()
                .HasTableName(_nomeDaTabela)
                .Property(x => x.Codigo).IsPrimaryKey()
                .Property(x => x.Descricao);
        }

        /// <summary>
        /// Goes through a dictionary keyed by Codigo, so two rows with the same code would make
        /// ToDictionary throw; the primary-key mapping keeps codes distinct.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodosChavesDeValores()
            => ObterTodos(_empresaLogada.CompanyDb)
                .ToDictionary(x => x.Codigo, x => x.Descricao)
                .ToList();

        public List<TipoDePagamentoBanco> ObterTodos()
            => ObterTodas(_empresaLogada.CompanyDb).ToList();
    }
}
