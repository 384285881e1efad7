/*
 * Repository for HistoricoIntegracaoVanApi rows in the logged-in company's database. ObterPor with
 * filters asks each filter object for its expression, joins the non-null ones with
 * CombinarComAClausulaAnd, and applies the result in a single query; when no filter yields an
 * expression the whole table is returned. Bulk insert, update and delete turn the list into an
 * array and pass it to the base repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline
{
    public class TodosOsHistoricoIntegracaoVanApi : Repositorio<HistoricoIntegracaoVanApi>, ITodosOsHistoricoIntegracaoVanApi
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsHistoricoIntegracaoVanApi(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public HistoricoIntegracaoVanApi ObterPor(int id)
        {
            // Yields null when no row has the id.
            return Executar(_empresaLogada.CompanyDb, db => ObterTabela(db).FirstOrDefault(x => x.Id == id));
        }

        public List<HistoricoIntegracaoVanApi> ObterPor(params IFiltroHistoricoIntegracaoVanApi[] filtros)
        {
            // The filters are evaluated once, before Executar runs the query.
            var expressao = MontaExpressaoDeFiltro(filtros);
            return Executar(_empresaLogada.CompanyDb, 
                db =>
                {
                    var resultado = ObterTabela(db);
                    // Without any expression the full table is loaded.
                    return expressao == null ? resultado.ToList() : resultado.Where(expressao).ToList();
                });
        }
        
        private Expression<Func<HistoricoIntegracaoVanApi, bool>> MontaExpressaoDeFiltro(IFiltroHistoricoIntegracaoVanApi[] filtros)
        {
            Expression<Func<HistoricoIntegracaoVanApi, bool>> expressao = null;
            // Example: a status filter plus a date filter with no bounds gives just the status
            // expression, since the null one is skipped; status plus bank gives status joined with
            // bank, in argument order.
            foreach (var filtroHistorico in filtros)
            {
                var expressaoFiltro = filtroHistorico.ObterExpressaoParaFiltro();
                if (expressaoFiltro != null)
                    expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoFiltro) : expressaoFiltro;
            }

            return expressao;
        }

        public void Incluir(List<HistoricoIntegracaoVanApi> historicosIntegracaoVanApi)
        {
            // The whole list goes to IncluirBook as one array in a single call.
            IncluirBook(_empresaLogada.CompanyDb, historicosIntegracaoVanApi.ToArray());
        }

        public void Atualizar(List<HistoricoIntegracaoVanApi> historicosIntegracaoVanApi)
        {
            Atualizar(_empresaLogada.CompanyDb, historicosIntegracaoVanApi.ToArray());
        }

        public void Remover(List<HistoricoIntegracaoVanApi> historicosIntegracaoVanApi)
        {
            Remover(_empresaLogada.CompanyDb, historicosIntegracaoVanApi.ToArray());
        }
    }
}
