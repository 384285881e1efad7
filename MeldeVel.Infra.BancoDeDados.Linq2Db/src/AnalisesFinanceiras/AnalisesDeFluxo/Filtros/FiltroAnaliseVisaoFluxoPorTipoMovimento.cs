/*
 * Builds a predicate that keeps only AnaliseVisaoFluxo rows whose TipoMovimento equals this
 * filter's TipoMovimento; the property is read at evaluation time, so if it was never set it
 * matches 0.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorTipoMovimento : IFiltroAnaliseVisaoFluxoPorTipoMovimento
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.TipoMovimento == TipoMovimento;
        }
        public int TipoMovimento { get; set; }
    }
}
