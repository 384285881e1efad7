/*
 * Declares the repository query for customer installments by any number of filters.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes
{
    public interface ITodasAsParcelasClientes
    {
        List<ParcelaCliente> ObterPor(params IFiltroParcelaCliente[] filtroDaParcelaClientes);
    }
}
