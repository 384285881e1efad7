/*
 * Base filter for DDA records; it returns an expression-tree predicate that a LINQ provider can
 * translate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Filtros
{
    public interface IFiltroDda
    {
        Expression<Func<Dda, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
