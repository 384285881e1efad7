/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose CategoriaFinanceira equals the single
 * chosen category; unlike the list-based category filter, rows marked "#" are not added.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorUmaCategoria : IFiltroAnaliseVisaoFluxoPorUmaCategoria
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.CategoriaFinanceira == CategoriaFinanceira;
        }

        public string CategoriaFinanceira { get; set; }
    }
}
