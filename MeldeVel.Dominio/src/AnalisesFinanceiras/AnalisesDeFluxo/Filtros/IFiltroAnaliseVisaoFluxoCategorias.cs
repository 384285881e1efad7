/*
 * Analysis filter carrying a list of category ids as strings, so several categories can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoCategorias : IFiltroAnaliseVisaoFluxo
    {
        List<string> CategoriasId { get; set; }
    }
}
