/*
 * Reads sales-tax codes for the logged company or a given database, serving both plain lookups and
 * selection lists. The parameterless ObterTodos and ObterPor by codigo delegate to base helpers on
 * the logged company's database. The search overload builds a filter from the field, value and
 * conditions, selects the table by name, projects three columns and applies the filter if one was
 * built.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Impostos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Impostos
{
    /// <summary>
    /// Classe que obtém todos os registro da tabela OSTC (IMPOSTOS DE VENDAS)
    /// </summary>
    public class TodosOsSboImpostoVenda : Repositorio<SboImpostoVenda>, ITodosOsSboImpostoVenda, ITodasListaDeSelecao<SboImpostoVenda>
    {
        /// <summary>
        /// Empresa Logada
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        /// <summary>
        /// Nome da tabela em banco de dados
        /// </summary>
        private readonly string _nomeTabelaImposto = "OSTC";

        /// <summary>
        /// Construtor.
        /// </summary>
        public TodosOsSboImpostoVenda(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <inheritdoc/>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {           
        }

        public List<SboImpostoVenda> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public SboImpostoVenda ObterPor(string codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigo);
        }

        public List<SboImpostoVenda> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            // A null bancoDeDados falls back to the logged company's database, so callers can
            // query another company's table explicitly.
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;

            return Executar(bancoDeDados, db =>
            {
                var tabelaDeOsTC =
                    ObterTabela<SboImpostoVenda>(db)
                    .TableName(_nomeTabelaImposto);

                // Only Codigo, Nome and Taxa are filled; every other member of the returned
                // objects keeps its default value, and the filter below is applied to these
                // projected objects.
                var query = from sboImpostoVenda in tabelaDeOsTC
                            select new SboImpostoVenda
                            {
                                Codigo = sboImpostoVenda.Codigo,
                                Nome = sboImpostoVenda.Nome,
                                Taxa = sboImpostoVenda.Taxa,
                            };               

                // When ObterExpressao yields null, every row of the table is returned.
                return expressao == null ? query.ToList() : query.Where(expressao).ToList();
            });
        }
    }
}
