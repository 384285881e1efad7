/*
 * Serves selection-list lookups of ExtratoConfiguracao records. It maps the entity to a prefixed
 * table name, builds a filter from a search field, a search value and optional conditions, then
 * queries either the database the caller names or the logged-in company's database. When no filter
 * can be built, it falls back to the base query that takes only the database.
 */
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes
{
    public class TodaListaDeSelecaoExtratoConfiguracao : Repositorio<ExtratoConfiguracao>, ITodasListaDeSelecao<ExtratoConfiguracao>
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Computed once per instance from the entity's type name. The mapping below depends on it,
        /// so the entity always targets this prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(nameof(ExtratoConfiguracao));

        public TodaListaDeSelecaoExtratoConfiguracao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// FoiEditado is excluded, so it is never read from or written to a column. Id is both
        /// primary key and identity, so the database generates its value on insert.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ExtratoConfiguracao>().HasTableName(_nomeDaTabela)
            .Ignore(x => x.FoiEditado)
            .Property(x => x.Id).IsPrimaryKey().IsIdentity();
        }

        public List<ExtratoConfiguracao> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            // A null bancoDeDados means the search runs against the logged-in company's database.
            var bancoDeDadosParaPesquisar = bancoDeDados ?? _empresaLogada.CompanyDb;

            // The base. qualifier matters here. Without it, a one-string ObterPor call would bind
            // to this class's own overload, whose later parameters are optional, and it would
            // recurse.
            return expressao == null ? base.ObterPor(bancoDeDadosParaPesquisar) : ObterPor(bancoDeDadosParaPesquisar, expressao);
        }
    }
}
