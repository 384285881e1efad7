/*
 * Adds an ordering direction, `TipoOrdenacaoEnum`, to the base document filter.
 */
using MeldeVel.Dominio.Comum;

namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorOrder : IFiltroDocumentoSap
    {
        TipoOrdenacaoEnum TipoOrdenacao { get; set; }
    }
}
