/*
 * Base filter contract for MovimentoDeCartao queries. Each implementer returns an expression-tree
 * predicate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartao
    {
        Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
