/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose ItemFluxoCaixa is in ItemsFluxoIds;
 * item 0 is appended first, so an empty selection keeps only rows with ItemFluxoCaixa 0.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorItemsFluxo : IFiltroAnaliseVisaoFluxoPorItemsFluxo
    {
        private const int ItemDeFluxoDefault = 0;

        public FiltroAnaliseVisaoFluxoPorItemsFluxo()
        {
            ItemsFluxoIds = new List<int>();
        }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            // This changes the caller's list, and repeated calls keep appending 0.
            ItemsFluxoIds.Add(ItemDeFluxoDefault);
            return s => ItemsFluxoIds.Contains(s.ItemFluxoCaixa);
        }
        public List<int> ItemsFluxoIds { get; set; }
    }
}
