/*
 * Filter contract that yields an expression-tree predicate over RemessaEExtrato records, so a LINQ
 * provider can translate it.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public interface IFiltroRemessaEExtrato
    {
        Expression<Func<RemessaEExtrato, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
