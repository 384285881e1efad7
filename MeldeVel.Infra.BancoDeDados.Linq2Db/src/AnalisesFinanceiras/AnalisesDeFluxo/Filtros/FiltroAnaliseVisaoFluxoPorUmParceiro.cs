/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose ParceiroCodigo equals this filter's
 * ParceiroCodigo, which is null until set; the value is read when the expression is evaluated.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorUmParceiro : IFiltroAnaliseVisaoFluxoPorUmParceiro
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.ParceiroCodigo == ParceiroCodigo;
        }
        public string ParceiroCodigo { get; set; }
    }
}
