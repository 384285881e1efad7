/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose FilialId equals FilialId; filial 0 is
 * not added here, so an unset property matches only filial 0.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorUmaFilial : IFiltroAnaliseVisaoFluxoPorUmaFilial
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.FilialId == FilialId;
        }
        public int FilialId { get; set; }
    }
}
