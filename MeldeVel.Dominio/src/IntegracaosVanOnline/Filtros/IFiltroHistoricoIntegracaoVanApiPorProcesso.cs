/*
 * Adds a settable int ProcessoVan to the base predicate filter.
 */
namespace MeldeVel.Dominio.IntegracaosVanOnline.Filtros
{
    public interface IFiltroHistoricoIntegracaoVanApiPorProcesso : IFiltroHistoricoIntegracaoVanApi
    {
        int ProcessoVan { get; set; }
    }
}
