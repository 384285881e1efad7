/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose Projeto equals this filter's Projeto;
 * unlike the list-based project filter, no "#" code is added.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorUmProjeto : IFiltroAnaliseVisaoFluxoPorUmProjeto
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.Projeto == Projeto;
        }
        public string Projeto { get; set; }
    }
}
