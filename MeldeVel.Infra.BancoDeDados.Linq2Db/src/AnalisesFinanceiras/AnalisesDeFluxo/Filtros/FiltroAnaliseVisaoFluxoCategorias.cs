/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose CategoriaFinanceira is in
 * CategoriasId, after first adding the "#" marker to that list so rows carrying "#" always pass.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoCategorias : IFiltroAnaliseVisaoFluxoCategorias
    {
        private const string CategoriaDefault = "#";

        public FiltroAnaliseVisaoFluxoCategorias()
        {
            CategoriasId = new List<string>();
        }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            // Add changes the caller's list, and each call appends "#" once more; the repeats
            // leave the Contains result the same.
            CategoriasId.Add(CategoriaDefault);
            return s => CategoriasId.Contains(s.CategoriaFinanceira);
        }
        public List<string> CategoriasId { get; set; }
    }
}
