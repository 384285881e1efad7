/*
 * Each filter yields its predicate as an expression tree, which a LINQ provider can translate or
 * compile.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Filtros
{
    public interface IFiltroHistoricoIntegracaoVanApi
    {
        Expression<Func<HistoricoIntegracaoVanApi, bool>> ObterExpressaoParaFiltro();
    }
}
