/*
 * Analysis filter carrying a list of account strings, ContasParaDesconsiderar, by name to be left
 * out of the analysis.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorContasParaDesconsiderar : IFiltroAnaliseVisaoFluxo
    {
        List<string> ContasParaDesconsiderar { get; set; }
    }
}
