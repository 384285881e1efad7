/*
 * Adds to the remessa line filter contract a list of int values, BoletosNaoListaveis, for
 * implementations to filter by.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorBoletosNaoListaveis : IFiltraAdminCreditoRemessaLinha
    {
        List<int> BoletosNaoListaveis { get; set; }
    }
}
