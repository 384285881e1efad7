/*
 * Score filter carrying a list of int entity ids, so scores from any of several entities can
 * match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros
{
    public interface IFiltroAdministracaoCreditoScorePorEntidade : IFiltroAdministracaoCreditoScore
    {
        List<int> EntidadeIds { get; set; }
    }
}
