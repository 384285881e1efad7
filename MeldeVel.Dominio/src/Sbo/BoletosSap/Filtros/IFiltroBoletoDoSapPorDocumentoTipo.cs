/*
 * Adds a settable list of integer document types to the base boleto filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public interface IFiltroBoletoDoSapPorDocumentoTipo : IFiltroBoletoDoSap
    {
        List<int> DocumentoTipos { get; set; }
    }
}
