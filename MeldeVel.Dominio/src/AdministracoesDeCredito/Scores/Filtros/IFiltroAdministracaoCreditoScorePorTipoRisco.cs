/*
 * Score filter carrying a list of int risk types, so scores of any of several risk types can
 * match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros
{
    public interface IFiltroAdministracaoCreditoScorePorTipoRisco : IFiltroAdministracaoCreditoScore
    {
        List<int> TiposRisco { get; set; }
    }
}
