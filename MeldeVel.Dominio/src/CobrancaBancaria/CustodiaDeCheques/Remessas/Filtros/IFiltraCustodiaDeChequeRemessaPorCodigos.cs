/*
 * Shipment filter carrying a settable list of shipment ids to match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros
{
    public interface IFiltraCustodiaDeChequeRemessaPorCodigos : IFiltraCustodiaDeChequeRemessa
    {
        List<int> Codigos { get; set; }
    }
}
