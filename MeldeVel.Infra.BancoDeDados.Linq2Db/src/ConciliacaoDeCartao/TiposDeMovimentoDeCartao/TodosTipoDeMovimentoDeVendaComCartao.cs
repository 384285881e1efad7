/*
 * Reads card-sale movement types from the logged-in company's database and hands them out only as
 * integer code-to-description pairs, never as entities. The mapping sets Codigo as primary key on
 * the table named by the prefixed string.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.TiposDeMovimentoDeCartao
{
    public class TodosTipoDeMovimentoDeVendaComCartao : Repositorio<TipoDeMovimentoDeVendaComCartao>, ITodosTipoDeMovimentoDeVendaComCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "TiposDeMovimentoDeCartao".PrefixoDeTabela();

        public TodosTipoDeMovimentoDeVendaComCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<TipoDeMovimentoDeVendaComCartao>()
                    .HasTableName(_nomeDaTabela)
                    .Property(c => c.Codigo).IsPrimaryKey();
        }

        public List<KeyValuePair<int, string>> ObterTodos()
        {
            // Each row becomes one pair keyed by Codigo; since Codigo is the primary key, the
            // dictionary sees no repeated key, and an empty table yields an empty list.
            return ObterTodos(_empresaLogada.CompanyDb)
                .ToDictionary(c => c.Codigo, c => c.Descricao)
                .ToList();
        }
    }
}
