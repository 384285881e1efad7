/*
 * Reads financial categories from the logged-in company's database: one by code, all of them, or a
 * list filtered by a search field and value for selection lists. Each query runs through the base
 * repository's Executar or ExecutarComTabela against the database named by
 * _empresaLogada.CompanyDb, which is read on every call rather than at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AnalisesFinanceiras.Categorias;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.Categorias
{
    public class TodasAsCategoriaFinanceira : Repositorio<CategoriaFinanceira>, ITodasAsCategoriaFinanceira, ITodasListaDeSelecao<CategoriaFinanceira>
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsCategoriaFinanceira(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public CategoriaFinanceira ObterPor(string codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
                {
                    IQueryable<CategoriaFinanceira> q = ObterTabela(db).Where(x => x.Codigo == codigo);

                    // Gives null when no category has the code; if several share it, the first row
                    // the database returns wins.
                    return q.FirstOrDefault();
                }
            );
        }

        public List<CategoriaFinanceira> ObterTodas()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
                {
                    var q = ObterTabela(db).ToList();

                    return q;
                }
            );
        }

        public List<CategoriaFinanceira> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // Only conditions whose Filtros collection is empty are kept, and a null list stays
            // null when passed on.
            var condicoes = condicaoLista != null
                ? condicaoLista.Where(x => !x.Filtros.Any()).ToList()
                : null;

            Expression<Func<CategoriaFinanceira, bool>> expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicoes);

            return ExecutarComTabela(_empresaLogada.CompanyDb, tabela =>
                {
                    // A null expression from ObterExpressao means no filter, so the whole table
                    // comes back ordered by Codigo.
                    return expressao == null
                        ? tabela.OrderBy(x => x.Codigo).ToList()
                        : tabela.Where(expressao).OrderBy(x => x.Codigo).ToList();
                }
            );
        }
    }
}
