/*
 * Adds a settable list of filial ids to the base boleto filter, as input to its expression.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public interface IFiltroBoletoDoSapFilialIds:IFiltroBoletoDoSap
    {
        List<int> FilialIds { set; get; }

    }
}
