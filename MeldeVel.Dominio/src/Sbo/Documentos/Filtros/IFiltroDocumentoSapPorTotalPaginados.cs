/*
 * Adds an integer count of paged records to the base document filter.
 */
namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorTotalPaginados:IFiltroDocumentoSap
    {
       int RegistrosPaginados { set; get; }
    }
}
