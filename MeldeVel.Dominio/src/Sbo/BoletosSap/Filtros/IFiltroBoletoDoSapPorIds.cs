/*
 * Adds a settable list of integer boleto ids to the base boleto filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public interface IFiltroBoletoDoSapPorIds : IFiltroBoletoDoSap
    {
        List<int> Ids { get; set; }
        
    }
}
