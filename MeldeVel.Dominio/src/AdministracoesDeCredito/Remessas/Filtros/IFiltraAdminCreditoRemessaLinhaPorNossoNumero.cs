/*
 * Adds to the remessa line filter contract a list of strings, NossosNumeros, so several values can
 * be matched in one filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorNossoNumero : IFiltraAdminCreditoRemessaLinha
    {
        List<string> NossosNumeros { get; set; }
    }
}
