/*
 * Base filter for payment orders, returning an expression-tree predicate over the order class that
 * shares its namespace's name.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros
{
    public interface IFiltraOrdemDePagamento
    {
        Expression<Func<Pagamentos.OrdemDePagamento.OrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
