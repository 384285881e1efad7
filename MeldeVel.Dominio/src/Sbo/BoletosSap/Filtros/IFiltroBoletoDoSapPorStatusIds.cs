/*
 * Adds a settable list of status ids to the base boleto filter; these ids are strings, not
 * integers.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public interface IFiltroBoletoDoSapPorStatusIds : IFiltroBoletoDoSap
    {
        List<string> StatusIds { get; set; }
    }
}
