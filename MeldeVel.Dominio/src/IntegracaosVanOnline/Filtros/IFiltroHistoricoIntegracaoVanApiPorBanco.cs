/*
 * Adds a settable bank code, a string, to the base predicate filter.
 */
namespace MeldeVel.Dominio.IntegracaosVanOnline.Filtros
{
    public interface IFiltroHistoricoIntegracaoVanApiPorBanco : IFiltroHistoricoIntegracaoVanApi
    {
        string BancoCodigo { get; set; }
    }
}
