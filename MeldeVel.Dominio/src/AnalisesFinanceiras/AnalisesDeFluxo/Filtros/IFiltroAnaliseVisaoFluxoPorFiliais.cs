/*
 * Analysis filter carrying a list of int filial ids, so several filiais can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorFiliais : IFiltroAnaliseVisaoFluxo
    {
        List<int> FilialIds { get; set; }
    }
}
