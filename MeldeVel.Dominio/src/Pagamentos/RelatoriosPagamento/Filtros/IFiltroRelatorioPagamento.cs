/*
 * Declares the filter for payment reports as an expression tree over RelatorioPagamento.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.Filtros
{
    public interface IFiltroRelatorioPagamento
    {
        Expression<Func<RelatorioPagamento, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
