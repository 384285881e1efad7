/*
 * Adds to the remessa line filter contract a list of AdminCreditoStatusEnum values, so lines in
 * any of several statuses can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorStatusAdmCredito : IFiltraAdminCreditoRemessaLinha
    {
        List<AdminCreditoStatusEnum> StatusEnum { get; set; }
    }
}
