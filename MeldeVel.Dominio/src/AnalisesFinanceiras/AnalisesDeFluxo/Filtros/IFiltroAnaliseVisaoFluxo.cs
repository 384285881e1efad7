/*
 * Base contract for cash-flow analysis filters: each supplies an
 * Expression<Func<AnaliseVisaoFluxo, bool>> predicate over analysis rows.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxo
    {
        Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro();
    }
}
