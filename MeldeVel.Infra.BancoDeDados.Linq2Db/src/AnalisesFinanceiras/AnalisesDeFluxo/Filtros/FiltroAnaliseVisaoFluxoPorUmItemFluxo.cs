/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose ItemFluxoCaixa equals ItemFluxo;
 * unlike the list-based item filter, no 0 default is added, so only the chosen item matches.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorUmItemFluxo : IFiltroAnaliseVisaoFluxoPorUmItemFluxo
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.ItemFluxoCaixa == ItemFluxo;
        }
        public int ItemFluxo { get; set; }
    }
}
