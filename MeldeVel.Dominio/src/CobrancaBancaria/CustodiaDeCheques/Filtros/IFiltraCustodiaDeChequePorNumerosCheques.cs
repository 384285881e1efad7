/*
 * Filter contract carrying a settable list of check numbers to match custody records against.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros
{
    public interface IFiltraCustodiaDeChequePorNumerosCheques : IFiltraCustodiaDeCheque
    {
        List<int> NumerosDoCheques { get; set; }
    }
}
