/*
 * Analysis filter carrying a list of int boleto status ids, so several statuses can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorStatusBoleto : IFiltroAnaliseVisaoFluxo
    {
        List<int> StatusIds { get; set; }
    }
}
