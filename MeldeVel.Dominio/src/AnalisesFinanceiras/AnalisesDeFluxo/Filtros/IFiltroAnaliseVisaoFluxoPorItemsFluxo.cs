/*
 * Analysis filter carrying a list of int flow item ids, so several items can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorItemsFluxo : IFiltroAnaliseVisaoFluxo
    {
        List<int> ItemsFluxoIds { get; set; }
    }
}
