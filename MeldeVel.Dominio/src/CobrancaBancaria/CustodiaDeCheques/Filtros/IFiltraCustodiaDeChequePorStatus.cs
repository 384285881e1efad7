/*
 * Filter contract carrying a list of raw integer status ids for check custody records.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros
{
    public interface IFiltraCustodiaDeChequePorStatus : IFiltraCustodiaDeCheque
    {
        List<int> StatusIds { get; set; }
    }
}
