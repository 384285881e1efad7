/*
 * Analysis filter carrying a list of project codes as strings, so several projects can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorProjetos : IFiltroAnaliseVisaoFluxo
    {
        List<string> ProjetoCodigos { get; set; }
    }
}
