/*
 * Adds to the remessa line filter contract a list of partner codes, ParceirosCodigo, so several
 * partners can be matched at once.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorListaParceiros : IFiltraAdminCreditoRemessaLinha
    {
        List<string> ParceirosCodigo { get; set; }
    }
}
