/*
 * Adds to the remessa line filter contract a list of int ids under the singular name OperacaoId.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorOperacao : IFiltraAdminCreditoRemessaLinha
    {
        List<int> OperacaoId { get; set; }
    }
}
