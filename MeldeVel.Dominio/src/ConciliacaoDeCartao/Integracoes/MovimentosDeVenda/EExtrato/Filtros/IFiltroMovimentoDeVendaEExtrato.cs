/*
 * Filter contract that yields an expression-tree predicate over MovimentoDeVendaEExtrato, so a
 * LINQ provider can translate it into a query.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public interface IFiltroMovimentoDeVendaEExtrato
    {
        Expression<Func<MovimentoDeVendaEExtrato, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
