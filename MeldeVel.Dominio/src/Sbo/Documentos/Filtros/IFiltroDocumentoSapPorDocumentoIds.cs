/*
 * Adds a settable list of integer document ids to the base document filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorDocumentoIds:IFiltroDocumentoSap
    {
        List<int> DocumentosIds { set; get; }

    }
}
