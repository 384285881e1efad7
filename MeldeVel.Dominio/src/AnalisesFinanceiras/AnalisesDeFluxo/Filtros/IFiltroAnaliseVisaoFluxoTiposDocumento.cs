/*
 * Analysis filter carrying a list of int document types, so several types can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoTiposDocumento : IFiltroAnaliseVisaoFluxo
    {
        List<int> TiposDocumento { get; set; }
    }
}
