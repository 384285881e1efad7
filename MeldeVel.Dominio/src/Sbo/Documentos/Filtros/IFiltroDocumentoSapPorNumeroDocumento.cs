/*
 * Adds a single integer document number to the base document filter.
 */
namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorNumeroDocumento : IFiltroDocumentoSap
    {
        int NumeroDocumento { set; get; }
    }
}
