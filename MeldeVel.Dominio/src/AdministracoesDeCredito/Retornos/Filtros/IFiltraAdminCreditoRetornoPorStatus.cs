/*
 * Return filter carrying a list of int status ids, so returns in any of several statuses can
 * match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros
{
    public interface IFiltraAdminCreditoRetornoPorStatus : IFiltraAdminCreditoRetorno
    {
        List<int> StatusIds { get; set; }
    }
}
