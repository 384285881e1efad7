/*
 * Adds an int Status; as a plain int, no enum bounds its values.
 */
namespace MeldeVel.Dominio.IntegracaosVanOnline.Filtros
{
    public interface IFiltroHistoricoIntegracaoVanApiPorStatus : IFiltroHistoricoIntegracaoVanApi
    {
        int Status { get; set; }
    }
}
