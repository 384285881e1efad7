/*
 * Return filter carrying a settable list of raw integer status ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros
{
    public interface IFiltraCustodiaDeChequeRetornoPorStatus : IFiltraCustodiaDeChequeRetorno
    {
        List<int> StatuIds { get; set; }
    }
}
