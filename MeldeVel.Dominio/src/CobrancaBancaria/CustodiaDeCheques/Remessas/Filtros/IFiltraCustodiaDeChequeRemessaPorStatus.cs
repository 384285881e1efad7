/*
 * Shipment filter carrying raw integer status ids rather than the shipment status enum.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros
{
    public interface IFiltraCustodiaDeChequeRemessaPorStatus : IFiltraCustodiaDeChequeRemessa
    {
        List<int> StatusIds { get; set; }
    }
}
