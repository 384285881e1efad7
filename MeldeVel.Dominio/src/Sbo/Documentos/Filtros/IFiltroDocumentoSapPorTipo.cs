/*
 * Adds a settable list of integer document types to the base document filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorTipo : IFiltroDocumentoSap
    {
        List<int> Tipos { set; get; }
    }
}
