/*
 * Base contract for score filters: each supplies an Expression<Func<AdministracaoCreditoScore,
 * bool>> predicate over score records.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros
{
    public interface IFiltroAdministracaoCreditoScore
    {
        Expression<Func<AdministracaoCreditoScore, bool>> ObterExpressaoParaFiltro();
    }
}
