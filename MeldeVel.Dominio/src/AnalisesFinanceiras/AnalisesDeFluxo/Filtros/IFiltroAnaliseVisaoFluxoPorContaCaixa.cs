/*
 * Analysis filter carrying a list of accounting accounts as strings, so several accounts can match
 * in one filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorContaCaixa : IFiltroAnaliseVisaoFluxo
    {
        List<string> ContasContabil { get; set; }
    }
}
