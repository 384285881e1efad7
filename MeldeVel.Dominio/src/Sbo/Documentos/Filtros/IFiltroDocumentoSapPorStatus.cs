/*
 * Adds a list of status strings, together with a separate cancelled flag, to the base document
 * filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorStatus : IFiltroDocumentoSap
    {
        List<string> Status { get; set; }
        bool Cancelado { get; set; }
    }
}
