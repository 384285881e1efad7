/*
 * Looks up sales tax codes in a company database, by default the logged-in company's. Listing and
 * lookup by code go through the base repository. The search overload reads a fixed table, projects
 * three fields and filters by an expression built from the search field, value and conditions.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Impostos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Impostos
{
    public class TodosOsSboImpostoVenda
        : Repositorio<SboImpostoVenda>, ITodosOsSboImpostoVenda, ITodasListaDeSelecao<SboImpostoVenda>
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// This table name is applied only in the search overload.
        /// </summary>
        private readonly string _nomeTabelaImposto = "OSTC";

        public TodosOsSboImpostoVenda(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<SboImpostoVenda> ObterTodos() =>
            ObterTodos(_empresaLogada.CompanyDb);

        public SboImpostoVenda ObterPor(string codigo) =>
            ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigo);

        public List<SboImpostoVenda> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao>
            condicaoLista = null, string bancoDeDados = null)
        {
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // A null bancoDeDados falls back to the logged-in company's database.
            string bancoDeDadosEscolhido = bancoDeDados ?? _empresaLogada.CompanyDb;

            return Executar(bancoDeDadosEscolhido, db =>
            {
                var tabela = ObterTabela<SboImpostoVenda>(db).TableName(_nomeTabelaImposto);
                // Only Codigo, Nome and Taxa are copied, so every other property of the results
                // keeps its default.
                var resultadoQuery = tabela.Select(sboImpostoVenda => new SboImpostoVenda
                {
                    Codigo = sboImpostoVenda.Codigo,
                    Nome = sboImpostoVenda.Nome,
                    Taxa = sboImpostoVenda.Taxa
                });

                // A null expression means no filter, so every row of the table is returned.
                return expressao == null ? resultadoQuery.ToList() :
                    resultadoQuery.Where(expressao).ToList();
            });
        }
    }
}
