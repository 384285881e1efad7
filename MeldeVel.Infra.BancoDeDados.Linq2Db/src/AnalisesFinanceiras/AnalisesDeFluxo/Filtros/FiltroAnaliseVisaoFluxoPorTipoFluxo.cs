/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose TipoFluxo equals this filter's
 * TipoFluxo; the value is read when the expression is evaluated, and an unset property matches 0.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorTipoFluxo : IFiltroAnaliseVisaoFluxoPorTipoFluxo
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.TipoFluxo == TipoFluxo;
        }

        public int TipoFluxo { get; set; }
    }
}
