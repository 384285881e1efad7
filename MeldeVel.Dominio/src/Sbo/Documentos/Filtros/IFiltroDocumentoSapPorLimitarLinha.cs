/*
 * Adds an integer record limit to the base document filter.
 */
namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSapPorLimitarLinha:IFiltroDocumentoSap
    {
        int LimiteRegistro { get; set; }
    }
}
