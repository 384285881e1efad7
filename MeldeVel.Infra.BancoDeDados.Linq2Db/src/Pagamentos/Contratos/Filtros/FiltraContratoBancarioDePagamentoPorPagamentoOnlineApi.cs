/*
 * Filter object that keeps contracts whose PagamentoOnlineApi flag equals the configured value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.Filtros
{
    public class FiltraContratoBancarioDePagamentoPorPagamentoOnlineApi : IFiltraContratoBancarioDePagamentoPorPagamentoOnlineApi
    {
        public bool PagamentoOnlineApi { get; set; }

        public Expression<Func<ContratoBancarioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Left at its default of false, the filter selects the contracts that have online
            // payment turned off.
            return c => c.PagamentoOnlineApi == PagamentoOnlineApi;
        }
    }
}
