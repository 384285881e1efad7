/*
 * Adds a single partner-code string to the base document filter.
 */
namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorParceiroCodigo : IFiltroDocumentoSap
    {
        string ParceiroCodigo { get; set; }
    }
}
