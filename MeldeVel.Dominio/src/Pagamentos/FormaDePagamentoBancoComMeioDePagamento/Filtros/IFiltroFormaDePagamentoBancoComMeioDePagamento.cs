/*
 * Base filter for links between bank payment forms and payment means, returning an expression-tree
 * predicate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros
{
    public interface IFiltroFormaDePagamentoBancoComMeioDePagamento
    {
        Expression<Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
