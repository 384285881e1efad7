/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose FilialId is in FilialIds; filial 0 is
 * appended first, so rows with FilialId 0 pass whatever the selection.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorFiliais : IFiltroAnaliseVisaoFluxoPorFiliais
    {
        private const int FilialDefault = 0;

        public FiltroAnaliseVisaoFluxoPorFiliais()
        {
            FilialIds = new List<int>();
        }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            // Example: FilialIds {3} becomes {3, 0} on the first call, and each later call adds
            // another 0.
            FilialIds.Add(FilialDefault);
            return s => FilialIds.Contains(s.FilialId);
        }
        public List<int> FilialIds { get; set; }
    }
}
